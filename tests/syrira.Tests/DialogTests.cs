/*
 * Drives the desktop player's close and the update check through real forms on the shared UI
 * thread. Each test starts from a bar connected to the simulated player with a fresh config. The
 * close test reads its choice from that config. The update test serves its version file from a
 * local file URI and answers each message box by its button text.
 */
using System;
using System.IO;
using Xunit;

namespace syrira.Tests
{
    public class DialogTests
    {
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void DesktopPlayerClosesAsTheStoredChoiceSays(int choice)
        {
            UiThread.Run(() =>
            {
                // The choice goes into the Common section, so cases 0, 1 and 2 each start from
                // their own config.
                Mini mini = UiThread.ConnectedBar("<Common><YgDeskCloseType>" + choice + "</YgDeskCloseType></Common>");
                // An earlier desktop player is closed outright so that the new one becomes
                // Program.ygDesk, as the Same check for choice 0 needs.
                if (Program.ygDesk != null) Program.ygDesk.AbsoluteClose();
                YgDesk desk = new YgDesk();
                string raised = "";
                desk.OnYgDeskClosed += (s, e) => raised += "closed";
                desk.OnYgDeskRequestExit += (s, e) => raised += "exit";
                desk.Show();
                // Waits on the private isPlayerRunning flag, read through reflection, so the close
                // happens with a running player.
                UiThread.PumpUntil(() => UiThread.Field<bool>(desk, "isPlayerRunning"));

                desk.Close();
                UiThread.PumpFor(200);
                if (choice == 0)
                {
                    Assert.False(desk.Visible);
                    Assert.False(desk.IsDisposed);
                    Assert.Same(desk, Program.ygDesk);
                    Assert.Equal("", raised);
                    // Without this the hidden player would stay in Program.ygDesk for the next
                    // case.
                    desk.AbsoluteClose();
                }
                else
                {
                    // Choice 1 raises only the closed event and choice 2 only the exit request;
                    // either way the program drops its desktop player.
                    Assert.Equal(choice == 1 ? "closed" : "exit", raised);
                    Assert.Null(Program.ygDesk);
                }
            });
        }

        [Fact]
        public void AutomaticUpdateCheckSpeaksOnlyOfAVersionToRemind()
        {
            UiThread.Run(() =>
            {
                string dir = UiThread.NewConfigDirectory();
                File.WriteAllText(Path.Combine(dir, "version.xml"), "<Update><Version>99.1.0</Version><Url>http://download.example/mini.zip</Url></Update>");
                string url = new Uri(Path.Combine(dir, "version.xml")).AbsoluteUri;
                UiThread.ConnectedBar("<Version><UpdateUrl>" + url + "</UpdateUrl></Version>");

                // The automatic check (true) shows exactly one box naming the version and its
                // download link; after the Yes answer the config's NoRemind holds that version.
                var told = UiThread.AnswerMessageBoxes("Yes", () => Update.CheckUpdate(true));
                Assert.Single(told);
                Assert.Contains("99.1.0", told[0]);
                Assert.Contains("http://download.example/mini.zip", told[0]);
                Assert.Equal("99.1.0", Program.config.NoRemind);

                // With 99.1.0 remembered the automatic check stays silent, while the manual check
                // (false) still shows its box.
                Assert.Empty(UiThread.AnswerMessageBoxes("Yes", () => Update.CheckUpdate(true)));
                Assert.Single(UiThread.AnswerMessageBoxes("No", () => Update.CheckUpdate(false)));

                // Port 1 on the loopback address gives an update URL that cannot be fetched: the
                // automatic check says nothing and the manual one shows one box.
                UiThread.ConnectedBar("<Version><UpdateUrl>http://127.0.0.1:1/version.xml</UpdateUrl></Version>");
                Assert.Empty(UiThread.AnswerMessageBoxes("OK", () => Update.CheckUpdate(true)));
                Assert.Single(UiThread.AnswerMessageBoxes("OK", () => Update.CheckUpdate(false)));
            });
        }
    }
}
