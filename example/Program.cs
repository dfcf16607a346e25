using DRAVEVIO.Robotics.Tps.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

static class Program
{
    /// <summary>
    /// Shows a progress window over a form: example.exe [title] [action text]
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        Form form = new Form();
        form.Size = new Size(640, 480);
        TpsCtrlProgressWnd wnd = new TpsCtrlProgressWnd();
        if (args.Length > 0) wnd.Text = args[0];
        if (args.Length > 1) wnd.ActionText = args[1];
        form.Load += delegate { wnd.ShowMe(form); };
        Application.Run(form);
    }
}
