/*
 * Defines the view contracts that other code uses to read and set form state. The two bill views
 * expose a BillData, a bill DataRow, several GridControl instances and string fields. IRcjView
 * adds a PriceState, two flags, UpdatePriceState and an Execute call that returns bool.
 */
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraGrid;

namespace Bid.Common.Ctrls.GUI
{
	public interface IZbrBillFxView
	{
		Bid.Common.Data.BillData bd { get; }
		System.Data.DataRow BillRow { get; set; }
		DevExpress.XtraGrid.GridControl gcRg { get; }
		DevExpress.XtraGrid.GridControl gcCl { get; }
		DevExpress.XtraGrid.GridControl gcJx { get; }

		bool bNeedFx { get; set; }
		string GLF { get; set; }
		string LR { get; set; }
		string SJ { get; set; }
		string Attrib { get; set; }
	}

	public interface IRcjView
	{
		string Code { get; set; }
		string sName { get; set; }
		string SpecName { get; set; }
		string Units { get; set; }
		string Price { get; set; }
		string Amount { get; set; }
		string Attrib { get; set; }

		PriceState ps { get; set; }
		bool bDZCL { get; set; }
		bool bFixedPrice { get; set; }

		GridControl gc { get;}

		void UpdatePriceState();

		bool Execute();
	}

	/// <summary>
	/// Covers every member of IZbrBillFxView and adds an editing row, two more grids and write-only
	/// members. It does not inherit that interface, so a class must implement each one separately,
	/// and here Attrib is get-only.
	/// </summary>
	public interface IBillFxView
	{
		Bid.Common.Data.BillData bd { get; }
		System.Data.DataRow BillRow { get; set; }
		DataRow BillRowEditing { get; set; }
		DevExpress.XtraGrid.GridControl gcRg { get; }
		DevExpress.XtraGrid.GridControl gcCl { get; }
		DevExpress.XtraGrid.GridControl gcJx { get; }
		DevExpress.XtraGrid.GridControl gcDe { get; }
		DevExpress.XtraGrid.GridControl gcSb { get; }
		bool bNeedFx { get; set; }
		string GLF { get; set; }
		string LR { get; set; }
		string SJ { get; set; }
		string Attrib { get; }
		bool ModiRgf { get; }
		string Sgff { get; set; }
		/// <summary>
		/// Sum and Price have no getter, so callers can set these values through this interface but
		/// cannot read them back.
		/// </summary>
		string Sum {set;}
		string Price {set;}
		double TotalPrice { get; }
	}
}
