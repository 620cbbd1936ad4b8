using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Bid.Common.Ctrls.Print
{
	/// <summary>
	/// 类型。
	/// </summary>
	public enum PrintType
	{
		/// <summary>
		/// 样表。
		/// </summary>
		pt_ZB,
		/// <summary>
		/// 投表。
		/// </summary>
		pt_TB
	}

	/// <summary>
	/// 选取类型。
	/// </summary>
	public enum SelectKind
	{
		/// <summary>
		/// 工程。
		/// </summary>
		skPrj,
		/// <summary>
		/// 定额项目。
		/// </summary>
		skDtxm,
		/// <summary>
		/// 标单。
		/// </summary>
		skBill
	}
}
