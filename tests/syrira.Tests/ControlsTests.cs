/*
 * Exercises the colour helpers in MagicColor and the mouse handling of CtTrackBar. Colours use a
 * 0..240 scale for hue, saturation and brightness, and the track bar maps a press position onto
 * that scale.
 */
using System.Drawing;
using System.Windows.Forms;
using ValriMex.NET.Controls;
using ValriMex.NET.MagicBox;
using Xunit;

namespace syrira.Tests
{
    public class ControlsTests
    {
        [Theory]
        [InlineData(152, 251, 152)]
        [InlineData(70, 130, 180)]
        [InlineData(200, 30, 40)]
        [InlineData(128, 128, 128)]
        public void HSB2RGBInvertsTheConfigFormScale(int r, int g, int b)
        {
            Color c = Color.FromArgb(r, g, b);
            // Example: steel blue (70,130,180) has a hue of about 207.3 degrees, and 240*207.3/360
            // truncates to 138. Truncation on all three channels is why a drift of ±6 is allowed.
            Color back = MagicColor.HSB2RGB((int)(240 * c.GetHue() / 360), (int)(240 * c.GetSaturation()), (int)(240 * c.GetBrightness()));
            Assert.InRange(back.R, r - 6, r + 6);
            Assert.InRange(back.G, g - 6, g + 6);
            Assert.InRange(back.B, b - 6, b + 6);
        }

        [Fact]
        public void ColorDriftClampsEachChannelAndKeepsOrSetsAlpha()
        {
            Assert.Equal(0, MagicColor.GetRightColorValue(-20));
            Assert.Equal(255, MagicColor.GetRightColorValue(300));
            // Drift is added to each channel and clamped: 200+80 becomes 255, 170+80 is 250 and
            // 0+80 is 80, while alpha 100 is kept. With a third argument, alpha becomes 255.
            Assert.Equal(Color.FromArgb(100, 255, 250, 80), MagicColor.ColorDrift(Color.FromArgb(100, 200, 170, 0), 80));
            Assert.Equal(Color.FromArgb(255, 0, 0, 20), MagicColor.ColorDrift(Color.FromArgb(10, 50, 90, 200), -180, 255));
            Assert.Equal(255, MagicColor.Gray(Color.White));
        }

        [Fact]
        public void TrackBarPressSetsTheValueAndRaisesOncePerChange()
        {
            UiThread.Run(() =>
            {
                CtTrackBar bar = new CtTrackBar { Size = new Size(146, 15), Mode = CtTrackBar.RangeModes.NormalColor, TrackbarArea = new Rectangle(5, 5, 120, 2) };
                int raised = 0;
                bar.OnValueChange += (s, e) => raised++;

                UiThread.Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 65, 6, 0));
                // The track runs from x 5 to 125, so x 65 is halfway, which gives 120 on the
                // 0..240 scale.
                Assert.Equal(120, bar.Value);
                Assert.Equal(1, raised);

                UiThread.Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 65, 6, 0));
                // A press that leaves the value unchanged raises no event.
                Assert.Equal(1, raised);

                // NormalColor is the 0..240 scale whatever MaxValue says.
                bar.MaxValue = 255;
                UiThread.Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 400, 6, 0));
                Assert.Equal(240, bar.Value);
                Assert.Equal(2, raised);
                bar.Dispose();
            });
        }
    }
}
