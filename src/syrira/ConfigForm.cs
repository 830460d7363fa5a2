/*
 * Edits the program's shared settings object, `Program.config`, through a four-tab dialog. When
 * the form is shown, it snapshots the values that are previewed live and then copies every setting
 * into the controls. Global hotkeys stay unregistered until the form closes. Colour, transparency
 * and player-theme changes are written to `Program.config` as soon as a control moves. All other
 * settings wait for `apply_Click`, which the OK button and the close prompt also call. Cancelling
 * writes the snapshot back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using syrira.Properties;
using ValriMex.NET.Controls;
using ValriMex.NET.MagicBox;

namespace syrira
{
    /// <summary>
    /// 配置窗口
    /// </summary>
    public partial class ConfigForm : Form
    {
        #region 变量
        /// <summary>
        /// Shared by every instance. It is true from `Load` until `FormClosed`, so other code can
        /// tell through `IsConfigRun` whether the dialog is open.
        /// </summary>
        private static bool isConfigRun = false;

        /// <summary>
        /// Values from `Program.config` as they were when the form was shown or last applied. They
        /// are kept because the live handlers overwrite them and `ctButton2_Click` restores them.
        /// `RebackConfig` also reads the two colours from here.
        /// </summary>
        bool isDependOn1gStyle;

        Color foreColorValue;
        Color backColorValue;

        int transparent;

        bool isChanged = false;

        #endregion

        #region 属性

        public static bool IsConfigRun
        {
            get { return ConfigForm.isConfigRun; }
        }

        /// <summary>
        /// 是否已经更改设置
        /// </summary>
        public bool IsChanged
        {
            get { return isChanged; }
            // Each assignment also switches the apply button's icon between `Normal` and
            // `Disabled`, so the button looks enabled only while there are unsaved edits.
            set
            {
                isChanged = value;
                if (value)
                    this.apply.IconState = ShortcutIcon.IconStates.Normal;
                else
                    this.apply.IconState = ShortcutIcon.IconStates.Disabled;
            }
        }
        #endregion

        public ConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form disposes itself, clears the open flag, and then calls `InitHotKey`. That call
        /// re-initialises the global hotkeys, which `RebackConfig` unregistered when the form was
        /// shown.
        /// </summary>
        private void ConfigForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
            ConfigForm.isConfigRun = false;
            Program.hotkey.InitHotKey();
        }

        private void ConfigForm_Load(object sender, EventArgs e)
        {
            ConfigForm.isConfigRun = true;
        }

        private void ConfigForm_Shown(object sender, EventArgs e)
        {
            // Snapshot taken before RebackConfig, because the colour and transparency handlers
            // write Program.config live.
            KeepForCancel();

            RebackConfig();
            Program.statis.Config();
            // Loading values into the controls fires their change handlers, such as
            // `SettingChanged` and `radioButton4_CheckedChanged`, which mark the form dirty. The
            // flag is reset here so a freshly opened form counts as unchanged.
            IsChanged = false;
        }

        /// <summary>
        /// Remembers the four settings that are previewed live, which cancel restores.
        /// </summary>
        private void KeepForCancel()
        {
            isDependOn1gStyle = Program.config.IsDependOnPlayer;
            foreColorValue = Program.config.ForeColor;
            backColorValue = Program.config.BackColor;
            transparent = Program.config.Transparent;
        }

        /// <summary>
        /// 显示设置
        /// </summary>
        private void RebackConfig()
        {
            // Picks the radio button for the stored client type. Only `Custom` also shows the
            // `customMode` panel holding the path and argument fields.
            switch (Program.config.ClientType)
            {
                case ClientTypes.Auto:
                    {
                        this.radioButton1.Checked = true;
                        break;
                    }
                case ClientTypes.Custom:
                    {
                        this.radioButton4.Checked = true;
                        this.customMode.Visible = true;
                        break;
                    }
                case ClientTypes.DeskOnly:
                    {
                        this.radioButton2.Checked = true;
                        break;
                    }
                case ClientTypes.Manual:
                    {
                        this.radioButton9.Checked = true;
                        break;
                    }
                case ClientTypes.OnlineOnly:
                    {
                        this.radioButton3.Checked = true;
                        break;
                    }
            }

            this.textBox1.Text = Program.config.YgClient;
            this.textBox10.Text = Program.config.YgClientArg;

            this.checkBox2.Checked = Program.config.OnTopMost;
            this.checkBox6.Checked = !Program.config.IsTipAble;
            this.checkBox7.Checked = Program.config.HideTaskBarIcon;

            this.ctTrackBar1.Value = Program.config.Transparent;
            // Converts the snapshot colour into the bars' 0–240 scale. `GetHue` gives 0–360
            // degrees and `GetSaturation`/`GetBrightness` give 0–1. For example, hue 180 becomes
            // 240*180/360 = 120 and saturation 0.5 becomes 120, which fits within the bars' 0–255
            // range. The snapshot is read instead of `Program.config` because the colour handlers
            // wired to these bars write `Program.config`.
            this.ctTrackBar2.Value = (int)(240 * this.backColorValue.GetHue() / 360);
            this.ctTrackBar3.Value = (int)(240 * this.backColorValue.GetSaturation());
            this.ctTrackBar4.Value = (int)(240 * this.backColorValue.GetBrightness());
            this.ctTrackBar7.Value = (int)(240 * this.foreColorValue.GetHue() / 360);
            this.ctTrackBar6.Value = (int)(240 * this.foreColorValue.GetSaturation());
            this.ctTrackBar5.Value = (int)(240 * this.foreColorValue.GetBrightness());

            this.ctTrackBar8.Value = Program.config.Desk1gTransparent;
            this.checkBox1.Checked = Program.config.IsDependOnPlayer;

            // Stored as an int. Any value other than `Hide`, `Exit` or `Close`, including `None`,
            // selects the "ask every time" option, which `apply_Click` saves back as `None`.
            switch (Program.config.YegDeskCloseType)
            {
                case (int)WhenClose1gDesk.Results.Hide:
                    this.radioButton10.Checked = true;
                    break;
                case (int)WhenClose1gDesk.Results.Exit:
                    this.radioButton12.Checked = true;
                    break;
                case (int)WhenClose1gDesk.Results.Close:
                    this.radioButton11.Checked = true;
                    break;
                default:
                    this.radioButton13.Checked = true;
                    break;
            }
            this.checkBox3.Checked = Program.config.HideYgDeskOnStart;

            this.checkBox4.Checked = Program.config.IsGlobalHotKey;

            // `Tag` holds the raw hotkey string that `apply_Click` saves. `Text` holds only the
            // display form produced by `BetterHotkeyName`. `Tag` must be set first because the
            // display text is derived from it.
            this.textBox9.Tag = Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.HideOrShow);
            this.textBox9.Text = Hotkey.BetterHotkeyName(this.textBox9.Tag.ToString());

            this.textBox2.Tag = Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.PlayOnOff);
            this.textBox2.Text = Hotkey.BetterHotkeyName(this.textBox2.Tag.ToString());

            this.textBox3.Tag = Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.NextSong);
            this.textBox3.Text = Hotkey.BetterHotkeyName(this.textBox3.Tag.ToString());

            this.textBox4.Tag = Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.VolumeDown);
            this.textBox4.Text = Hotkey.BetterHotkeyName(this.textBox4.Tag.ToString());

            this.textBox6.Tag = Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.VolumeUp);
            this.textBox6.Text = Hotkey.BetterHotkeyName(this.textBox6.Tag.ToString());

            this.textBox5.Tag = Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.Mute);
            this.textBox5.Text = Hotkey.BetterHotkeyName(this.textBox5.Tag.ToString());

            this.textBox7.Tag = Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.Star);
            this.textBox7.Text = Hotkey.BetterHotkeyName(this.textBox7.Tag.ToString());

            this.textBox8.Tag = Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.Start1gDesk);
            this.textBox8.Text = Hotkey.BetterHotkeyName(this.textBox8.Tag.ToString());

            // Global hotkeys are unregistered while the dialog is open. Key combinations pressed
            // into the boxes therefore reach `hotKeyBox_KeyDown` and are not acted on globally.
            // `FormClosed` re-initialises them.
            Program.hotkey.UnregisterHotkeys();
        }

        #region 事件处理

        /// <summary>
        /// Shared by bars 2, 3 and 4 (hue, saturation, brightness of the background). It rebuilds
        /// the colour from all three bars' current values, shows it on the `label5` swatch and the
        /// hue bar, and writes it to `Program.config` at once as a live preview. Unchecking
        /// `checkBox1` fires `checkBox1_CheckedChanged` if it was checked, which turns the player
        /// theme off.
        /// </summary>
        private void ctTrackBar2_OnValueChange(object sender, EventArgs e)
        {
            this.label5.BackColor = MagicColor.HSB2RGB(
                this.ctTrackBar2.Value, this.ctTrackBar3.Value, this.ctTrackBar4.Value
              );

            this.ctTrackBar2.BarFillColor = this.label5.BackColor;

            Program.config.BackColor = this.label5.BackColor;
            this.checkBox1.Checked = false;
            IsChanged = true;
        }

        /// <summary>
        /// Same as `ctTrackBar2_OnValueChange`, but for the text colour: bars 7, 6 and 5 feed the
        /// `label13` swatch and `Program.config.ForeColor`.
        /// </summary>
        private void ctTrackBar7_OnValueChange(object sender, EventArgs e)
        {
            this.label13.BackColor = MagicColor.HSB2RGB(
                this.ctTrackBar7.Value, this.ctTrackBar6.Value, this.ctTrackBar5.Value
              );

            this.ctTrackBar7.BarFillColor = this.label13.BackColor;

            Program.config.ForeColor = this.label13.BackColor;
            this.checkBox1.Checked = false;
            IsChanged = true;
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            this.customMode.Visible = this.radioButton4.Checked;
            IsChanged = true;
        }

        private void ctButton4_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "所有文件|*.*|可执行程序   (*.exe)|*.exe|动态连接库   (*.dll)|*.dll";
            // `FilterIndex` is 1-based, so 2 preselects the executable filter, the second entry in
            // the filter string.
            open.FilterIndex = 2;
            open.Multiselect = false;
            
            if (open.ShowDialog() == DialogResult.OK)
            {
                this.textBox1.Text = open.FileName;
            }
        }

        /// <summary>
        /// Shared by most controls on every tab; it only marks the form dirty.
        /// </summary>
        private void SettingChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        #endregion

        private void apply_Click(object sender, EventArgs e)
        {
            // Checked in order; the first checked radio button decides. If none is checked,
            // `ClientType` keeps its previous value. The path and arguments are written only for
            // `Custom`, so other modes leave the stored `YgClient` values untouched.
            if (this.radioButton1.Checked)
                Program.config.ClientType = ClientTypes.Auto;
            else if (this.radioButton4.Checked)
            {
                Program.config.ClientType = ClientTypes.Custom;
                Program.config.YgClient = this.textBox1.Text;
                Program.config.YgClientArg = this.textBox10.Text;
            }
            else if (this.radioButton2.Checked)
                Program.config.ClientType = ClientTypes.DeskOnly;
            else if (this.radioButton9.Checked)
                Program.config.ClientType = ClientTypes.Manual;
            else if (this.radioButton3.Checked)
                Program.config.ClientType = ClientTypes.OnlineOnly;

            Program.config.OnTopMost = this.checkBox2.Checked;
            Program.config.IsTipAble = !this.checkBox6.Checked;
            Program.config.HideTaskBarIcon = this.checkBox7.Checked;

            // Colours, main transparency and the player-theme flag are absent from this method
            // because their handlers already wrote them to `Program.config`. Applying only
            // refreshes the cancel snapshot for them.
            Program.config.Desk1gTransparent = this.ctTrackBar8.Value;

            if (this.radioButton10.Checked) Program.config.YegDeskCloseType = (int)WhenClose1gDesk.Results.Hide;
            else if (this.radioButton11.Checked) Program.config.YegDeskCloseType = (int)WhenClose1gDesk.Results.Close;
            else if (this.radioButton12.Checked) Program.config.YegDeskCloseType = (int)WhenClose1gDesk.Results.Exit;
            else if (this.radioButton13.Checked) Program.config.YegDeskCloseType = (int)WhenClose1gDesk.Results.None;

            Program.config.HideYgDeskOnStart = this.checkBox3.Checked;

            Program.config.IsGlobalHotKey = this.checkBox4.Checked;

            // Saves the raw `Tag` strings, not the display text. A deleted hotkey is saved as the
            // same marker string that `hotKeyBox_KeyDown` put in both `Tag` and `Text`.
            Program.config.SaveHotkey(Hotkey.HotKeyFunctions.HideOrShow, this.textBox9.Tag.ToString());
            Program.config.SaveHotkey(Hotkey.HotKeyFunctions.PlayOnOff, this.textBox2.Tag.ToString());
            Program.config.SaveHotkey(Hotkey.HotKeyFunctions.NextSong, this.textBox3.Tag.ToString());
            Program.config.SaveHotkey(Hotkey.HotKeyFunctions.VolumeDown, this.textBox4.Tag.ToString());
            Program.config.SaveHotkey(Hotkey.HotKeyFunctions.VolumeUp, this.textBox6.Tag.ToString());
            Program.config.SaveHotkey(Hotkey.HotKeyFunctions.Mute, this.textBox5.Tag.ToString());
            Program.config.SaveHotkey(Hotkey.HotKeyFunctions.Star, this.textBox7.Tag.ToString());
            Program.config.SaveHotkey(Hotkey.HotKeyFunctions.Start1gDesk, this.textBox8.Tag.ToString());

            // What is applied becomes what cancel restores.
            KeepForCancel();

            IsChanged = false;
        }

        private void ctTrackBar1_OnValueChange(object sender, EventArgs e)
        {
            // Live preview: the value goes straight into `Program.config`, within the bar's 5–255
            // range, and is undone only by `ctButton2_Click`.
            Program.config.Transparent = this.ctTrackBar1.Value;
            IsChanged = true;
        }

        private void ctButton3_Click(object sender, EventArgs e)
        {
            // After applying, the flag is already false, so the `Close` below raises `FormClosing`
            // without showing the save prompt.
            if (isChanged)
            {
                this.apply_Click(sender, e);
                IsChanged = false;
            }
            this.Close();
        }

        private void ConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsChanged)
            {
                // Shown only for unsaved edits. Cancel keeps the form open. No routes through
                // `ctButton2_Click` so the live-previewed colour and transparency values are
                // rolled back. Yes applies everything, like the OK button.
                DialogResult result = MessageBox.Show("设置已更改，是否保存?", "提示", MessageBoxButtons.YesNoCancel);
                switch (result)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.No:
                        this.ctButton2_Click(null, null);
                        break;
                    case DialogResult.Yes:
                        this.apply_Click(null, null);
                        break;
                }
            }
        }

        private void ctButton2_Click(object sender, EventArgs e)
        {
            // Cleared before `Close`, so the `FormClosing` that `Close` raises does not prompt
            // again. The four live-previewed values are then restored from the snapshot; the other
            // settings were never written, so they need no restore.
            IsChanged = false;
            Program.config.IsDependOnPlayer = isDependOn1gStyle;
            Program.config.ForeColor = foreColorValue;
            Program.config.BackColor = backColorValue;
            Program.config.Transparent = transparent;
            this.Close();
        }

        private void hotKeyBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The hotkey boxes are read-only, so this handler is the only way their contents
            // change. Backspace writes the same marker into both `Tag` and `Text`, and no name
            // lookup is done for it.
            TextBox box = (TextBox)sender;
            if (e.KeyCode == Keys.Back)
            {
                box.Text = "无";
                box.Tag = "无";
                return;
            }

            // `GetHotKeyName` builds the raw name from the key event. The box's `TextChanged` then
            // fires `SettingChanged`. Setting `Handled` stops the key from being processed further
            // by the box.
            box.Tag = Hotkey.GetHotKeyName(e);
            box.Text = Hotkey.BetterHotkeyName(box.Tag.ToString());
            e.SuppressKeyPress = false;
            e.Handled = true;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // The ordinal, case-sensitive substring test decides whether the optional argument row
            // is shown. A path such as `player.exe` shows it; `PLAYER.EXE` or a web address hides
            // it and shows the hint text instead.
            if (this.textBox1.Text.Contains(".exe"))
            {
                this.label26.Visible = true;
                this.textBox10.Visible = true;
                this.ctLabel15.Visible = true;
                this.label27.Visible = true;
                this.label2.Visible = false;
            }
            else
            {
                this.label26.Visible = false;
                this.textBox10.Visible = false;
                this.ctLabel15.Visible = false;
                this.label27.Visible = false;
                this.label2.Visible = true;
            }
            IsChanged = true;
        }

        private void ctButton1_Click(object sender, EventArgs e) // 恢复默认已设置
        {
            // `DefaultHotkey` is indexed by the `HotKeyFunctions` enum value. This method does not
            // set `IsChanged` itself; each box's `TextChanged` marks the form dirty only if its
            // displayed text actually changes.
            this.textBox9.Tag = Hotkey.DefaultHotkey[(int)Hotkey.HotKeyFunctions.HideOrShow];
            this.textBox9.Text = Hotkey.BetterHotkeyName(this.textBox9.Tag.ToString());

            this.textBox2.Tag = Hotkey.DefaultHotkey[(int)Hotkey.HotKeyFunctions.PlayOnOff];
            this.textBox2.Text = Hotkey.BetterHotkeyName(this.textBox2.Tag.ToString());

            this.textBox3.Tag = Hotkey.DefaultHotkey[(int)Hotkey.HotKeyFunctions.NextSong];
            this.textBox3.Text = Hotkey.BetterHotkeyName(this.textBox3.Tag.ToString());

            this.textBox4.Tag = Hotkey.DefaultHotkey[(int)Hotkey.HotKeyFunctions.VolumeDown];
            this.textBox4.Text = Hotkey.BetterHotkeyName(this.textBox4.Tag.ToString());

            this.textBox6.Tag = Hotkey.DefaultHotkey[(int)Hotkey.HotKeyFunctions.VolumeUp];
            this.textBox6.Text = Hotkey.BetterHotkeyName(this.textBox6.Tag.ToString());

            this.textBox5.Tag = Hotkey.DefaultHotkey[(int)Hotkey.HotKeyFunctions.Mute];
            this.textBox5.Text = Hotkey.BetterHotkeyName(this.textBox5.Tag.ToString());

            this.textBox7.Tag = Hotkey.DefaultHotkey[(int)Hotkey.HotKeyFunctions.Star];
            this.textBox7.Text = Hotkey.BetterHotkeyName(this.textBox7.Tag.ToString());

            this.textBox8.Tag = Hotkey.DefaultHotkey[(int)Hotkey.HotKeyFunctions.Start1gDesk];
            this.textBox8.Text = Hotkey.BetterHotkeyName(this.textBox8.Tag.ToString());
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            IsChanged = true;
            // Written live like the colours. When the player theme is turned off, the colours
            // currently shown in the two swatches become the live colours again.
            Program.config.IsDependOnPlayer = this.checkBox1.Checked;
            if (!this.checkBox1.Checked)
            {
                Program.config.ForeColor = this.label13.BackColor;
                Program.config.BackColor = this.label5.BackColor;
            }
        }

    }
}
