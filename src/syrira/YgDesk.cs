/*
 * Hosts a Flash ActiveX player in a window and shows a status label until the loaded movie first
 * raises FlashCall. After the window is shown, a one-second timer counts down between calls to
 * Reload, waits longer after each retry, and eventually counts down to closing the window. The
 * first FlashCall marks the player as running, so the next tick reveals the player panel and stops
 * the timer; windowCaption calls also set the title. Closing either closes, hides or asks the host
 * to exit, raising events, unless AbsoluteClose forces a plain close.
 */
using AxShockwaveFlashObjects;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace syrira
{
    public class YgDesk : Form
    {
        /// <summary>
        /// Standard Win32 values: the system-command message and its minimize command, matched in
        /// DefWndProc.
        /// </summary>
        private const int WM_SYSCOMMAND = 274;
        private const int SC_MINIMIZE = 61472;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Timer timer;
        private ValriMex.NET.Controls.CtButton button1;
        private System.Windows.Forms.Panel ygDeskArea;
        private AxShockwaveFlashObjects.AxShockwaveFlash ygPlayer;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YgDesk));
            this.lblMsg = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.ygDeskArea = new System.Windows.Forms.Panel();
            this.ygPlayer = new AxShockwaveFlashObjects.AxShockwaveFlash();
            this.button1 = new ValriMex.NET.Controls.CtButton();
            this.ygDeskArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ygPlayer)).BeginInit();
            this.SuspendLayout();
            // lblMsg
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMsg.Location = new System.Drawing.Point(20, 8);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(376, 436);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "加载中...";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMsg.SizeChanged += new System.EventHandler(this.lblMsg_SizeChanged);
            // timer
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // ygDeskArea
            this.ygDeskArea.Controls.Add(this.ygPlayer);
            this.ygDeskArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ygDeskArea.Location = new System.Drawing.Point(0, 0);
            this.ygDeskArea.Margin = new System.Windows.Forms.Padding(0);
            this.ygDeskArea.Name = "ygDeskArea";
            this.ygDeskArea.Size = new System.Drawing.Size(400, 550);
            this.ygDeskArea.TabIndex = 7;
            this.ygDeskArea.Visible = false;
            this.ygDeskArea.SizeChanged += new System.EventHandler(this.ygDeskArea_SizeChanged);
            // ygPlayer
            this.ygPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ygPlayer.Enabled = true;
            this.ygPlayer.Location = new System.Drawing.Point(0, 0);
            this.ygPlayer.Name = "ygPlayer";
            this.ygPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ygPlayer.OcxState")));
            this.ygPlayer.Size = new System.Drawing.Size(400, 550);
            this.ygPlayer.TabIndex = 1;
            this.ygPlayer.FlashCall += new AxShockwaveFlashObjects._IShockwaveFlashEvents_FlashCallEventHandler(this.ygPlayer_FlashCall);
            // button1
            this.button1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackFillColor = System.Drawing.Color.White;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.BackLightColor = System.Drawing.Color.DarkGray;
            this.button1.BorderColor = System.Drawing.Color.White;
            this.button1.BorderLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button1.BorderWidth = 1;
            this.button1.CausesValidation = false;
            this.button1.DisabledIconImage = null;
            this.button1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.button1.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.button1.HoverIconImage = null;
            this.button1.IconImage = new System.Drawing.Image[] {
        null,
        null,
        null,
        null};
            this.button1.IconImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.IconState = ValriMex.NET.Controls.ShortcutIcon.IconStates.Normal;
            this.button1.Image = null;
            this.button1.ImageOffsetX = 4;
            this.button1.Location = new System.Drawing.Point(303, 1011);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 384, 3, 384);
            this.button1.MaximumSize = new System.Drawing.Size(100, 30);
            this.button1.MinimumSize = new System.Drawing.Size(100, 30);
            this.button1.Name = "button1";
            this.button1.NameId = "ValriMex";
            this.button1.NormalIconImage = null;
            this.button1.PushIconImage = null;
            this.button1.RoundCornerRadius = 3;
            this.button1.ShadowAlpha = 20;
            this.button1.Size = new System.Drawing.Size(100, 30);
            this.button1.TabIndex = 2;
            this.button1.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.button1.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.button1.TextString = "CtButton";
            this.button1.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // YgDesk
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(400, 550);
            this.Controls.Add(this.ygDeskArea);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblMsg);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "YgDesk";
            this.Text = "桌面亦歌[mini版]";
            this.Load += new System.EventHandler(this.YgDesk_Load);
            this.SizeChanged += new System.EventHandler(this.YgDesk_SizeChanged);
            this.Shown += new System.EventHandler(this.YgDesk_Shown);
            this.FormClosed += new FormClosedEventHandler(this.YgDesk_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.YgDesk_FormClosing);
            this.ygDeskArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ygPlayer)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components = null;

        private bool isPlayerRunning = false;
        /// <summary>
        /// Seconds left before the next Reload, shown in the label; reaching 0 triggers the reload
        /// on the following tick.
        /// </summary>
        private short checkCount = 5;
        /// <summary>
        /// Seconds left in the final countdown before AbsoluteClose.
        /// </summary>
        private short waitCount = 10;
        /// <summary>
        /// Number of reloads so far; each one lengthens the next countdown by 5 seconds.
        /// </summary>
        private short trycount = 0;
        private int tickCount = 0;

        private XmlDocument xmlDoc = new XmlDocument { XmlResolver = null };

        public YgDesk()
        {
            // Published before InitializeComponent and cleared again in YgDesk_FormClosed.
            Program.ygDesk = this;
            InitializeComponent();
            // Runs after InitializeComponent because Reload sets the movie on ygPlayer.
            this.Reload();
        }

        private void YgDesk_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized) this.ShowInTaskbar = false;
            else this.ShowInTaskbar = true;
        }

        private void YgDesk_Load(object sender, EventArgs e)
        {
            this.ClientSize = Program.config.Last1gDeskSize;
            this.Location = Program.config.Last1gDeskLocation;
            // The config holds a percentage, so 80 gives an Opacity of 0.8.
            this.Opacity = Program.config.Desk1gTransparent / 100f;
        }

        private void YgDesk_Shown(object sender, EventArgs e)
        {
            this.timer.Start();
            this.checkCount = 5;
            this.waitCount = 10;
            this.tickCount = 0;
            this.trycount = 0;
            Program.statis.Desk1g();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            this.tickCount++;
            if (this.isPlayerRunning)
            {
                this.ygDeskArea.Visible = true;
                this.timer.Stop();
                return;
            }
            // The final wait is reached only once 35 ticks have passed and checkCount is 0. With
            // no player response, reloads happen on ticks 6, 17 and 33 (countdowns of 5, 10 and
            // 15). The 20-second countdown then runs past tick 35, so the wait starts on tick 54.
            if (this.tickCount < 35 || this.checkCount != 0)
            {
                if (this.checkCount == 0)
                {
                    this.lblMsg.Text = "重新加载中... ";
                    this.Reload();
                    this.trycount += 1;
                    this.checkCount = (short)(5 + 5 * this.trycount);
                    // The next countdown tick sets the icon back to Normal.
                    if (this.button1.Visible) this.button1.IconState = ValriMex.NET.Controls.ShortcutIcon.IconStates.Disabled;
                    return;
                }
                this.lblMsg.Text = "~~~~(>_<)~~~~\n糟糕，找不到亦歌\n" + this.checkCount.ToString() + " 秒后重试";
                this.checkCount -= 1;
                this.button1.Visible = true;
                this.button1.IconState = ValriMex.NET.Controls.ShortcutIcon.IconStates.Normal;
                this.button1.Text = "立即尝试";
                this.button1.Tag = "try";
                return;
            }
            else
            {
                // waitCount starts at 10, so messages for 10 down to 0 are shown. The tick after 0
                // closes the window.
                if (this.waitCount >= 0)
                {
                    this.lblMsg.Text = "没有可用网络，请确保你的计算机能连接到互联网\n" + this.waitCount + " 秒后自动关闭桌面亦歌";
                    this.button1.Visible = true;
                    this.button1.Text = "立即关闭";
                    this.waitCount -= 1;
                    this.button1.Tag = "close";
                    return;
                }
                this.AbsoluteClose();
            }
        }

        private void lblMsg_SizeChanged(object sender, EventArgs e)
        {
            if (this.ygDeskArea.Visible) return;
            // Centers the button horizontally, just below the label's vertical middle; skipped
            // once the player panel is visible.
            this.button1.Location = new Point((this.Width - this.button1.Width) / 2, this.lblMsg.Location.Y + this.lblMsg.Height / 2 + this.button1.Height + 10);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.button1.Tag.Equals("try"))
            {
                // Takes back 10 ticks and one try, then forces a reload on the next tick. That
                // reload adds the try again, so the countdown length repeats. For example,
                // trycount 2 drops to 1, the reload sets it back to 2 and checkCount to 15.
                this.tickCount = Math.Max(0, this.tickCount - 10);
                this.trycount = (short)Math.Max(0, this.trycount - 1);
                this.checkCount = 0;
                this.timer.Start();
                return;
            }
            if (this.button1.Tag.Equals("close")) this.AbsoluteClose();
        }

        private void ygPlayer_FlashCall(object sender, _IShockwaveFlashEvents_FlashCallEvent e)
        {
            // Any call from the movie counts as proof the player loaded; timer_Tick acts on this
            // flag.
            this.isPlayerRunning = true;
            this.xmlDoc.RemoveAll();
            this.xmlDoc.LoadXml(e.request);
            string value = this.xmlDoc.DocumentElement.SelectSingleNode("arguments")?.SelectSingleNode("string")?.InnerText;
            // The root element's first attribute names the call, and the first string argument
            // carries its value.
            string key = this.xmlDoc.DocumentElement.Attributes[0].InnerText;
            if (key == "windowCaption")
                this.Text = value.Replace("valtenix", "桌面亦歌[mini版]");
        }

        private void ygDeskArea_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the player filling the client area whenever the panel is resized.
            this.ygPlayer.Location = Point.Empty;
            this.ygPlayer.Size = this.ClientSize;
        }

        private void YgDesk_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.ygDesk = null;
        }

        public event EventHandler OnYgDeskClosed;
        public event EventHandler OnYgDeskRequestExit;

        public void SaveConfig()
        {
            Program.config.Last1gDeskLocation = this.Location;
            Program.config.Last1gDeskSize = this.ClientSize;
        }

        private bool isAbsClose = false;
        public void AbsoluteClose()
        {
            this.isAbsClose = true;
            this.Close();
        }

        protected override void DefWndProc(ref Message m)
        {
            // A minimize request hides the window instead of minimizing it.
            if (m.Msg == WM_SYSCOMMAND && m.WParam.ToInt32() == SC_MINIMIZE)
            {
                this.Visible = false;
                return;
            }
            base.DefWndProc(ref m);
        }

        private void YgDesk_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Before the movie has responded, or after AbsoluteClose, the window closes without
            // asking.
            if (isAbsClose || !this.isPlayerRunning)
            {
                SaveConfig();
                if (this.OnYgDeskClosed != null) this.OnYgDeskClosed(null, null);
                return;
            }
            // A stored choice skips the dialog; None means nothing has been remembered.
            WhenClose1gDesk.Results result = (WhenClose1gDesk.Results)Program.config.YegDeskCloseType;
            if (result == WhenClose1gDesk.Results.None)
            {
                //询问用户如何操作
                WhenClose1gDesk fm = new WhenClose1gDesk();
                // Places the dialog's right edge on the window's right edge, level with its top.
                fm.Location = this.Location + new Size(this.Width - fm.Width, 0);
                fm.ShowDialog();
                result = fm.Result;
                if (fm.IsRemenbered) Program.config.YegDeskCloseType = (int)result;
            }
            switch (result)
            {
                case WhenClose1gDesk.Results.Close:
                    SaveConfig();
                    if (this.OnYgDeskClosed != null) this.OnYgDeskClosed(null, null);
                    break;
                case WhenClose1gDesk.Results.Hide:
                    this.Visible = false;
                    // Cancelling keeps the form alive, so it can be shown again later.
                    e.Cancel = true;
                    break;
                case WhenClose1gDesk.Results.Exit:
                    SaveConfig();
                    if (this.OnYgDeskRequestExit != null) this.OnYgDeskRequestExit(null, null);
                    break;
            }
        }

        public void Reload()
        {
            //为了在加载strict模式的swf的时候，引发FlashCall事件，需要这样加载一次
            ygPlayer.Movie = "http://client.player.example/client/loading.swf";

            // Replaces the movie just set, so the player ends up on this loader.
            ygPlayer.Movie = "http://www.player.example/player/loader.swf?version=mini&isChangeUrl=false";
        }
    }
}
