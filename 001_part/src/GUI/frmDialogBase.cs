using System.Drawing;
using System.Windows.Forms;

namespace Bid.Bidder.GUI
{
    /// <summary>
    /// 对话框基类：上部提示区、中部内容区、底部确定/取消按钮
    /// </summary>
    public class frmDialogBase : Form
    {
        protected Panel pnlTop;
        protected Panel pnlMain;
        protected Panel pnlButtom;
        protected Button btnOK;
        protected Button btnCancel;

        public frmDialogBase()
        {
            this.pnlTop = new Panel();
            this.pnlMain = new Panel();
            this.pnlButtom = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();

            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Size = new Size(565, 72);

            this.btnOK.Text = "确定";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Size = new Size(75, 25);

            this.pnlButtom.Controls.Add(this.btnOK);
            this.pnlButtom.Controls.Add(this.btnCancel);
            this.pnlButtom.Dock = DockStyle.Bottom;
            this.pnlButtom.Size = new Size(565, 44);

            this.pnlMain.Dock = DockStyle.Fill;

            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.pnlTop);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
