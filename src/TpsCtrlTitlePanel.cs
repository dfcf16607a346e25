using DRAVEVIO.Robotics.Dcl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Title panel painting its text, on a title band when FormAppearance is set.
    /// </summary>
    public class TpsCtrlTitlePanel : TpsControl
    {
        private Brush _foreColor;
        private bool _formAppearance;

        public override string Text
        {
            get{ return base.Text;}
            set{ base.Text = value; Invalidate();}
        }

        /// <summary>
        /// The brush the title text is painted with.
        /// </summary>
        public new Brush ForeColor
        {
            get{ return _foreColor;}
            set{ _foreColor = value;}
        }

        /// <summary>
        /// True paints the panel as a form's title bar.
        /// </summary>
        public bool FormAppearance
        {
            get{ return _formAppearance;}
            set{ _formAppearance = value; Invalidate();}
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                if (_formAppearance)
                {
                    e.Graphics.FillRectangle(Brushes.LightSteelBlue, ClientRectangle);
                }

                e.Graphics.DrawString(Text, Font, _foreColor, 4, (Height - Font.Height) / 2);

                base.OnPaint(e);
            }
            catch(Exception ex)
            {
                ExceptionHelp.HandleException(this, "OnPaint", ex);
            }
        }
    }
}
