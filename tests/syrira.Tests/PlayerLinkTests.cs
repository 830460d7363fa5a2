/*
 * Checks the link between the bar, the desktop player and the Flash player. Clicks on the bar must
 * become player commands whose answers come back as state. Hand-made XML invoke requests go to the
 * commander's private Flash call handler, checking how each call name and value become a property
 * and an event. Private fields and handlers are reached through reflection. FLASH_OFFLINE is set
 * only while the commander is built and is cleared in finally.
 */
using System;
using System.Reflection;
using AxShockwaveFlashObjects;
using Xunit;

namespace syrira.Tests
{
    public class PlayerLinkTests
    {
        [Fact]
        public void ClickingTheBarCommandsThePlayerAndShowsItsAnswer()
        {
            UiThread.Run(() =>
            {
                Mini mini = UiThread.ConnectedBar();
                MiniRender.ControlLayout layout = UiThread.Field<MiniRender.ControlLayout>(Program.render, "controlLayout");
                // Mouse events use form coordinates, which sit blankHeight below the render's
                // layout coordinates.
                int y = 12 + Program.render.blankHeight;

                PlayerStatus before = Program.commander.State;
                UiThread.ClickBar(mini, layout.PlayButtonArea.X + 12, y);
                UiThread.PumpUntil(() => Program.commander.State != before);
                // A started player pauses; any other state moves to started.
                Assert.Equal(before == PlayerStatus.started ? PlayerStatus.paused : PlayerStatus.started, Program.commander.State);

                string song = Program.commander.SongInfo;
                UiThread.ClickBar(mini, layout.NextButtonArea.X + 12, y);
                UiThread.PumpUntil(() => Program.commander.SongInfo != song);
                // The new song's info is also the text the render holds.
                Assert.Equal(Program.commander.SongInfo, UiThread.Field<string>(Program.render, "text"));

                UiThread.ClickBar(mini, layout.StarButtonArea.X + 12, y);
                UiThread.PumpUntil(() => Program.commander.IsStaredSong);
            });
        }

        /// <summary>
        /// Builds a commander around a new Flash control. It returns a delegate that calls the
        /// private commander_FlashCall as the player would, wrapping one string argument in an
        /// invoke request.
        /// </summary>
        private static YgCommander CommanderWithoutMovie(out Action<string, string> call)
        {
            YgCommander commander = new YgCommander(new AxShockwaveFlash());
            MethodInfo handler = typeof(YgCommander).GetMethod("commander_FlashCall", BindingFlags.NonPublic | BindingFlags.Instance);
            // The value sits inside XML, so entities such as &lt; arrive decoded.
            call = (name, value) => handler.Invoke(commander, new object[] { null, new _IShockwaveFlashEvents_FlashCallEvent(
                "<invoke name=\"" + name + "\" returntype=\"xml\"><arguments><string>" + value + "</string></arguments></invoke>") });
            return commander;
        }

        [Fact]
        public void CommanderTurnsEachPlayerCallIntoItsPropertyAndEvent()
        {
            UiThread.Run(() =>
            {
                Environment.SetEnvironmentVariable("FLASH_OFFLINE", "1");
                Action<string, string> call;
                YgCommander commander;
                try { commander = CommanderWithoutMovie(out call); }
                finally { Environment.SetEnvironmentVariable("FLASH_OFFLINE", null); }
                string events = "";
                commander.OnEmable += (s, e) => events += "emable ";
                commander.OnConnect += (s, e) => events += "connect ";
                commander.OnStateChange += (s, e) => events += "state ";
                commander.OnVolumeChange += (s, e) => events += "volume ";
                commander.OnCurrentTimeChange += (s, e) => events += "time ";
                commander.OnPlayNewSong += (s, e) => events += "song ";
                commander.OnDisplayTextChange += (s, e) => events += "text ";
                commander.OnUserLoginOnOut += (s, e) => events += "login ";
                commander.OnColorStyleChange += (s, e) => events += "color ";

                // Each call raises one event, in this order. staredSong raises none and, as the
                // checks below show, leaves IsStaredSong false.
                call("emable", "true");
                call("connect", "true");
                call("state", "paused");
                call("volume", "0.3");
                call("currentTime", "125.5");
                call("staredSong", "true");
                call("songInfo", "A - B");
                call("displayText", "A - B &lt;live&gt;");
                call("userLogin", "true");
                call("colorStyle", "2");
                Assert.Equal("emable connect state volume time song text login color ", events);
                Assert.True(commander.Emable && commander.IsConnect && commander.IsUserLogined);
                Assert.Equal(PlayerStatus.paused, commander.State);
                Assert.Equal(0.3, commander.Volume);
                Assert.Equal(125.5, commander.CurrentTime);
                Assert.False(commander.IsStaredSong);
                Assert.Equal("A - B", commander.SongInfo);
                Assert.Equal("A - B <live>", commander.DisplayText);
                Assert.Equal(2, commander.ColorStyle);

                events = "";
                // None of these raise an event or change a value: the states "flying" and "7", a
                // volume of "loud" or 1.5, an empty time, a color index equal to
                // BackColorList.Length, a connect value of "maybe" and an unknown call name.
                call("state", "flying");
                call("state", "7");
                call("volume", "loud");
                call("volume", "1.5");
                call("currentTime", "");
                call("colorStyle", YgCommander.BackColorList.Length.ToString());
                call("connect", "maybe");
                call("unknownCall", "1");
                Assert.Equal("", events);
                Assert.Equal(PlayerStatus.paused, commander.State);
                Assert.Equal(0.3, commander.Volume);
                Assert.Equal(125.5, commander.CurrentTime);
                Assert.Equal(2, commander.ColorStyle);
                Assert.True(commander.IsConnect);

                // Without a loaded movie a command is dropped, not thrown.
                commander.Command(Commands.next);
            });
        }

        [Fact]
        public void DesktopPlayerTakesThePlayersCaptionAsItsTitle()
        {
            UiThread.Run(() =>
            {
                UiThread.ConnectedBar();
                YgDesk desk = Program.ygDesk;
                // Waits until the desktop player's title is the song info followed by the fixed
                // suffix.
                UiThread.PumpUntil(() => desk.Text == Program.commander.SongInfo + " - 桌面亦歌[mini版]");

                // A call with no string argument is not a caption and leaves the title alone.
                typeof(YgDesk).GetMethod("ygPlayer_FlashCall", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(desk, new object[] { null,
                    new _IShockwaveFlashEvents_FlashCallEvent("<invoke name=\"ready\" returntype=\"xml\"><arguments></arguments></invoke>") });
                // The title is unchanged after the call with no string argument.
                Assert.Equal(Program.commander.SongInfo + " - 桌面亦歌[mini版]", desk.Text);
            });
        }
    }
}
