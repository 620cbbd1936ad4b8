/*
 * Borderless WinForms dialog that reports an opening operation through the IProgressView
 * callbacks. Started stores the running task. ProgressChanged pushes the percentage into the
 * custom bar and the header label, and can replace the wrapped text. Completed chooses a message
 * for cancellation, error or success, and every one of its branches closes the form. With no
 * system border, the frame is painted by hand in the Paint handler. A left mouse-down on the title
 * panel is passed to the window through native calls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Bid.Component.Properties;
using Bid.Component.util;

namespace Bid.Component.Progress
{
    public class ProgressDialog : Form, Bid.Component.Progress.IProgressView
    {
        #region IProgressView 成员

        /// <summary>
        /// Stored flag that the constructor sets to true; it is only read and written through this
        /// property.
        /// </summary>
        public bool EnforcedCancelled
        {
            get { return this.m_EnforcedCancelled; }
            set { this.m_EnforcedCancelled = value; }
        }

        #endregion

        public ProgressDialog()
        {
            this.m_EnforcedCancelled = true;
            this.InitializeComponent();
            //在这里设置使之发生作用的位
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // This must come after InitializeComponent, because that call creates pnlTitle;
            // subscribing earlier would dereference null.
            this.pnlTitle.MouseDown += new MouseEventHandler(Form_MouseDown);
        }

        #region IProgressView 成员

        public void Started(Bid.Component.Progress.BackgroundTask task, Bid.Component.Progress.AsyncTaskArgs args)
        {
            // Keeps the task reference for the dialog's lifetime. The args parameter is not read.
            this.m_Task = task;
        }

        public void ProgressChanged(int percent, object data)
        {
            // UserProcessBar.Value clamps to 0..100, so out-of-range percentages are clipped
            // rather than rejected.
            this.userProcessBar1.Value = percent;
            // A null data leaves the previous wrapped text in place instead of clearing it.
            if (data != null)
                this.wrapLabel1.Text = data.ToString();
            this.lblMsg.Text = string.Format("正在打开,已经完成{0}%。(若数据多，20%后速度会变快) ", percent);
        }

        public void Completed(bool cancelled, object result, Exception error)
        {
            // Cancellation is checked first, so a cancelled run that also reports an error shows
            // only the warning about cancellation.
            if (cancelled)
            {
                this.lblMsg.Text = "用户取消了文件打开，文件将只读打开！";
                MessageBox.Show(this.lblMsg.Text, "提示消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }
            // The exception's Message is put into the error box, while the header shows a generic
            // failure text.
            if (error != null)
            {
                this.lblMsg.Text = "程序异常，打开文件失败！";
                MessageBox.Show(string.Format("程序异常，打开文件失败！详细信息：{0}", error.Message), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            // Success shows no message box; the label is set and the form closes straight away.
            this.lblMsg.Text = "文件打开成功，稍后将自动关闭窗口。";
            this.Close();
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, which owns wrapLabel1 because it was built with
        /// this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 界面

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        public System.Windows.Forms.Panel pnlTitle;
        private Panel panel2;
        private WrapLabel wrapLabel1;
        private UserProcessBar userProcessBar1;
        public System.Windows.Forms.Label lblMsg;

        /// <summary>
        /// Designer layout. The form's Padding of 3 keeps the docked title and body panels inside
        /// the three-pixel frame drawn by ProgressDialog_Paint.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
            this.panel2 = new System.Windows.Forms.Panel();
            this.userProcessBar1 = new Bid.Component.Progress.UserProcessBar();
            this.wrapLabel1 = new Bid.Component.Progress.WrapLabel(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.userProcessBar1);
            this.panel2.Controls.Add(this.wrapLabel1);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(456, 101);
            this.panel2.TabIndex = 51;
            // 
            // userProcessBar1
            // 
            this.userProcessBar1.BackColor = System.Drawing.Color.Transparent;
            this.userProcessBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userProcessBar1.BackgroundImage")));
            this.userProcessBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.userProcessBar1.Location = new System.Drawing.Point(46, 65);
            this.userProcessBar1.Name = "userProcessBar1";
            this.userProcessBar1.Size = new System.Drawing.Size(363, 21);
            this.userProcessBar1.TabIndex = 6;
            this.userProcessBar1.Value = 0;
            // 
            // wrapLabel1
            // 
            this.wrapLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wrapLabel1.LineDistance = 5;
            this.wrapLabel1.Location = new System.Drawing.Point(88, 16);
            this.wrapLabel1.Name = "wrapLabel1";
            this.wrapLabel1.Size = new System.Drawing.Size(317, 35);
            this.wrapLabel1.TabIndex = 5;
            this.wrapLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Bid.Component.Properties.Resources.ImageSlot5();
            this.pictureBox1.Location = new System.Drawing.Point(46, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = global::Bid.Component.Properties.Resources.ImageSlot7();
            this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitle.Controls.Add(this.lblMsg);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(3, 3);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(456, 22);
            this.pnlTitle.TabIndex = 41;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Location = new System.Drawing.Point(4, 5);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(95, 12);
            this.lblMsg.TabIndex = 22;
            this.lblMsg.Text = "正在打开文件，请稍等";
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 129);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正在打开,已经完成{0}%。(若数据多，20%后速度会变快) ";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ProgressDialog_Paint);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Task handed in by Started.
        /// </summary>
        private BackgroundTask m_Task;

        #region 变量控制
        /// <summary>
        /// Set to true by the constructor.
        /// </summary>
        private bool m_EnforcedCancelled;        
        #endregion

        #region 显示控制
        /// <summary> 绘制边框。
        /// </summary>
        private void ProgressDialog_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The first four lines trace the outermost pixel ring, from 0 to Width-1 and Height-1,
            // in the first color.
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x0b, 0x63, 0x9c), 1), new System.Drawing.Point(0, 0), new System.Drawing.Point(0, this.ClientSize.Height - 1));
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x0b, 0x63, 0x9c), 1), new System.Drawing.Point(0, 0), new System.Drawing.Point(this.ClientSize.Width - 1, 0));
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x0b, 0x63, 0x9c), 1), new System.Drawing.Point(0, this.ClientSize.Height - 1), new System.Drawing.Point(this.ClientSize.Width - 1, this.ClientSize.Height - 1));
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x0b, 0x63, 0x9c), 1), new System.Drawing.Point(this.ClientSize.Width - 1, 0), new System.Drawing.Point(this.ClientSize.Width - 1, this.ClientSize.Height - 1));
            // The second ring is inset by one pixel (1 to Width-2) and uses a different color.
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x11, 0xa1, 0xd8), 1), new System.Drawing.Point(1, 1), new System.Drawing.Point(1, this.ClientSize.Height - 2));
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x11, 0xa1, 0xd8), 1), new System.Drawing.Point(1, 1), new System.Drawing.Point(this.ClientSize.Width - 2, 1));
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x11, 0xa1, 0xd8), 1), new System.Drawing.Point(1, this.ClientSize.Height - 2), new System.Drawing.Point(this.ClientSize.Width - 2, this.ClientSize.Height - 2));
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x11, 0xa1, 0xd8), 1), new System.Drawing.Point(this.ClientSize.Width - 2, 1), new System.Drawing.Point(this.ClientSize.Width - 2, this.ClientSize.Height - 2));
            // The third ring is inset by two pixels and repeats the first color, so the frame is
            // three pixels wide and matches the form's Padding.
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x0b, 0x63, 0x9c), 1), new System.Drawing.Point(2, 2), new System.Drawing.Point(2, this.ClientSize.Height - 3));
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x0b, 0x63, 0x9c), 1), new System.Drawing.Point(2, 2), new System.Drawing.Point(this.ClientSize.Width - 3, 2));
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x0b, 0x63, 0x9c), 1), new System.Drawing.Point(2, this.ClientSize.Height - 3), new System.Drawing.Point(this.ClientSize.Width - 3, this.ClientSize.Height - 3));
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(0x0b, 0x63, 0x9c), 1), new System.Drawing.Point(this.ClientSize.Width - 3, 2), new System.Drawing.Point(this.ClientSize.Width - 3, this.ClientSize.Height - 3));
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click acts; double clicks and other buttons are ignored.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Releases mouse capture first, then sends a message to this form's own window
                // handle.
                SysHelp.ReleaseCapture();
                SysHelp.SendMessage(this.Handle, 0x0112, 0xF000 + 18, 0);
            }
        }
        #endregion
    }
}
