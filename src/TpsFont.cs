using System.Drawing;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// The fonts shared by the TPS controls.
    /// </summary>
    public static class TpsFont
    {
        private static Font _font14 = new Font(FontFamily.GenericSansSerif, 14f);

        public static Font Font14
        {
            get{ return _font14;}
        }
    }
}
