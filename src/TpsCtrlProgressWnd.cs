/*
 * Shows a small bordered progress window with a title strip and two centered labels, placed inside
 * another control rather than opened as its own form. The constructor creates the resource manager
 * first, because the designer code reads the wait text from it, and then sets the label fonts.
 * ShowMe centers the window in a given parent, adds it there and raises it above its siblings.
 * OnPaint and Dispose share one black brush, which Dispose releases along with the child controls.
 */
using DRAVEVIO.Robotics.Dcl;
using DRAVEVIO.Robotics.Tps.Resources;
using DRAVEVIO.Robotics.Tps.Windows.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Controls
{
    /// <summary>
    /// Progress window showing a title, an action text and a wait text.
    /// </summary>
    public class TpsCtrlProgressWnd : TpsControl
    {
        private Label  _lbAction;
        private Label  _lbWait;
        private TpsResourceManager _tpsRM;

        public TpsCtrlProgressWnd()
        {
            try
            {
                // This must come before InitializeComponent, which calls GetString on _tpsRM for
                // the default wait text; a null manager would throw there.
                _tpsRM = new TpsResourceManager();

                // Create border brush
                _brush = new SolidBrush(Color.Black);

                InitializeComponent();

                // The labels only exist once InitializeComponent has run, so the fonts are set
                // here and replace any font the designer code would have given them.
                _lbAction.Font = TpsFont.Font14;
                _lbWait.Font = TpsFont.Font14;
            }
            catch(GeneralException gex)
            {
                ExceptionHelp.ReThrowException(this, "TpsCtrlProgressWnd", gex);
            }
            catch(Exception e)
            {
                ExceptionHelp.GenerateException(this, "TpsCtrlProgressWnd", e);
            }
        }
        
        /// <summary>
        /// The text goes to the title panel rather than the control itself, so the designer
        /// assignment of "Progress Window" replaces the panel's initial "Title".
        /// </summary>
        public override string Text
        {
            get{ return _pnlTitle.Text;}
            set{ _pnlTitle.Text = value;}
        }

        public string ActionText
        {
            get{ return _lbAction.Text;}
            set{ _lbAction.Text = value;}
        }

        public string WaitText
        {
            get{ return _lbWait.Text;}
            set{ _lbWait.Text = value;}
        }

        public void ShowMe(Control newParent)
        {
            try
            {
                // center the window
                this.Location = new Point((newParent.Width - this.Width) / 2,
                    (newParent.Height - this.Height) / 2);

                // set as parent form
                newParent.Controls.Add(this);

                //Force this window to be on top of all windows
                this.BringToFront();
            }
            catch(Exception ex)
            {
                ExceptionHelp.GenerateException(this, "ShowMe", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // This guard makes a second Dispose call do nothing, and nulling each field below
                // keeps later code from using a released object.
                if (!this.IsDisposed)
                {
                    if (disposing)
                    {
                        if(_brush != null)
                        {
                            _brush.Dispose();
                        }

                        _brush = null;

                        if(_pnlTitle != null)
                        {
                            _pnlTitle.Dispose();
                        }

                        _pnlTitle = null;

                        if(_lbAction != null)
                        {
                            _lbAction.Dispose();
                        }

                        _lbAction = null;

                        if(_lbWait != null)
                        {
                            _lbWait.Dispose();
                        }

                        _lbWait = null;
                    }
                    base.Dispose(disposing);
                }
            }
            catch(Exception ex)
            {
                ExceptionHelp.GenerateException(this, "Dispose", ex);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Four one-pixel strips draw the top, right, bottom and left edges; at width 288
                // the right strip sits at x = 287.
                e.Graphics.FillRectangle(_brush, 0, 0, this.Width, 1);
                e.Graphics.FillRectangle(_brush, this.Width - 1, 0, 1, this.Height);
                e.Graphics.FillRectangle(_brush, 0, this.Height - 1, this.Width, 1);
                e.Graphics.FillRectangle(_brush, 0, 0, 1, this.Height);

                base.OnPaint(e);
            }
            catch(Exception ex)
            {
                ExceptionHelp.HandleException(this, "OnPaint", ex);
            }
        }


		#region Component Designer generated code
		private global::DRAVEVIO.Robotics.Tps.Windows.Forms.TpsCtrlTitlePanel _pnlTitle;
        private SolidBrush _brush;

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
{
			this._lbWait = new System.Windows.Forms.Label();
			this._lbAction = new System.Windows.Forms.Label();
			this._pnlTitle = new global::DRAVEVIO.Robotics.Tps.Windows.Forms.TpsCtrlTitlePanel();
			// _lbWait
			this._lbWait.Location = new System.Drawing.Point(7, 98);
			this._lbWait.Size = new System.Drawing.Size(272, 48);
			this._lbWait.Text = this._tpsRM.GetString("COMMON_TXT_PLEASEWAIT");
			this._lbWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// _lbAction
			this._lbAction.Location = new System.Drawing.Point(8, 54);
			this._lbAction.Size = new System.Drawing.Size(272, 48);
			this._lbAction.Text = "_lbAction";
			this._lbAction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// _pnlTitle
			this._pnlTitle.Text = "Title";
			this._pnlTitle.Bounds = new System.Drawing.Rectangle(0, 0, 639, 25);
			this._pnlTitle.ForeColor = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			this._pnlTitle.FormAppearance = true;
			// TpsCtrlProgressWnd
            this.Controls.Add(this._lbWait);
            this.Controls.Add(this._lbAction);
            this.Controls.Add(this._pnlTitle);
            this.Text = "Progress Window";
			this.Size = new System.Drawing.Size(288, 152);

		}
		#endregion
    }
}
