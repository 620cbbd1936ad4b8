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
			gridDzcl.ReadOnly = true;
			gridDzcl.AllowUserToAddRows = false;
			gridDzcl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			gridDzcl.MultiSelect = false;
			gridDzcl.DataSource = DZCLData.GetInstance().DZCLTable;
			DialogButtons.Layout(this, gridDzcl);
			Text = "选择调差材料";
			ClientSize = new Size(520, 300);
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
