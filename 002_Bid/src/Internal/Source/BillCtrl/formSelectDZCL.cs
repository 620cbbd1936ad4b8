using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bid.Common.DZCL;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// 从调差材料表(约束清单工料机.xml)中选择一条材料
	/// </summary>
	public class formSelectDZCL : Form
	{
		private DataGridView gridDzcl;

		public formSelectDZCL()
		{
			gridDzcl = new DataGridView();
			gridDzcl.Dock = DockStyle.Fill;
			gridDzcl.ReadOnly = true;
			gridDzcl.AllowUserToAddRows = false;
			gridDzcl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			gridDzcl.MultiSelect = false;
			gridDzcl.DataSource = DZCLData.GetInstance().DZCLTable;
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
			Controls.Add(gridDzcl);
			Controls.Add(buttons);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = "选择调差材料";
			ClientSize = new Size(520, 300);
			StartPosition = FormStartPosition.CenterParent;
		}

		public static bool SelectDZCL(ref RCJInfoParam rp)
		{
			using (formSelectDZCL f = new formSelectDZCL())
			{
				if (f.ShowDialog() != DialogResult.OK || f.gridDzcl.CurrentRow == null)
					return false;
				DataRow r = ((DataRowView)f.gridDzcl.CurrentRow.DataBoundItem).Row;
				rp.code = r[DZCLData.Code_FIELD].ToString();
				rp.sName = r[DZCLData.Name_FIELD].ToString();
				rp.specname = r[DZCLData.SpecName_FIELD].ToString();
				rp.units = r[DZCLData.Units_FIELD].ToString();
				rp.attrib = r[DZCLData.Attrib_FIELD].ToString();
				rp.price = (double)r[DZCLData.Price_FIELD];
				rp.bFixedPrice = (bool)r[DZCLData.bFixedPrice_FIELD];
				return true;
			}
		}
	}
}
