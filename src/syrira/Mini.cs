/*
 * Runs a borderless, layered, always-on-top mini player window: it draws bitmaps with per-pixel
 * alpha, animates on startup, then hands drawing to MiniRender and passes hotkeys, mouse clicks
 * and tray-menu choices to Program.commander. Mini_Load paints the welcome bitmap, and Mini_Shown
 * sets State to Loading, which starts the timer. Mini_Shown then creates the shared Program
 * objects in a fixed order and moves to LoadCompleted. From there timer_Tick slides the window to
 * the saved location and switches to Normal, after which every tick calls render.Render.
 * Program.config, commander, statis, hotkey and render are shared state set here and read by the
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace syrira
{
    public class Mini : Form
    {
        /// <summary>
        /// A hidden Flash ActiveX control placed above the client area at y = -99. InitCommander
        /// wraps it in YgCommander, whose events are handled below.
        /// </summary>
        private AxShockwaveFlashObjects.AxShockwaveFlash ygCommander;

        /// <summary>
        /// Runs every 10 ms once the Loading state starts it, and drives both the startup state
        /// machine and the tick counter.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        private ContextMenuStrip menu;

        private NotifyIcon notifier;

        private ToolStripMenuItem 锁定位置ToolStripMenuItem;

        private ToolStripMenuItem 静音ToolStripMenuItem;

        private ToolStripMenuItem 总在最前ToolStripMenuItem;

        private ToolStripMenuItem 选项ToolStripMenuItem;

        private ToolStripMenuItem 检查升级ToolStripMenuItem;

        private ToolStripMenuItem 关于ToolStripMenuItem;

        private ToolStripMenuItem 退出ToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripSeparator toolStripSeparator3;

        private MiniRender render;

        private Hotkey hotkey;

        private IContainer components = null;

        /// <summary>
        /// Counts timer ticks. It gives the phase of the Loading bob, a statistics sample every
        /// 1000 ticks, the one-time update check at tick 1000 and the roughly 3-second wait
        /// measured from startWaitOther1g.
        /// </summary>
        private int tick = 0;

        /// <summary>
        /// The startup order is Loading, LoadCompleted, Ready, Normal. None is the default before
        /// Mini_Shown runs.
        /// </summary>
        public enum States { None, Loading, Normal, LoadCompleted, Ready };

        /// <summary>
        /// timer_Tick switches on this field directly, while writes through State also run the
        /// setter's side effects.
        /// </summary>
        private States state;

        /// <summary>
        /// Has two uses: during Loading it holds the window's screen location as the centre of the
        /// bob, and from a left mouse-down on it holds the press point in client coordinates as the
        /// drag or resize base.
        /// </summary>
        private Point oldPoint = new Point();

        /// <summary>
        /// True from handle creation until closing begins. SetBits returns early while it is false,
        /// so no layered update is sent without a live handle.
        /// </summary>
        private bool haveHandle = false;

        /// <summary>
        /// Set once a move or resize happens between mouse-down and mouse-up, so Mini_MouseUp
        /// treats the gesture as a drag and not as a click on a button area.
        /// </summary>
        private bool isClickToDrag = false;

        /// <summary>
        /// Set on a left press within 4 px of the left edge and cleared on mouse-up; MouseMove then
        /// resizes from the left.
        /// </summary>
        private bool isSizeLeftAble = false;

        /// <summary>
        /// The same as isSizeLeftAble, for a press within 4 px of the right edge.
        /// </summary>
        private bool isSizeRightAble = false;

        public States State
        {
            get { return state; }
            // Setting the current value again does nothing. Only Loading and Normal have side
            // effects, and the other states are just stored.
            set
            {
                if (state == value) return;
                state = value;

                switch (state)
                {
                    case States.Loading:
                        oldPoint = this.Location;
                        // Nothing else in the class starts the timer, so the startup animation and
                        // all tick-driven work depend on this transition.
                        timer.Start();
                        break;

                    case States.Normal:

                        // Only the width is restored from config. The height stays as it is, and
                        // WinForms clamps the size to MinimumSize 28x46 and MaximumSize 1200x200.
                        this.Size = new Size(Program.config.LastSize.Width, this.Height);

                        Program.statis.Mini();
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the controls only. The remaining setup runs in Mini_Shown.
        /// </summary>
        public Mini()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exceptions from base.Dispose are written to the console and not rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            try
            {
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Designer-style setup. The order of menu.Items is the order shown in the context menu,
        /// which both the form and the tray icon use. The first menu item stays hidden until
        /// commander_OnConnect. The timer is only configured here, and the form is borderless and
        /// left out of the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mini));
            this.ygCommander = new AxShockwaveFlashObjects.AxShockwaveFlash();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.静音ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.锁定位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.总在最前ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.选项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.检查升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifier = new System.Windows.Forms.NotifyIcon(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ygCommander)).BeginInit();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ygCommander
            // 
            this.ygCommander.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ygCommander.Enabled = true;
            this.ygCommander.Location = new System.Drawing.Point(0, -99);
            this.ygCommander.Name = "ygCommander";
            this.ygCommander.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ygCommander.OcxState")));
            this.ygCommander.Size = new System.Drawing.Size(192, 192);
            this.ygCommander.TabIndex = 0;
            this.ygCommander.Visible = false;
            // 
            // timer
            // 
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.静音ToolStripMenuItem,
            this.toolStripSeparator1,
            this.锁定位置ToolStripMenuItem,
            this.总在最前ToolStripMenuItem,
            this.toolStripSeparator2,
            this.选项ToolStripMenuItem,
            this.检查升级ToolStripMenuItem,
            this.关于ToolStripMenuItem,
            this.toolStripSeparator3,
            this.退出ToolStripMenuItem});
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(125, 176);
            // 
            // 静音ToolStripMenuItem
            // 
            this.静音ToolStripMenuItem.Name = "静音ToolStripMenuItem";
            this.静音ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.静音ToolStripMenuItem.Text = "静音";
            this.静音ToolStripMenuItem.Visible = false;
            this.静音ToolStripMenuItem.Click += new System.EventHandler(this.静音ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // 锁定位置ToolStripMenuItem
            // 
            this.锁定位置ToolStripMenuItem.CheckOnClick = true;
            this.锁定位置ToolStripMenuItem.Name = "锁定位置ToolStripMenuItem";
            this.锁定位置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.锁定位置ToolStripMenuItem.Text = "锁定位置";
            // 
            // 总在最前ToolStripMenuItem
            // 
            this.总在最前ToolStripMenuItem.Checked = true;
            this.总在最前ToolStripMenuItem.CheckOnClick = true;
            this.总在最前ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.总在最前ToolStripMenuItem.Name = "总在最前ToolStripMenuItem";
            this.总在最前ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.总在最前ToolStripMenuItem.Text = "总在最前";
            this.总在最前ToolStripMenuItem.Click += new System.EventHandler(this.总在最前ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
            // 
            // 选项ToolStripMenuItem
            // 
            this.选项ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.选项ToolStripMenuItem.Name = "选项ToolStripMenuItem";
            this.选项ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.选项ToolStripMenuItem.Text = "选项";
            this.选项ToolStripMenuItem.Click += new System.EventHandler(this.选项ToolStripMenuItem_Click);
            // 
            // 检查升级ToolStripMenuItem
            // 
            this.检查升级ToolStripMenuItem.Name = "检查升级ToolStripMenuItem";
            this.检查升级ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.检查升级ToolStripMenuItem.Text = "检查升级";
            this.检查升级ToolStripMenuItem.Click += new System.EventHandler(this.检查升级ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // notifier
            // 
            this.notifier.ContextMenuStrip = this.menu;
            this.notifier.Icon = ((System.Drawing.Icon)(resources.GetObject("notifier.Icon")));
            this.notifier.Text = "亦歌mini";
            this.notifier.Visible = true;
            this.notifier.DoubleClick += new System.EventHandler(this.notifier_DoubleClick);
            // 
            // Mini
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 164);
            this.ContextMenuStrip = this.menu;
            this.Controls.Add(this.ygCommander);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1200, 200);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(28, 46);
            this.Name = "Mini";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "亦歌mini";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Mini_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Mini_MouseUp);
            this.SizeChanged += new System.EventHandler(this.Mini_SizeChanged);
            this.Shown += new System.EventHandler(this.Mini_Shown);
            this.MouseEnter += new System.EventHandler(this.Mini_MouseEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Mini_MouseDown);
            this.MouseLeave += new System.EventHandler(this.Mini_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Mini_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.ygCommander)).EndInit();
            this.menu.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #region 事件---Mini Mini Mini Mini Mini

        /// <summary>
        /// 窗体关闭
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Cleared after the base call, so timer ticks that arrive during closing make SetBits
            // return without drawing.
            this.haveHandle = false;
        }


        protected override void OnHandleCreated(EventArgs e)
        {
            // Styles are set before the base handler runs, and haveHandle becomes true only after
            // it, so SetBits waits until handle setup is complete.
            this.InitializeStyles();
            base.OnHandleCreated(e);
            this.haveHandle = true;
        }

        /// <summary>
        /// Adds WS_EX_LAYERED to the window style, so what appears on screen comes from
        /// UpdateLayeredWindow in SetBits and not from normal painting.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ExStyle |= (int)Win32.ExtendedWindowStyles.WS_EX_LAYERED;
                return cp;
            }
        }

        private void InitializeStyles()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.UpdateStyles();
        }



        /// <summary>
        /// Pushes a whole bitmap as the window image with per-pixel alpha. A null buffer or a
        /// missing handle returns silently, and a format that is not canonical with alpha throws
        /// ApplicationException. The screen position comes from Left and Top, and the visible size
        /// comes from the bitmap, not from the form size.
        /// </summary>
        public void SetBits(Bitmap buffer)
        {
            if (buffer == null) return;
            if (!haveHandle) return;

            if (!Image.IsCanonicalPixelFormat(buffer.PixelFormat) || !Image.IsAlphaPixelFormat(buffer.PixelFormat))
                throw new ApplicationException("图片必须是32位带Alhpa通道的图片。");

            IntPtr oldBits = IntPtr.Zero;
            IntPtr screenDC = Win32.GetDC(IntPtr.Zero);
            IntPtr hBitmap = IntPtr.Zero;
            // The screen DC comes from GetDC on the desktop, and the memory DC is compatible with
            // it so the bitmap can be selected into it.
            IntPtr memDc = Win32.CreateCompatibleDC(screenDC);

            try
            {

                Win32.Point topLoc = new Win32.Point(this.Left, this.Top);
                Win32.Size bitMapSize = new Win32.Size(buffer.Width, buffer.Height);
                Win32.BLENDFUNCTION blendFunc = new Win32.BLENDFUNCTION();
                Win32.Point srcLoc = new Win32.Point(0, 0);

                // The background colour passed to GetHbitmap is ARGB 0, which is transparent
                // black.
                hBitmap = buffer.GetHbitmap(Color.FromArgb(0));
                // The previous object is kept so it can be selected back before the bitmap is
                // deleted, because a GDI object should not be deleted while it is selected into a
                // DC.
                oldBits = Win32.SelectObject(memDc, hBitmap);

                blendFunc.BlendOp = Win32.AC_SRC_OVER;
                // A constant alpha of 255 adds no overall fade. AC_SRC_ALPHA makes each pixel's
                // own alpha decide how it blends with the screen.
                blendFunc.SourceConstantAlpha = 255;
                blendFunc.AlphaFormat = Win32.AC_SRC_ALPHA;
                blendFunc.BlendFlags = 0;

                Win32.UpdateLayeredWindow(this.Handle, screenDC, ref topLoc, ref bitMapSize, memDc, ref srcLoc, 0, ref blendFunc, Win32.ULW_ALPHA);
            }
            finally
            {
                // Runs even if UpdateLayeredWindow throws. It selects the old object back and
                // deletes the bitmap only if one was created, then always releases the screen DC
                // and deletes the memory DC.
                if (hBitmap != IntPtr.Zero)
                {
                    Win32.SelectObject(memDc, oldBits);
                    Win32.DeleteObject(hBitmap);
                }
                Win32.ReleaseDC(IntPtr.Zero, screenDC);
                Win32.DeleteDC(memDc);
            }
        }

        /// <summary>
        /// The tick value at which the wait for another client began; -1 means no wait is pending.
        /// timer_Tick resets it to -1 when the wait ends.
        /// </summary>
        private int startWaitOther1g = -1;

        /// <summary>
        /// Lets Start1gDesk hide a new YgDesk only the first time one is created in the session.
        /// </summary>
        private bool is1gDeskFirstStart = true;

        /// <summary>
        /// Runs before InitConfig and InitRender in Mini_Shown, so these handlers are attached
        /// before Program.config and render exist. Only the display-text handler checks render for
        /// null.
        /// </summary>
        private void InitCommander()
        {
            Program.commander = new YgCommander(this.ygCommander);

            Program.commander.OnDisplayTextChange += new EventHandler(commander_OnDisplayTextChange);

            Program.commander.OnCurrentTimeChange += new EventHandler(commander_OnCurrentTimeChange);

            Program.commander.OnUserLoginOnOut += new EventHandler(commander_OnUserLoginOnOut);

            Program.commander.OnVolumeChange += new EventHandler(commander_OnVolumeChange);

            Program.commander.OnStateChange += new EventHandler(commander_OnStateChange);

            Program.commander.OnEmable += new EventHandler(commander_OnEmable);

            Program.commander.OnConnect += new EventHandler(commander_OnConnect);

            Program.commander.OnPlayNewSong += new EventHandler(commander_OnPlayNewSong);

            Program.commander.OnColorStyleChange += new EventHandler(commander_OnColorStyleChange);
        }

        void commander_OnColorStyleChange(object sender, EventArgs e)
        {
            // Both colours come from static lists indexed by the commander's ColorStyle, so that
            // value has to be a valid index into each list.
            if (Program.config.IsDependOnPlayer)
            {
                Program.config.BackColor = YgCommander.BackColorList[Program.commander.ColorStyle];

                Program.config.ForeColor = YgCommander.ForeColorList[Program.commander.ColorStyle];
                render.RenderAll();
            }
        }

        void commander_OnPlayNewSong(object sender, EventArgs e)
        {
            notifier.Text = Program.commander.SongInfo;
        }

        void commander_OnConnect(object sender, EventArgs e)
        {
            // The first menu item is hidden from startup and becomes visible the first time a
            // connection is reported.
            this.静音ToolStripMenuItem.Visible = true;
        }

        void commander_OnEmable(object sender, EventArgs e)
        {
            // Only the Auto client type starts the wait. About 3 seconds later, timer_Tick opens
            // the desk client if no connection has been made.
            if (Program.config.ClientType == ClientTypes.Auto)
            {
                this.startWaitOther1g = this.tick;
                render.DisplayText = "正在检测是否已经打开亦歌...(约3秒)";
            }
        }

        void commander_OnStateChange(object sender, EventArgs e)
        {
            render.RenderControlBuffer();
        }

        void commander_OnVolumeChange(object sender, EventArgs e)
        {
            // A volume above 0 shows the regular-weight label, and 0 shows the bold label. Each
            // call builds a new Font from the item's current font.
            if (Program.commander.Volume > 0)
            {
                静音ToolStripMenuItem.Text = "静音  ";
                静音ToolStripMenuItem.Font = new Font(静音ToolStripMenuItem.Font, FontStyle.Regular);
            }
            else
            {
                静音ToolStripMenuItem.Text = "打开声音";
                静音ToolStripMenuItem.Font = new Font(静音ToolStripMenuItem.Font, FontStyle.Bold);
            }

            render.DisplayControl();
        }

        void commander_OnUserLoginOnOut(object sender, EventArgs e)
        {
            render.RenderControlBuffer();
        }

        void commander_OnCurrentTimeChange(object sender, EventArgs e)
        {
            // Redraws on time changes only when displaying the time is enabled in config.
            if (Program.config.IsDisplayTime) render.DrawIt();
        }

        void commander_OnDisplayTextChange(object sender, EventArgs e)
        {
            if (render != null) render.DisplayText = Program.commander.DisplayText;
        }

        private void InitVariable()
        {
            // Resets the drag state before any mouse handling uses it.
            this.mouseDown = false;

            this.currentPos = Point.Empty;
        }

        private void InitConfig()
        {
            Program.config = new Config(this);
            // The taskbar button is the inverse of the HideTaskBarIcon setting, overriding the
            // designer's false.
            this.ShowInTaskbar = !Program.config.HideTaskBarIcon;
        }

        private void InitStatistics()
        {
            Program.statis = new Statistics(this);
        }

        private void InitHotKey()
        {
            // Reading Handle here ensures the window handle exists, and the hotkeys are registered
            // against that window.
            this.hotkey = new Hotkey(this.Handle);

            Program.hotkey = hotkey;
            this.hotkey.InitHotKey();
            this.hotkey.OnHotKeyByName += new OnHotkeyEventHandler(hotkey_OnHotKeyByName);
        }

        void hotkey_OnHotKeyByName(string HotKeyName)
        {
            // An empty name is ignored. Enum.Parse below throws ArgumentException for any other
            // name that is not a HotKeyFunctions member.
            if (HotKeyName == "") return;

            // When hotkeys are not global, they act only while this form has focus.
            if (!Program.config.IsGlobalHotKey)
                if (!this.Focused) return;

            Hotkey.HotKeyFunctions functionType = (Hotkey.HotKeyFunctions)Enum.Parse(typeof(Hotkey.HotKeyFunctions), HotKeyName);

            // Start1gDesk works without a connection and returns at once. HideOrShow toggles
            // visibility and then falls through to the connection check, which has no matching
            // case.
            if (functionType == Hotkey.HotKeyFunctions.Start1gDesk)
            {
                OpenYgDesk();
                return;
            }
            else if (functionType == Hotkey.HotKeyFunctions.HideOrShow)
            {
                this.Visible = !this.Visible;
            }

            // Every remaining function needs a live connection and does nothing without one.
            if (!Program.commander.IsConnect) return;

            switch (functionType)
            {
                case Hotkey.HotKeyFunctions.NextSong:
                    Program.commander.Command(Commands.next);
                    break;

                case Hotkey.HotKeyFunctions.PlayOnOff:
                    Program.commander.Command(Commands.playPause);
                    break;

                case Hotkey.HotKeyFunctions.VolumeDown:
                    Program.commander.Command(Commands.volumeDown);
                    render.DisplayControl();
                    break;

                case Hotkey.HotKeyFunctions.VolumeUp:
                    Program.commander.Command(Commands.volumeUp);
                    render.DisplayControl();
                    break;

                case Hotkey.HotKeyFunctions.Mute:
                    Program.commander.Command(Commands.volumeOnOff);
                    render.DisplayControl();
                    break;

                // Unlike the star area in Mini_MouseUp, this path does not check IsStaredSong
                // first.
                case Hotkey.HotKeyFunctions.Star:
                    Program.commander.Command(Commands.saveCurrent);
                    render.RequestStar();
                    break;
            }

        }

        private void InitRender()
        {
            // Published through Program.render as well as kept in this field.
            render = new MiniRender(this);

            Program.render = render;
        }

        private void Start1gDesk()
        {
            // An existing desk window is shown and brought forward, and no new one is created.
            if (Program.IsYgDeskRun)
            {
                Program.ygDesk.Visible = true;
                Program.ygDesk.Activate();
            }
            else
            {
                YgDesk ygDesk = new YgDesk();

                ygDesk.OnYgDeskRequestExit += new EventHandler(desk_OnYgDeskRequestExit);

                ygDesk.OnYgDeskClosed += new EventHandler(desk_OnYgDeskClosed);

                // A new desk starts hidden only when the client type is Auto or DeskOnly,
                // HideYgDeskOnStart is set and this is the first creation. Otherwise it is shown
                // and activated.
                if ((Program.config.ClientType == ClientTypes.Auto || Program.config.ClientType == ClientTypes.DeskOnly)
                && Program.config.HideYgDeskOnStart && this.is1gDeskFirstStart)
                {
                    // Cleared so later desk windows in the same session are always shown.
                    this.is1gDeskFirstStart = false;
                    ygDesk.Visible = false;
                }
                else
                {
                    ygDesk.Show();
                    ygDesk.Activate();
                }

                render.DisplayText = "正在打开桌面亦歌...";
            }
        }

        void desk_OnYgDeskClosed(object sender, EventArgs e)
        {
            // The message names the key bound to Start1gDesk, formatted by
            // Hotkey.BetterHotkeyName.
            render.DisplayText = "桌面亦歌已关闭。你可以按" + Hotkey.BetterHotkeyName(Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.Start1gDesk)) + "启动桌面亦歌";
        }

        void desk_OnYgDeskRequestExit(object sender, EventArgs e)
        {
            // An exit request from the desk window also closes this window through the normal save
            // path.
            CloseMini();
        }

        private void Start1g()
        {
            Start1g(Program.config.ClientType);
        }

        /// <summary>
        /// ClientTypes.Auto has no case here, so nothing starts immediately. In that mode the desk
        /// is opened later from commander_OnEmable and timer_Tick.
        /// </summary>
        private void Start1g(ClientTypes type)
        {
            switch (type)
            {
                case ClientTypes.DeskOnly:
                    Start1gDesk();
                    break;

                case ClientTypes.Manual:
                    render.DisplayText = "你选择了手动模式，请自行启动亦歌，也可以按" + Hotkey.BetterHotkeyName(Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.Start1gDesk)) + "启动桌面亦歌";
                    break;

                case ClientTypes.OnlineOnly:
                    // Starts the default handler for the address, normally the browser, and then
                    // reports that the client was opened there.
                    System.Diagnostics.Process.Start("http://www.1g1g.com/?version=mini");
                    render.DisplayText = "mini已经从浏览器打开了亦歌";
                    break;

                case ClientTypes.Custom:
                    // If the configured client cannot be started, the exception is swallowed and
                    // the user is told to change the setting or use the hotkey.
                    try
                    {
                        System.Diagnostics.Process.Start(Program.config.YgClient, Program.config.YgClientArg);
                    }
                    catch
                    {
                        render.DisplayText = "找不到指定的亦歌客户端程序，请从选项面板重新设置或选择一个其他的模式。按" + Hotkey.BetterHotkeyName(Program.config.GetHotKeyString(Hotkey.HotKeyFunctions.Start1gDesk)) + "启动桌面亦歌";
                    }
                    break;
            }
        }

        #endregion
















        #region 窗体事件



        /// <summary>
        /// Runs once, when the form is first shown. Setting Loading starts the timer. Statistics
        /// are created before Program.statis is used by the timer, and the commander is created
        /// before config, hotkeys and the renderer. Moving to LoadCompleted lets the next tick
        /// compute the slide toward the saved location.
        /// </summary>
        private void Mini_Shown(object sender, EventArgs e)
        {
            this.State = States.Loading;

            InitVariable();

            InitStatistics();

            InitCommander();

            InitConfig();

            InitHotKey();

            InitRender();

            State = States.LoadCompleted;

            render.DisplayText = Program.config.Welcome;

            Start1g();

        }



        private void Mini_Load(object sender, EventArgs e)
        {
            // A layered window shows nothing until UpdateLayeredWindow has been called, so the
            // welcome bitmap is pushed as soon as the form loads.
            SetBits(Properties.Resources.welcome);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            tick++;

            // With the nominal 10 ms interval, a sample is taken every 1000 ticks, which is about
            // 10 seconds.
            if (tick % 1000 == 0) Program.statis.TakeExample();

            // The wait length is 3000 / 10 = 300 ticks. If startWaitOther1g is 50, the check
            // passes at tick 351 (351 - 50 = 301 > 300), clears the wait and opens the desk if
            // there is still no connection.
            if (this.startWaitOther1g > 0 && tick - this.startWaitOther1g > 3000 / timer.Interval)
            {
                this.startWaitOther1g = -1;
                if (!Program.commander.IsConnect) Start1gDesk();
            }

            // The update check runs once, at tick 1000. The menu item calls the same method with
            // false.
            if (tick == 1000) syrira.Update.CheckUpdate(true);

            switch (state)
            {
                case States.Ready:
                    // Subtracts the step each tick. Only X is tested against the target: when X is
                    // within max(1, |step X|) of it, the window snaps fully to LastLocation, Y
                    // included, enters Normal and applies the TopMost setting.
                    this.Location = new Point(this.Location.X - moveSize.Width, this.Location.Y - moveSize.Height);
                    SetBits(Properties.Resources.welcome);

                    if (Math.Abs(this.Location.X - Program.config.LastLocation.X) <= Math.Max(1, Math.Abs(moveSize.Width)))
                    {
                        State = States.Normal;
                        this.Location = Program.config.LastLocation;
                        this.TopMost = Program.config.OnTopMost;
                        this.SetTopMost();
                    }
                    break;

                case States.LoadCompleted:
                    State = States.Ready;

                    // The offset from the saved location is measured once. For example, X = 700
                    // and LastLocation.X = 100 give tempX = 600 and a step of max(1, 600 / 12) =
                    // 50, so X goes 650, 600 and so on down to 100, where the difference is 0 and
                    // the slide ends.
                    tempX = this.Location.X - Program.config.LastLocation.X;
                    tempY = this.Location.Y - Program.config.LastLocation.Y;

                    // A zero offset gives Math.Sign 0 and a zero step, which passes the end test
                    // on the next tick. An offset of 5 gives a step of max(1, 0) = 1 px per tick.
                    moveSize = new Size(Math.Sign(tempX) * Math.Max(1, Math.Abs(tempX) / 12)
                        , Math.Sign(tempY) * Math.Max(1, Math.Abs(tempY) / 12));
                    break;

                case States.Loading:
                    // Bobs the window up and down by up to 10 px around oldPoint. The sine
                    // argument is tick / 50, so one full cycle takes about 314 ticks.
                    this.Location = new Point(oldPoint.X, oldPoint.Y + (int)(10 * Math.Sin((float)tick / 50)));
                    SetBits(Properties.Resources.welcome);
                    break;

                case States.Normal:

                    // In Normal, all drawing happens through the renderer on every tick.
                    render.Render();

                    break;
            }
        }

        /// <summary>
        /// Saves the current location and size into config before closing, so the next startup
        /// slides back to this place. A running desk window is closed with AbsoluteClose first.
        /// </summary>
        public void CloseMini()
        {
            Program.statis.Exit();
            Program.config.LastLocation = this.Location;
            Program.config.LastSize = this.Size;
            if (Program.IsYgDeskRun) Program.ygDesk.AbsoluteClose();
            this.Close();
        }

        /// <summary>
        /// Public entry to Start1gDesk, used by hotkeys and the open-area click.
        /// </summary>
        public void OpenYgDesk()
        {
            Start1gDesk();
        }

        #endregion

        #region 鼠标事件

        private void Mini_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag or resize.
            if (e.Button != MouseButtons.Left) return;

            isClickToDrag = false;

            this.mouseDown = true;

            this.oldPoint = e.Location;

            this.oldSize = this.Size;

            // A press within 4 px of either edge starts a horizontal resize, and anywhere else
            // prepares a move.
            if (e.Location.X < 4)
            {
                this.Cursor = Cursors.SizeWE;
                this.isSizeLeftAble = true;
            }
            else if (e.Location.X > this.Width - 4)
            {
                this.Cursor = Cursors.SizeWE;
                this.isSizeRightAble = true;
            }

            else
                this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The last mouse position in client coordinates, which Mini_MouseUp reads for the volume
        /// click.
        /// </summary>
        private Point currentPos = Point.Empty;

        /// <summary>
        /// The per-tick slide step, set at LoadCompleted and subtracted while in Ready.
        /// </summary>
        private Size moveSize;

        private bool mouseDown;

        private void Mini_MouseMove(object sender, MouseEventArgs e)
        {
            this.currentPos = e.Location;
            // The renderer gets the mouse position shifted up by its blankHeight, so hit tests use
            // its own coordinates.
            render.MousePosition = currentPos - new Size(0, render.blankHeight);
            if (e.Location.X < 4 || e.Location.X > this.Width - 4 || this.isSizeRightAble || this.isSizeLeftAble)
                this.Cursor = Cursors.SizeWE;
            else
                this.Cursor = Cursors.Default;

            if (this.isSizeLeftAble)
            {
                // The press point stays fixed in client coordinates, so moving the left edge needs
                // Left and Width to change in opposite directions. For example, pressing at x = 2
                // and moving to x = -8 moves Left by -10 and widens the form by 10.
                this.Left += e.X - oldPoint.X;
                this.Width += oldPoint.X - e.X;
                this.isClickToDrag = true;
            }
            else if (this.isSizeRightAble)
            {
                // The left edge does not move, so the width is the width at mouse-down plus the
                // horizontal distance from the press point.
                this.Width = this.oldSize.Width + (e.X - oldPoint.X);
                this.isClickToDrag = true;
            }

            else if (!e.Location.Equals(this.oldPoint) && this.mouseDown && !this.锁定位置ToolStripMenuItem.Checked)
            {

                // The window moves with the cursor, which brings the cursor back to oldPoint in
                // client coordinates, so each event applies only the new delta. Moving is blocked
                // while the 锁定位置 item is checked.
                this.Left += e.X - oldPoint.X;
                this.Top += e.Y - oldPoint.Y;
                this.isClickToDrag = true;

                // Tips are cleared so they do not stay at the old place while the window moves.
                render.ClearAllTips();
            }
        }

        private void Mini_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseDown = false;

            this.Cursor = Cursors.Default;
            this.isSizeLeftAble = false;
            this.isSizeRightAble = false;

            // A click action runs only if no move or resize happened since the press, and it uses
            // the area the renderer last reported.
            if (!this.isClickToDrag)
            {
                switch (render.MouseWhere)
                {
                    case MiniRender.WhereIsTheMouse.Where.OnNextArea:
                        if (Program.commander.IsConnect)
                            Program.commander.Command(Commands.next);
                        break;
                    case MiniRender.WhereIsTheMouse.Where.OnPlayArea:
                        // Unlike the other buttons, play/pause is sent without checking IsConnect.
                        Program.commander.Command(Commands.playPause);
                        break;
                    case MiniRender.WhereIsTheMouse.Where.OnStarArea:
                        if (!Program.commander.IsStaredSong && Program.commander.IsConnect)
                        {
                            Program.commander.Command(Commands.saveCurrent);
                            render.RequestStar();
                        }
                        break;
                    case MiniRender.WhereIsTheMouse.Where.OnVolumeArea:
                        if (Program.commander.IsConnect)
                        {
                            // The area's x is measured from VolumeButtonX. The first 17 px toggle
                            // mute, the next (int)(29 * Volume) px lower the volume, and anything
                            // further right raises it. For example, with VolumeButtonX 100 and a
                            // bar of 14 px, x = 110 toggles mute, x = 125 lowers and x = 135
                            // raises.
                            if (currentPos.X - render.VolumeButtonX - 17 <= 0)
                                Program.commander.Command(Commands.volumeOnOff);
                            else if (currentPos.X - render.VolumeButtonX - 17 - (int)(29 * Program.commander.Volume) <= 0)
                            {
                                Program.commander.Command(Commands.volumeDown);
                            }
                            else Program.commander.Command(Commands.volumeUp);
                        }
                        break;

                    case MiniRender.WhereIsTheMouse.Where.OnCloseArea:
                        CloseMini();
                        break;

                    case MiniRender.WhereIsTheMouse.Where.OnOpenArea:
                        OpenYgDesk();
                        break;
                }
            }
            // Always reset so the next click is not mistaken for a drag.
            isClickToDrag = false;
        }
        #endregion

        private void Mini_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged can fire before InitRender has run, so render is checked for null.
            if (render != null) render.Width = this.Width;
        }

        private void Mini_MouseLeave(object sender, EventArgs e)
        {
            render.IsControlMode = false;
            render.ClearAllTips();
        }

        private void Mini_MouseEnter(object sender, EventArgs e)
        {
            // Control mode is turned on only in Normal, so hovering during the startup animation
            // shows no controls.
            if (State == States.Normal)
                render.IsControlMode = true;
        }

        private void 静音ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.commander.Command(Commands.volumeOnOff);
        }

        private void 总在最前ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click is raised, so config receives the new
            // state.
            Program.config.OnTopMost = this.总在最前ToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Copies the form's TopMost into the menu check without writing config.
        /// </summary>
        public void SetTopMost()
        {
            this.总在最前ToolStripMenuItem.Checked = this.TopMost;
        }

        private void notifier_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the tray icon shows a hidden window. If the window is already
            // visible, it opens or brings up the desk instead. Either way this form is activated.
            if (!this.Visible) { this.Visible = true; }
            else Start1gDesk();
            this.Activate();
        }

        private void 选项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The static flag prevents a second options window from opening while one is running.
            if (!ConfigForm.IsConfigRun)
            {
                ConfigForm f = new ConfigForm();
                f.Show();
            }
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseMini();
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same single-window guard as the options item, through About's static flag.
            if (!About.IsAboutRun)
            {
                About f = new About();
                f.Show();
            }
        }

        private void 检查升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            syrira.Update.CheckUpdate(false);
        }

        #region 窗口大小

        /// <summary>
        /// The offsets from the saved location, computed once at LoadCompleted to size the slide
        /// steps.
        /// </summary>
        private int tempX;
        private int tempY;

        /// <summary>
        /// The form size at mouse-down, used as the base for right-edge resizing.
        /// </summary>
        private Size oldSize;

        #endregion




    }//End Class
}//End Namespace
