/*
 * Tests the bar's layout through mouse positions and its volume part through clicks. MiniRender
 * maps a point to an area and rebuilds its layout whenever Width is set, so the areas are checked
 * again after each width change.
 */
using System.Drawing;
using Xunit;
using Where = syrira.MiniRender.WhereIsTheMouse.Where;

namespace syrira.Tests
{
    public class MiniRenderTests
    {
        [Fact]
        public void AreasFollowTheWidth()
        {
            UiThread.Run(() =>
            {
                MiniRender render = new MiniRender(UiThread.ConnectedBar());
                // Sets the render's mouse position and reads back the area it falls in, without
                // any real mouse events.
                System.Func<int, int, Where> at = (x, y) => { render.MousePosition = new Point(x, y); return render.MouseWhere; };

                // The first layout, made at the default width of 300, already places close and volume.
                Assert.Equal(Where.OnCloseArea, at(290, 5));
                Assert.Equal(235, render.VolumeButtonX);

                // At width 100 there is no star button: the left edge is blank, and play and next
                // sit 25 pixels further left than at 150.
                render.Width = 100;
                Assert.Equal(Where.OnBlankArea, at(13, 12));
                Assert.Equal(Where.OnPlayArea, at(37, 12));
                Assert.Equal(Where.OnNextArea, at(62, 12));
                // The top right corner splits by height: close above, open below.
                Assert.Equal(Where.OnCloseArea, at(90, 5));
                Assert.Equal(Where.OnOpenArea, at(90, 18));

                render.Width = 150;
                // At 150 a star button takes the left edge.
                Assert.Equal(Where.OnStarArea, at(13, 12));
                Assert.Equal(Where.OnPlayArea, at(62, 12));
                Assert.Equal(Where.OnNextArea, at(87, 12));
                Assert.Equal(Where.OnBlankArea, at(110, 12));

                render.Width = 300;
                Assert.Equal(Where.OnPlayArea, at(137, 12));
                Assert.Equal(Where.OnNextArea, at(162, 12));
                Assert.Equal(Where.OnVolumeArea, at(250, 12));
                // After the narrower layouts, the volume part's left edge is back at 235.
                Assert.Equal(235, render.VolumeButtonX);
            });
        }

        [Fact]
        public void VolumePartMutesLowersOrRaises()
        {
            UiThread.Run(() =>
            {
                Mini mini = UiThread.ConnectedBar();
                System.Action<int> click = x => UiThread.ClickBar(mini, x, 32);
                int left = Program.render.VolumeButtonX;
                double volume = Program.commander.Volume;
                // A level near either end is first moved by a click 27 pixels into the slider, and
                // the new level becomes the baseline.
                if (volume < 0.2 || volume > 0.8)
                {
                    click(left + 17 + 27);
                    UiThread.PumpUntil(() => Program.commander.Volume != volume);
                    volume = Program.commander.Volume;
                }

                // The part left of the slider mutes on the first click and brings back the earlier
                // level on the second.
                click(left + 10);
                UiThread.PumpUntil(() => Program.commander.Volume == 0);
                click(left + 10);
                UiThread.PumpUntil(() => Program.commander.Volume == volume);

                // The test puts the current level at 17 + 29 × volume pixels from VolumeButtonX;
                // at 0.5 the lowering click lands at left + 17 + 14 − 2 = left + 29, and the
                // raising click uses the lowered level the same way.
                click(left + 17 + (int)(29 * volume) - 2);
                UiThread.PumpUntil(() => Program.commander.Volume < volume);
                volume = Program.commander.Volume;
                click(left + 17 + (int)(29 * volume) + 2);
                UiThread.PumpUntil(() => Program.commander.Volume > volume);
            });
        }
    }
}
