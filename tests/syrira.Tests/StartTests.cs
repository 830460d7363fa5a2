/*
 * Starts a bar directly rather than through ConnectedBar, with FLASH_OFFLINE set and a config in a
 * fresh directory. It then checks the Normal state the bar reaches: the greeting text is found in
 * the config's Welcomres, the bar sits at the stored last location, and it is 360 pixels wide.
 */
using System;
using System.Reflection;
using Xunit;

namespace syrira.Tests
{
    public class StartTests
    {
        [Fact]
        public void ShownBarReachesNormalWithTheGreeting()
        {
            UiThread.Run(() =>
            {
                UiThread.NewConfigDirectory("<Comman><HideTaskBarIcon>true</HideTaskBarIcon></Comman>");
                Environment.SetEnvironmentVariable("FLASH_OFFLINE", "1");
                Mini mini = new Mini();
                try
                {
                    mini.Show();
                    UiThread.PumpUntil(() => mini.State == Mini.States.Normal);
                    // The greeting is the render's private text field.
                    string text = (string)typeof(MiniRender).GetField("text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.render);
                    Assert.Contains(text, Program.config.Welcomres);
                    Assert.Equal(Program.config.LastLocation, mini.Location);
                    Assert.Equal(360, mini.Width);
                }
                finally
                {
                    // Cleared before closing, even when an assertion fails, so later tests run
                    // without it.
                    Environment.SetEnvironmentVariable("FLASH_OFFLINE", null);
                    mini.Close();
                }
            });
        }
    }
}
