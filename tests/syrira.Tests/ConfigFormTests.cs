/*
 * Drives ConfigForm on the UI thread through the UiThread helpers. Each test seeds a saved config
 * through UiThread.ConnectedBar, shows the form and pumps messages for 50 ms. It then reads or
 * sets the form's private controls by field name and clicks buttons by raising their OnClick
 * handlers. Together the tests check that saved values fill the controls and that OK writes
 * changes back. They also check that sliders preview live on Program.config, that Cancel undoes
 * this unless Apply ran first, and that restoring defaults resets every hotkey box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValriMex.NET.Controls;
using Xunit;

namespace syrira.Tests
{
    public class ConfigFormTests
    {
        private static ConfigForm ShowForm()
        {
            ConfigForm form = new ConfigForm();
            form.Show();
            // Pumping lets the Load and Shown handlers run before any control is inspected.
            UiThread.PumpFor(50);
            return form;
        }

        private static T Get<T>(ConfigForm form, string name)
        {
            return UiThread.Field<T>(form, name);
        }

        [Fact]
        public void ShownOverASavedConfigItFillsItsControls()
        {
            UiThread.Run(() =>
            {
                UiThread.ConnectedBar("<Common><ClientType>3</ClientType><Client>/usr/bin/player.exe</Client><ClientArg>-x</ClientArg>"
                    + "<OnTopMost>false</OnTopMost><YgDeskCloseType>2</YgDeskCloseType></Common><Comman><IsTipAble>false</IsTipAble></Comman>"
                    + "<HotKey><NextSong>Control+Alt+H</NextSong><Star>无</Star></HotKey>");
                ConfigForm form = ShowForm();
                // ClientType 3 selects radioButton4 and reveals the customMode panel.
                Assert.True(Get<RadioButton>(form, "radioButton4").Checked);
                Assert.True(Get<Panel>(form, "customMode").Visible);
                Assert.Equal("/usr/bin/player.exe", Get<TextBox>(form, "textBox1").Text);
                Assert.Equal("-x", Get<TextBox>(form, "textBox10").Text);
                Assert.False(Get<CheckBox>(form, "checkBox2").Checked);
                // IsTipAble false shows as a checked checkBox6, so the checkbox holds the inverse
                // of the setting.
                Assert.True(Get<CheckBox>(form, "checkBox6").Checked);
                Assert.True(Get<RadioButton>(form, "radioButton12").Checked);
                // The stored "Control+Alt+H" is displayed as "Ctrl+Alt+H", while "无" is shown
                // unchanged.
                Assert.Equal("Ctrl+Alt+H", Get<TextBox>(form, "textBox3").Text);
                Assert.Equal("无", Get<TextBox>(form, "textBox7").Text);
                // Apply starts disabled because nothing differs from the saved config yet.
                Assert.Equal(ShortcutIcon.IconStates.Disabled, Get<CtButton>(form, "apply").IconState);
                form.Close();
            });
        }

        [Fact]
        public void OkWritesTheChangedSettings()
        {
            UiThread.Run(() =>
            {
                Mini mini = UiThread.ConnectedBar();
                ConfigForm form = ShowForm();
                Get<RadioButton>(form, "radioButton4").Checked = true;
                Get<TextBox>(form, "textBox1").Text = "/opt/client.exe";
                Get<TextBox>(form, "textBox10").Text = "--mini";
                Get<CheckBox>(form, "checkBox2").Checked = false;
                Get<CheckBox>(form, "checkBox6").Checked = true;
                Get<RadioButton>(form, "radioButton10").Checked = true;
                // Pressing Control, Alt and J in textBox3 records a new hotkey, and Back in
                // textBox5 clears that box to 无.
                UiThread.Raise(Get<TextBox>(form, "textBox3"), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Alt | Keys.J));
                UiThread.Raise(Get<TextBox>(form, "textBox5"), "OnKeyDown", new KeyEventArgs(Keys.Back));
                Assert.Equal("Ctrl+Alt+J", Get<TextBox>(form, "textBox3").Text);
                // Any edit enables Apply.
                Assert.Equal(ShortcutIcon.IconStates.Normal, Get<CtButton>(form, "apply").IconState);

                // ctButton3 acts as OK: it saves and closes the form.
                UiThread.Raise(Get<CtButton>(form, "ctButton3"), "OnClick", EventArgs.Empty);
                Assert.True(form.IsDisposed);

                // A new Config built for the same Mini reads back what OK wrote.
                Config saved = new Config(mini);
                Assert.Equal(ClientTypes.Custom, saved.ClientType);
                Assert.Equal("/opt/client.exe", saved.YgClient);
                Assert.Equal("--mini", saved.YgClientArg);
                Assert.False(saved.OnTopMost);
                // checkBox6 was checked, which stores IsTipAble as false, matching the inversion
                // in the first test.
                Assert.False(saved.IsTipAble);
                // radioButton10 corresponds to close type 0.
                Assert.Equal(0, saved.YegDeskCloseType);
                Assert.Equal("Control+Alt+J", saved.GetHotKeyString(Hotkey.HotKeyFunctions.NextSong));
                // textBox5 is the Mute box, and its cleared value is stored as 无.
                Assert.Equal("无", saved.GetHotKeyString(Hotkey.HotKeyFunctions.Mute));
            });
        }

        [Fact]
        public void SlidersPreviewLiveAndCancelRestores()
        {
            UiThread.Run(() =>
            {
                UiThread.ConnectedBar("<Theme><BackColor>255,70,130,180</BackColor><Transparent>120</Transparent></Theme>");
                Color before = Program.config.BackColor;
                ConfigForm form = ShowForm();
                CtTrackBar hue = Get<CtTrackBar>(form, "ctTrackBar2");
                // The hue is moved far from its current value, either to 10 or to 200, so the
                // preview colour must differ from the starting one.
                hue.Value = hue.Value > 60 ? 10 : 200;
                Assert.NotEqual(before, Program.config.BackColor);
                // label5 shows the same colour that is being previewed on Program.config.
                Assert.Equal(Get<Label>(form, "label5").BackColor, Program.config.BackColor);
                Get<CtTrackBar>(form, "ctTrackBar1").Value = 30;
                Assert.Equal(30, Program.config.Transparent);
                Assert.Equal(ShortcutIcon.IconStates.Normal, Get<CtButton>(form, "apply").IconState);

                // ctButton2 acts as Cancel and must restore both the colour and the transparency
                // of 120.
                UiThread.Raise(Get<CtButton>(form, "ctButton2"), "OnClick", EventArgs.Empty);
                Assert.True(form.IsDisposed);
                Assert.Equal(before, Program.config.BackColor);
                Assert.Equal(120, Program.config.Transparent);
            });
        }

        [Fact]
        public void CancelAfterApplyKeepsWhatWasApplied()
        {
            UiThread.Run(() =>
            {
                UiThread.ConnectedBar("<Theme><Transparent>120</Transparent></Theme>");
                ConfigForm form = ShowForm();
                Get<CtTrackBar>(form, "ctTrackBar1").Value = 30;
                // Apply makes 30 the new baseline, so the Cancel that follows has nothing to undo.
                UiThread.Raise(Get<CtButton>(form, "apply"), "OnClick", EventArgs.Empty);
                UiThread.Raise(Get<CtButton>(form, "ctButton2"), "OnClick", EventArgs.Empty);
                Assert.Equal(30, Program.config.Transparent);
            });
        }

        [Fact]
        public void RestoreDefaultsPutsTheDefaultHotkeysBack()
        {
            UiThread.Run(() =>
            {
                UiThread.ConnectedBar("<HotKey><NextSong>Control+Alt+H</NextSong><HideOrShow>无</HideOrShow><VolumeUp>Alt+F1</VolumeUp></HotKey>");
                ConfigForm form = ShowForm();
                UiThread.Raise(Get<CtButton>(form, "ctButton1"), "OnClick", EventArgs.Empty);
                // The boxes are listed in DefaultHotkey order; the Tag holds the stored string and
                // the Text holds the displayed form.
                string[] boxes = { "textBox3", "textBox2", "textBox6", "textBox4", "textBox8", "textBox9", "textBox5", "textBox7" };
                string[] shown = { "Ctrl+Alt+N", "Ctrl+Alt+P", "Ctrl+Alt+=", "Ctrl+Alt+_", "Ctrl+D1", "Ctrl+D0", "Ctrl+Alt+M", "Ctrl+Alt+V" };
                for (int i = 0; i < boxes.Length; i++)
                {
                    Assert.Equal(Hotkey.DefaultHotkey[i], Get<TextBox>(form, boxes[i]).Tag);
                    Assert.Equal(shown[i], Get<TextBox>(form, boxes[i]).Text);
                }
                UiThread.Raise(Get<CtButton>(form, "ctButton2"), "OnClick", EventArgs.Empty);
            });
        }
    }
}
