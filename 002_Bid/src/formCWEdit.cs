using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bid.Common.Ctrls.cw;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// 编辑某名称下的常用值：每行一个值
	/// </summary>
	public class formCWEdit : Form
	{
		private TextBox txtValues;

		public formCWEdit()
		{
			txtValues = new TextBox();
			txtValues.Multiline = true;
			txtValues.AcceptsReturn = true;
			txtValues.ScrollBars = ScrollBars.Vertical;
			DialogButtons.Layout(this, txtValues);
			ClientSize = new Size(320, 260);
		}

		public static bool EditCW(cwData data, string name)
		{
			using (formCWEdit f = new formCWEdit())
			{
				f.Text = "常用值：" + name;
				f.txtValues.Lines = data.GetValues(name);
				if (f.ShowDialog() != DialogResult.OK)
					return false;
				foreach (DataRow r in data.CWTable.Select("Name = '" + name.Replace("'", "''") + "'"))
					r.Delete();
				foreach (string line in f.txtValues.Lines)
					if (line.Trim() != "")
						data.CWTable.Rows.Add(name, line.Trim());
				data.CWTable.AcceptChanges();
				data.SaveData();
				return true;
			}
		}
	}
}
