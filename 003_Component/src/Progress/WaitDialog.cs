/*
 * Shows a borderless waiting dialog that acts as a progress view. Started keeps the task, and
 * ProgressChanged replaces the message with any extra data. Completed either reports a
 * cancellation or an error in a message box and closes, or stops the wait picture and shows the OK
 * button so the user can close the dialog. The frame is drawn by the form itself: the title panel
 * passes a left press on to the system through SysHelp, and the Paint handler draws a border
 * inside the 3-pixel padding.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Bid.Component.util;
using Bid.Component.Properties;

namespace Bid.Component.Progress
{
    /// <summary>
    /// 处理进度提示器
    /// </summary>
    public class WaitDialog : Form, IProgressView
    {
        #region 字段
        private BackgroundTask task;
        private bool enforcedCancelled;
        public bool EnforcedCancelled
        {
            get { return enforcedCancelled; }
            set { enforcedCancelled = value; }
        }
        #pragma warning disable
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbxWait;
        private System.Windows.Forms.Panel pnlMain;
        private WrapLabel lblMessage;
        private ImageButton btnOK;
        #pragma warning restore
        #endregion 字段

        /// <summary>
        /// 任务处理进度显示器
        /// </summary>
        public WaitDialog()
        {
            this.enforcedCancelled = true;
            // InitializeComponent must run before the style calls and the MouseDown hookup,
            // because pnlTitle and the other controls are only created there.
            this.InitializeComponent();            
            // User painting, painting only in WM_PAINT and optimized double buffering together let
            // the Paint handler draw the border without flicker. UpdateStyles applies the new
            // flags to the existing window.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            this.pnlTitle.MouseDown += (o, e) =>
            {
                // Only a single left-button press acts; double clicks and other buttons are
                // ignored. Mouse capture is released first, and then the message with these
                // constants is sent to the form's own handle.
                if (e.Button == MouseButtons.Left && e.Clicks == 1)
                {
                    SysHelp.ReleaseCapture();
                    SysHelp.SendMessage(Handle, 0x0112, 0xF012, 0);
                }
            };            
        }

        #region 构造函数
        /// <summary>
        /// 任务处理进度显示器
        /// </summary>
        /// <param name="message">任务描述</param>
        public WaitDialog(string message)
            : this()
        {
            // Chaining to the parameterless constructor ensures lblMessage exists before its text
            // is set.
            this.lblMessage.Text = message;
        }

        /// <summary>
        /// 任务处理进度显示器
        /// </summary>
        /// <param name="message">任务描述</param>
        /// <param name="isTopMost">窗口是否应显示在所有窗口之上</param>
        public WaitDialog(string message, bool isTopMost)
            : this(message)
        {
            this.TopMost = isTopMost;
        }
        #endregion

        #region IProgressView 成员
        /// <summary>
        /// 任务开始处理
        /// </summary>
        /// <param name="task">任务</param>
        /// <param name="args">任务参数</param>
        public void Started(BackgroundTask task, AsyncTaskArgs args)
        {
            this.task = task;
        }

        /// <summary>
        /// 任务处理进度改变
        /// </summary>
        /// <param name="percent">处理进度百分比</param>
        /// <param name="data">额外信息</param>
        public void ProgressChanged(int percent, object data)
        {
            // The percent is ignored. Only non-null data changes the label, through its ToString,
            // so a null keeps the previous message.
            if (data != null)
                lblMessage.Text = data.ToString();
        }

        /// <summary>
        /// 任务处理完成
        /// </summary>
        /// <param name="cancelled">是否取消操作</param>
        /// <param name="result">获取异步任务返回值</param>
        /// <param name="error">获取可能异步任务发生的错误</param>
        public void Completed(bool cancelled, object result, Exception error)
        {
            // Cancellation is checked before the error, so a cancelled task that also carries an
            // error shows only the cancel warning. Both failure paths close the dialog after the
            // modal message box returns.
            if (cancelled)
            {
                //用户取消了操作
                MessageBox.Show(Resources.cancelMessage, Resources.cancelTitle, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                this.Close();
            }
            else if (error != null)
            {
                //系统异常
                MessageBox.Show(string.Format(Resources.systemErrorMessage, error.Message),
                    Resources.systemErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.Close();
                
            }
            else
            {
                // On success the dialog stays open: the wait picture is disabled and the hidden OK
                // button appears. That button is also the AcceptButton, so either Enter or a click
                // closes the form.
                this.pbxWait.Enabled = false;
                this.btnOK.Visible = true;
            }
        }

        #endregion

        #region 投影

        private void WaitDialog_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Three nested one-pixel outlines, inset by 0, 1 and 2 pixels and coloured dark, light
            // and dark, fill the 3-pixel padding. With the designed 460 by 176 client size, the
            // outer lines lie at x 0 and 459 and at y 0 and 175.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(11, 99, 156), 1f), new Point(0, 0), new Point(0, ClientSize.Height - 1));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(11, 99, 156), 1f), new Point(0, 0), new Point(ClientSize.Width - 1, 0));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(11, 99, 156), 1f), new Point(0, ClientSize.Height - 1), new Point(ClientSize.Width - 1, ClientSize.Height - 1));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(11, 99, 156), 1f), new Point(ClientSize.Width - 1, 0), new Point(ClientSize.Width - 1, ClientSize.Height - 1));

            e.Graphics.DrawLine(new Pen(Color.FromArgb(17, 161, 216), 1f), new Point(1, 1), new Point(1, ClientSize.Height - 2));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(17, 161, 216), 1f), new Point(1, 1), new Point(ClientSize.Width - 2, 1));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(17, 161, 216), 1f), new Point(1, ClientSize.Height - 2), new Point(ClientSize.Width - 2, ClientSize.Height - 2));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(17, 161, 216), 1f), new Point(ClientSize.Width - 2, 1), new Point(ClientSize.Width - 2, ClientSize.Height - 2));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(11, 99, 156), 1f), new Point(2, 2), new Point(2, ClientSize.Height - 3));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(11, 99, 156), 1f), new Point(2, 2), new Point(ClientSize.Width - 3, 2));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(11, 99, 156), 1f), new Point(2, ClientSize.Height - 3), new Point(ClientSize.Width - 3, ClientSize.Height - 3));
            e.Graphics.DrawLine(new Pen(Color.FromArgb(11, 99, 156), 1f), new Point(ClientSize.Width - 3, 2), new Point(ClientSize.Width - 3, ClientSize.Height - 3));
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out a 22-pixel title panel docked at the top and a white main panel filling the
        /// rest. The OK button is created hidden until Completed shows it, and the form has no
        /// border, control box or taskbar entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitDialog));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pbxWait = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnOK = new Bid.Component.ImageButton();
            this.lblMessage = new Bid.Component.Progress.WrapLabel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbxWait)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = ((System.Drawing.Image)(global::Bid.Component.Properties.Resources.ImageSlot6()));
            this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(3, 3);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(454, 22);
            this.pnlTitle.TabIndex = 41;
            // 
            // pbxWait
            // 
            this.pbxWait.Image = ((System.Drawing.Image)(global::Bid.Component.Properties.Resources.ImageSlot5()));
            this.pbxWait.Location = new System.Drawing.Point(37, 18);
            this.pbxWait.Name = "pbxWait";
            this.pbxWait.Size = new System.Drawing.Size(80, 80);
            this.pbxWait.TabIndex = 2;
            this.pbxWait.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.btnOK);
            this.pnlMain.Controls.Add(this.lblMessage);
            this.pnlMain.Controls.Add(this.pbxWait);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(3, 25);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(454, 148);
            this.pnlMain.TabIndex = 51;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(362, 117);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.LineDistance = 5;
            this.lblMessage.Location = new System.Drawing.Point(154, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(257, 98);
            this.lblMessage.TabIndex = 8;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WaitDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 176);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitDialog";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "处理进度提示";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WaitDialog_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pbxWait)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
