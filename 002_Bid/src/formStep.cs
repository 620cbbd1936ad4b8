/*
 * Shows a small borderless, topmost progress window and implements IStepCtrl by passing its
 * message label and progress bar to a DefaultStepCtrl. Callers start with BeginStep, which shows
 * the form, call UpdateStep as needed, and finish with EndStep, which hides it. Each call forces
 * an immediate repaint of the heading label and picture, and a timer also repaints the picture on
 * each tick.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Bid.Common;


namespace Bid.Common.Ctrls{
    public class formStep : Form, IStepCtrl{
        private ProgressBar progressPart;
        private Label tlblMsg;
        private System.ComponentModel.IContainer components;
        private Panel panMessage;
        private PictureBox pictureBoxBackground;
        private Timer timerReDraw;
        private Label labelStep00;
        private DefaultStepCtrl m_DefaultStepCtrl;

        public formStep(){
            //
            // Windows Form 設計工具支援必須的
            //
            InitializeComponent();

            // Created after InitializeComponent so the label and progress bar it receives already
            // exist rather than being null.
            m_DefaultStepCtrl = new DefaultStepCtrl(null, this.tlblMsg, this.progressPart);
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose( bool disposing ){
            if(disposing && (components != null)){
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Windows Form 設計工具產生的程式碼
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( formStep ) );
            this.progressPart = new System.Windows.Forms.ProgressBar();
            this.tlblMsg = new System.Windows.Forms.Label();
            this.panMessage = new System.Windows.Forms.Panel();
            this.pictureBoxBackground = new System.Windows.Forms.PictureBox();
            this.timerReDraw = new System.Windows.Forms.Timer( this.components );
            this.labelStep00 = new System.Windows.Forms.Label();
            this.panMessage.SuspendLayout();
            this.SuspendLayout();

            this.progressPart.Location = new System.Drawing.Point( 16, 88 );
            this.progressPart.Name = "progressPart";
            this.progressPart.Size = new System.Drawing.Size( 320, 13 );
            this.progressPart.TabIndex = 1;
            this.tlblMsg.AutoSize = true;
            this.tlblMsg.Location = new System.Drawing.Point( 96, 64 );
            this.tlblMsg.Name = "tlblMsg";
            this.tlblMsg.Size = new System.Drawing.Size( 42, 14 );
            this.tlblMsg.TabIndex = 0;
            this.tlblMsg.Text = "test..();";

            this.panMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panMessage.Controls.AddRange( new Control[] { this.labelStep00, this.pictureBoxBackground, this.progressPart, this.tlblMsg } );
            this.panMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMessage.Name = "panMessage";
            this.panMessage.Size = new System.Drawing.Size( 368, 120 );
            this.panMessage.TabIndex = 2;

            this.pictureBoxBackground.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBoxBackground.Image" ) ) );
            this.pictureBoxBackground.Location = new System.Drawing.Point( 16, 8 );
            this.pictureBoxBackground.Name = "pictureBoxBackground";
            this.pictureBoxBackground.Size = new System.Drawing.Size( 72, 67 );
            this.pictureBoxBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBackground.TabIndex = 2;
            this.pictureBoxBackground.TabStop = false;

            this.timerReDraw.Enabled = true;
            this.timerReDraw.Tick += new System.EventHandler( pictureBoxBackground_Update );

            this.labelStep00.Font = new System.Drawing.Font( "新細明體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 134 ) ) );
            this.labelStep00.Location = new System.Drawing.Point( 92, 29 );
            this.labelStep00.Name = "labelStep00";
            this.labelStep00.TabIndex = 3;
            this.labelStep00.Text = "作業進度：";
            this.AutoScaleBaseSize = new System.Drawing.Size( 6, 14 );
            this.ClientSize = new System.Drawing.Size( 368, 120 );
            this.Controls.AddRange( new System.Windows.Forms.Control[] { this.panMessage } );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formStep";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "進度報告";
            this.TopMost = true;

            this.panMessage.ResumeLayout( false );
            this.ResumeLayout( false );
        }
        #endregion

        #region IStepCtrl 成員
        public virtual void BeginStep(string msg, int stepCount){
            // Show runs before the delegate so the window is visible when the first message is
            // drawn.
            this.Show();
            this.BringToFront();
            this.labelStep00.Update();
            m_DefaultStepCtrl.BeginStep(msg, stepCount);
            this.pictureBoxBackground.Update();
        }

        public virtual void UpdateStep(string Msg){
            this.labelStep00.Update();
            m_DefaultStepCtrl.UpdateStep(Msg);
            this.pictureBoxBackground.Update();
        }

        public virtual void UpdateStep(string Msg, int Count){
            this.labelStep00.Update();
            m_DefaultStepCtrl.UpdateStep(Msg, Count);
            this.pictureBoxBackground.Update();
        }

        public virtual void EndStep(){
            this.pictureBoxBackground.Update();
            m_DefaultStepCtrl.EndStep();
            // Hide, not Close, keeps the form alive so a later BeginStep can show it again.
            this.Hide();
        }
        #endregion

        private void pictureBoxBackground_Update(object sender, EventArgs e){
            pictureBoxBackground.Update();
        }
    }
}
