/*
 * Checks hotkeys in two ways. A hotkey message must pass through the program's message filter and
 * reach the player. A key combination must give both its stored name and the shorter name the
 * options dialog shows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace syrira.Tests
{
    public class HotkeyTests
    {
        [Fact]
        public void NextSongHotkeyMessageReachesTheBarAndThePlayer()
        {
            UiThread.Run(() =>
            {
                Mini mini = UiThread.ConnectedBar();
                string song = Program.commander.SongInfo;
                // 0x0312 is WM_HOTKEY; its wParam carries the NextSong function number, as a
                // registered hotkey would.
                Message m = Message.Create(mini.Handle, 0x0312, (IntPtr)(int)Hotkey.HotKeyFunctions.NextSong, IntPtr.Zero);
                // True means the filter consumed the message; the song change then arrives through
                // the message loop.
                Assert.True(Program.hotkey.PreFilterMessage(ref m));
                UiThread.PumpUntil(() => Program.commander.SongInfo != song);
            });
        }

        [Theory]
        [InlineData(Keys.Control | Keys.Alt | Keys.H, "Control+Alt+H", "Ctrl+Alt+H")]
        [InlineData(Keys.Control | Keys.Shift | Keys.D7, "Control+Shift+D7", "Ctrl+Shift+D7")]
        [InlineData(Keys.Alt | Keys.Oemplus, "Alt+Oemplus", "Alt+=")]
        [InlineData(Keys.Control | Keys.OemMinus, "Control+OemMinus", "Ctrl+_")]
        public void HotkeyNamesAreStoredAndShown(Keys keys, string stored, string shown)
        {
            Assert.Equal(stored, Hotkey.GetHotKeyName(new KeyEventArgs(keys)));
            // Control becomes Ctrl, Oemplus becomes = and OemMinus becomes _, while digit keys
            // keep their D prefix.
            Assert.Equal(shown, Hotkey.BetterHotkeyName(stored));
        }

        [Fact]
        public void NoKeyAndTheDefaultsShowAsTheOptionsDialogDoes()
        {
            Assert.Equal("无", Hotkey.BetterHotkeyName("无"));
            // The eight defaults, in order, in their short form.
            Assert.Equal(new[] { "Ctrl+Alt+N", "Ctrl+Alt+P", "Ctrl+Alt+=", "Ctrl+Alt+_", "Ctrl+D1", "Ctrl+D0", "Ctrl+Alt+M", "Ctrl+Alt+V" },
                Hotkey.DefaultHotkey.Select(Hotkey.BetterHotkeyName).ToArray());
        }
    }
}
