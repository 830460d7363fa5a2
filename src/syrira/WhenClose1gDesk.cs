/*
 * Asks how closing the desktop player should be handled. Each button stores its answer in Result
 * and closes the dialog. The caller reads Result and IsRemenbered once the form has closed.
 */
using System;
using System.Windows.Forms;

namespace syrira
{
    /// <summary>
    /// 关闭桌面亦歌时询问：隐藏、关闭桌面亦歌或退出程序
    /// </summary>
    public class WhenClose1gDesk : Form
    {
        /// <summary>
        /// The values are the ones ConfigForm stores as YegDeskCloseType; None means ask.
        /// </summary>
        public enum Results { Hide = 0, Close = 1, Exit = 2, None = 10 }

        /// <summary>
        /// Closing the window without pressing a button leaves Result as Hide.
        /// </summary>
        private Results result = Results.Hide;

        public Results Result
        {
            get { return result; }
        }

        public bool IsRemenbered
        {
            // True when the remember-my-choice box is ticked.
            get { return this.checkBox1.Checked; }
        }

        public WhenClose1gDesk()
        {
            InitializeComponent();
        }

        private void Answer(Results answer)
        {
            // Result is set before Close, so it is already valid once the form has closed.
            this.result = answer;
            this.Close();
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            Answer(Results.Hide);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Answer(Results.Close);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Answer(Results.Exit);
        }

        private Label label1;
        private Button btnHide;
        private Button btnClose;
        private Button btnExit;
        private CheckBox checkBox1;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnHide = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(276, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "关闭桌面亦歌时你希望：";
            // 
            // btnHide
            // 
            this.btnHide.Location = new System.Drawing.Point(12, 36);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(84, 28);
            this.btnHide.TabIndex = 1;
            this.btnHide.Text = "隐藏";
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(104, 36);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭桌面亦歌";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(212, 36);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(76, 28);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "退出程序";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(12, 72);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(276, 20);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "记住我的选择";
            // 
            // WhenClose1gDesk
            // 
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.checkBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WhenClose1gDesk";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "关闭桌面亦歌";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
