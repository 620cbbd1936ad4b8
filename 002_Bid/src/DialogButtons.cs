using System.Windows.Forms;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// 简单对话框：内容占满窗体，底部右侧“确定”“取消”
	/// </summary>
	internal static class DialogButtons
	{
		internal static void Layout(Form form, Control body)
		{
			body.Dock = DockStyle.Fill;
			Button btnOK = new Button();
			btnOK.Text = "确定";
			btnOK.DialogResult = DialogResult.OK;
			Button btnCancel = new Button();
			btnCancel.Text = "取消";
			btnCancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 32;
			buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
			form.Controls.Add(body);
			form.Controls.Add(buttons);
			form.AcceptButton = btnOK;
			form.CancelButton = btnCancel;
			form.StartPosition = FormStartPosition.CenterParent;
		}
	}
}
