using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    /// <summary>
    /// Base class of the TPS controls.
    /// </summary>
    public class TpsControl : Control
    {
    }
}
