/*
 * Shows the program name and running version in a fixed dialog. A static flag records whether a
 * window is open, so callers can check IsAboutRun before showing another.
 */
using System;
using System.Windows.Forms;

namespace syrira
{
    /// <summary>
    /// 关于窗口
    /// </summary>
    public class About : Form
    {
        /// <summary>
        /// Set on Load and cleared on FormClosed, so only one window is open at a time.
        /// </summary>
        private static bool isAboutRun = false;

        public static bool IsAboutRun
        {
            get { return About.isAboutRun; }
        }

        public About()
        {
            InitializeComponent();
            // The version text comes from the application's product version.
            this.lblVersion.Text = "版本 " + Application.ProductVersion;
        }

        private void About_Load(object sender, EventArgs e)
        {
            About.isAboutRun = true;
        }

        private void About_Shown(object sender, EventArgs e)
        {
            // Runs on every showing, after Load.
            Program.statis.About();
        }

        private void About_FormClosed(object sender, FormClosedEventArgs e)
        {
            About.isAboutRun = false;
        }

        private Label lblName;
        private Label lblVersion;

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new System.Drawing.Point(12, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(236, 30);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "亦歌mini";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 52);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(236, 20);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // About
            // 
            this.ClientSize = new System.Drawing.Size(260, 90);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于 - [亦歌mini]";
            this.Load += new System.EventHandler(this.About_Load);
            this.Shown += new System.EventHandler(this.About_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.About_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
