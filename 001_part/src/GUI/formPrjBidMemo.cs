/*
 * Shows memo text in a multi-line editor that fills the dialog's main panel. Callers pass the text
 * into a constructor and read the edited text back through PrjBidMemo.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Bid.Bidder.GUI
{
    public class formPrjBidMemo : frmDialogBase
    {
        private System.ComponentModel.IContainer components;
        private MemoEdit memoEditPrjBidMemo;

        public formPrjBidMemo(string prjBidMemo)
        {
            InitializeComponent();
            memoEditPrjBidMemo.Text = prjBidMemo;
        }

        /// <summary>
        /// The title is assigned after InitializeComponent, which sets the form's Text to an empty
        /// string. Setting it earlier would leave the title blank.
        /// </summary>
        public formPrjBidMemo(string title, string memo)
        {
            InitializeComponent();
            this.Text = title;
            this.memoEditPrjBidMemo.Text = memo;
        }

        /// <summary>
        /// Returns the editor's current text, including any user edits, rather than the value
        /// passed to the constructor.
        /// </summary>
        public string PrjBidMemo
        {
            get { return memoEditPrjBidMemo.Text; }
        }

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
            this.memoEditPrjBidMemo = new MemoEdit();
            this.pnlButtom.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditPrjBidMemo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new Size(565, 72);
            // 
            // pnlButtom
            // 
            this.pnlButtom.Location = new Point(0, 320);
            this.pnlButtom.Size = new Size(565, 44);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.btnCancel.Location = new Point(476, 9);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.btnOK.Location = new Point(395, 9);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.memoEditPrjBidMemo);
            this.pnlMain.Size = new Size(565, 248);
            // 
            // memoEditPrjBidMemo
            // 
            this.memoEditPrjBidMemo.Dock = DockStyle.Fill;
            this.memoEditPrjBidMemo.Location = new Point(0, 0);
            this.memoEditPrjBidMemo.Name = "";
            this.memoEditPrjBidMemo.Size = new Size(565, 248);
            this.memoEditPrjBidMemo.TabIndex = 0;
            // 
            // formPrjBidMemo
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(565, 364);
            this.Name = "";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.pnlButtom.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditPrjBidMemo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
