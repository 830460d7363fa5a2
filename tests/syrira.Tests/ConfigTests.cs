/*
 * Checks how XmlConfig reads typed values from a config.xml seeded by UiThread.NewConfigDirectory,
 * and that each write reaches disk at once. It then checks Config's defaults and its round trip
 * through a fresh Config for the same Mini. A read that fails returns false and leaves the ref
 * argument unchanged; some odd inputs still count as success.
 */
using System.Drawing;
using System.IO;
using Calbefen.Game.IO;
using Xunit;

namespace syrira.Tests
{
    public class ConfigTests
    {
        [Theory]
        [InlineData("#FF8000", 255, 255, 128, 0)]
        [InlineData("#80FF8000", 128, 255, 128, 0)]
        [InlineData("10,20,30,40", 10, 20, 30, 40)]
        [InlineData("20,30,40", 255, 20, 30, 40)]
        [InlineData("<r>20</r><Green>30</Green><B>40</B><Alpha>50</Alpha>", 50, 20, 30, 40)]
        public void ColoursAreReadInEachForm(string stored, int a, int r, int g, int b)
        {
            UiThread.NewConfigDirectory("<Theme><C>" + stored + "</C></Theme>");
            Color c = Color.Empty;
            Assert.True(new XmlConfig().ReadConfig("Theme", "C", ref c));
            Assert.Equal(Color.FromArgb(a, r, g, b), c);
        }

        [Fact]
        public void SizesPointsAndWordsAreReadAndBadOrMissingValuesRejected()
        {
            UiThread.NewConfigDirectory("<P><S>640,480</S><E><Width>3</Width><H>4</H></E><Bad>640</Bad><Half>7,x</Half>"
                + "<Pt><X>5</X><y>6</y></Pt><Colour>300,0,0</Colour><Yes>yes</Yes><One>2</One><No>0</No><Word>maybe</Word><Blank> </Blank></P>");
            XmlConfig config = new XmlConfig();
            Size size = new Size(1, 1);
            Assert.True(config.ReadConfig("P", "S", ref size));
            Assert.Equal(new Size(640, 480), size);
            Assert.True(config.ReadConfig("P", "E", ref size));
            Assert.Equal(new Size(3, 4), size);
            // "7,x" is rejected and the earlier 3x4 size is kept.
            Assert.False(config.ReadConfig("P", "Half", ref size));
            Assert.Equal(new Size(3, 4), size);
            // A lone number still counts as success but yields Size.Empty.
            Assert.True(config.ReadConfig("P", "Bad", ref size));
            Assert.Equal(Size.Empty, size);

            Point point = Point.Empty;
            Assert.True(config.ReadConfig("P", "Pt", ref point));
            Assert.Equal(new Point(5, 6), point);
            Assert.False(config.ReadConfig("P", "Half", ref point));

            Color colour = Color.Red;
            // A channel of 300 is out of range, so the whole colour is rejected and red is kept.
            Assert.False(config.ReadConfig("P", "Colour", ref colour));
            Assert.Equal(Color.Red, colour);

            bool flag = false;
            Assert.True(config.ReadConfig("P", "Yes", ref flag) && flag);
            // "yes" and "2" both read as true, and "0" as false.
            Assert.True(config.ReadConfig("P", "One", ref flag) && flag);
            Assert.True(config.ReadConfig("P", "No", ref flag));
            Assert.False(flag);
            flag = true;
            // An unrecognised word still succeeds but sets the flag to false.
            Assert.True(config.ReadConfig("P", "Word", ref flag));
            Assert.False(flag);

            string text = "kept";
            Assert.False(config.ReadConfig("Missing", "S", ref text));
            Assert.False(config.ReadConfig("P", "Missing", ref text));
            Assert.Equal("kept", text);
            int number = 7;
            // A blank or non-numeric int fails and keeps 7.
            Assert.False(config.ReadConfig("P", "Blank", ref number));
            Assert.False(config.ReadConfig("P", "Word", ref number));
            Assert.Equal(7, number);
        }

        [Fact]
        public void EachWriteIsOnDiskAtOnce()
        {
            string dir = UiThread.NewConfigDirectory();
            XmlConfig config = new XmlConfig();
            // No save call follows, yet the file already holds both values in comma form.
            config.WriteConfig("Program", "LastSize", new Size(300, 46));
            config.WriteConfig("Theme", "BackColor", Color.FromArgb(10, 20, 30, 40));
            string saved = File.ReadAllText(Path.Combine(dir, "config.xml"));
            Assert.Contains("<LastSize>300,46</LastSize>", saved);
            Assert.Contains("<BackColor>10,20,30,40</BackColor>", saved);
            Color back = Color.Empty;
            Assert.True(new XmlConfig().ReadConfig("Theme", "BackColor", ref back));
            Assert.Equal(Color.FromArgb(10, 20, 30, 40), back);
        }

        [Fact]
        public void ConfigDefaultsPersistenceAndHotkeyFallback()
        {
            UiThread.Run(() =>
            {
                Mini mini = UiThread.ConnectedBar();
                Config config = Program.config;
                Assert.Equal(ClientTypes.Auto, config.ClientType);
                // The defaults are Auto, a size of 360x46 and close type 10; an unsaved hotkey
                // falls back to DefaultHotkey.
                Assert.Equal(new Size(360, 46), config.LastSize);
                Assert.Equal(10, config.YegDeskCloseType);
                Assert.Equal(Hotkey.DefaultHotkey[(int)Hotkey.HotKeyFunctions.Star], config.GetHotKeyString(Hotkey.HotKeyFunctions.Star));

                config.ClientType = ClientTypes.Custom;
                config.LastSize = new Size(500, 46);
                config.YegDeskCloseType = 2;
                config.BackColor = Color.FromArgb(255, 70, 130, 180);
                config.SaveHotkey(Hotkey.HotKeyFunctions.Star, "Control+Alt+S");

                Config again = new Config(mini);
                Assert.Equal(ClientTypes.Custom, again.ClientType);
                Assert.Equal(new Size(500, 46), again.LastSize);
                Assert.Equal(2, again.YegDeskCloseType);
                Assert.Equal(Color.FromArgb(255, 70, 130, 180), again.BackColor);
                Assert.Equal("Control+Alt+S", again.GetHotKeyString(Hotkey.HotKeyFunctions.Star));
                // NextSong was never saved, so it still falls back to its default.
                Assert.Equal(Hotkey.DefaultHotkey[(int)Hotkey.HotKeyFunctions.NextSong], again.GetHotKeyString(Hotkey.HotKeyFunctions.NextSong));
            });
        }
    }
}
