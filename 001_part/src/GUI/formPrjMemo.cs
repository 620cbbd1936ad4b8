/*
 * Displays a project memo string in a read-only memo box docked to fill the inherited main panel,
 * and resizes the base dialog's panels and moves its OK and Cancel buttons to fit.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bid.Bidder.GUI
{
    /// <summary>
    /// 招标信息公示窗体
    /// </summary>
    public class formPrjMemo : frmDialogBase
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.MemoEdit memoPrjMemo;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="prjMemo">信息公示备注信息</param>
        public formPrjMemo(string prjMemo)
        {
            // Must run before the text is set, because it creates memoPrjMemo.
            InitializeComponent();
            //设置招标信息公示备注信息
            memoPrjMemo.Text = prjMemo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.memoPrjMemo = new DevExpress.XtraEditors.MemoEdit();
            this.pnlButtom.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoPrjMemo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(565, 72);
            // 
            // pnlButtom
            // 
            this.pnlButtom.Location = new System.Drawing.Point(0, 320);
            this.pnlButtom.Size = new System.Drawing.Size(565, 44);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(476, 9);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(395, 9);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.memoPrjMemo);
            this.pnlMain.Size = new System.Drawing.Size(565, 248);
            // 
            // memoPrjMemo
            // 
            this.memoPrjMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoPrjMemo.EditValue = "";
            this.memoPrjMemo.Location = new System.Drawing.Point(0, 0);
            this.memoPrjMemo.Name = "memoPrjMemo";
            this.memoPrjMemo.Properties.ReadOnly = true;
            this.memoPrjMemo.Size = new System.Drawing.Size(565, 248);
            this.memoPrjMemo.TabIndex = 0;
            // 
            // formPrjMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 364);
            this.Name = "formPrjMemo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "formPrjMemo";
            this.pnlButtom.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoPrjMemo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
