/*
 * Tests for TpsCtrlProgressWnd built on its window, its title panel and ExceptionHelp: placement
 * by ShowMe, text forwarding, painting checked through rendered pixels, removal on Dispose, and
 * how errors are wrapped or logged. Each test builds its own controls and parent form.
 */
using DRAVEVIO.Robotics.Dcl;
using DRAVEVIO.Robotics.Tps.Controls;
using DRAVEVIO.Robotics.Tps.Windows.Forms;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class TpsCtrlProgressWndTests
{
    private class FailingWnd : TpsCtrlProgressWnd
    {
        /// <summary>
        /// OnPaint(null) makes the paint code fail on the null event args, so the test can see the
        /// error path without a real paint.
        /// </summary>
        public void PaintNull() { OnPaint(null); }
    }

    /// <summary>
    /// Renders a control off-screen so its pixels can be read.
    /// </summary>
    private static Bitmap Draw(Control c)
    {
        var bmp = new Bitmap(c.Width, c.Height);
        c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
        return bmp;
    }

    [Fact]
    public void ShowMeCentresTheWindowInFrontOfItsParent()
    {
        var parent = new Form { Size = new Size(640, 480) };
        parent.Controls.Add(new Button());
        var wnd = new TpsCtrlProgressWnd();
        Assert.Equal("Progress Window", wnd.Text);
        Assert.Equal("Please wait...", wnd.WaitText);
        wnd.ShowMe(parent);
        Assert.Equal(new Point(176, 164), wnd.Location);
        Assert.Equal(0, parent.Controls.GetChildIndex(wnd));
    }

    [Fact]
    public void TextsReachTheTitlePanelAndLabels()
    {
        var wnd = new TpsCtrlProgressWnd { Text = "Title", ActionText = "Saving", WaitText = "Wait" };
        Assert.Equal("Title", wnd.Controls.OfType<TpsCtrlTitlePanel>().Single().Text);
        var labels = wnd.Controls.OfType<Label>().ToList();
        Assert.Equal(new[] { "Wait", "Saving" }, labels.Select(l => l.Text));
        Assert.All(labels, l => Assert.Same(TpsFont.Font14, l.Font));
    }

    [Fact]
    public void PaintDrawsBorderAndTitle()
    {
        var wnd = new TpsCtrlProgressWnd();
        using (var bmp = Draw(wnd))
        {
            foreach (var p in new[] { new Point(287, 76), new Point(144, 151), new Point(0, 76) })
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(p.X, p.Y).ToArgb());
        }
        var panel = wnd.Controls.OfType<TpsCtrlTitlePanel>().Single();
        panel.ForeColor = Brushes.Red;
        using (var band = Draw(panel))
        {
            // The band bitmap was drawn before this, so the test expects the panel inside the
            // window to start with FormAppearance on.
            panel.FormAppearance = false;
            using (var plain = Draw(panel))
            {
                // The title text is painted with the brush at x = 4, so red should appear near the
                // left of row 12.
                Assert.Contains(Enumerable.Range(0, 200).Select(x => band.GetPixel(x, 12)), c => c.ToArgb() == Color.Red.ToArgb());
                Assert.NotEqual(band.GetPixel(300, 1), plain.GetPixel(300, 1));
            }
        }
    }

    [Fact]
    public void DisposeTakesTheWindowOutOfItsParentOnce()
    {
        var parent = new Form { Size = new Size(640, 480) };
        var wnd = new TpsCtrlProgressWnd();
        wnd.ShowMe(parent);
        wnd.Dispose();
        Assert.Empty(parent.Controls);
        // A second Dispose must not throw.
        wnd.Dispose();
        Assert.True(wnd.IsDisposed);
    }

    [Fact]
    public void ErrorsAreReportedThroughExceptionHelp()
    {
        var gex = Assert.Throws<GeneralException>(() => new TpsCtrlProgressWnd().ShowMe(null));
        // Describe builds "TypeName.method: message", so the text names the sender's type and the
        // method.
        Assert.Contains("TpsCtrlProgressWnd.ShowMe", gex.Message);
        Assert.IsType<NullReferenceException>(gex.InnerException);
        Assert.Same(gex, Assert.Throws<GeneralException>(() => ExceptionHelp.ReThrowException(this, "Test", gex)));

        var error = new StringWriter();
        var stderr = Console.Error;
        // Standard error is redirected to capture HandleException's output, and the finally block
        // restores it even if painting throws.
        Console.SetError(error);
        try { new FailingWnd().PaintNull(); }
        finally { Console.SetError(stderr); }
        // Describe uses the runtime type, so the subclass name FailingWnd appears.
        Assert.StartsWith("FailingWnd.OnPaint: ", error.ToString());
    }
}
