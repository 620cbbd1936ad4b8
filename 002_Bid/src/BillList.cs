using System.ComponentModel;
using System.Data;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// 清单库中查出的清单：清单、清单特征、清单组价类别
	/// </summary>
	[DesignerCategory("Code")]
	public class BillList : DataSet
	{
		public BillList()
		{
			DataTable bill = Tables.Add("Bill");
			bill.Columns.Add("BillCode", typeof(string));
			bill.Columns.Add("BillName", typeof(string));
			bill.Columns.Add("BillUnit", typeof(string));
			bill.Columns.Add("CatalogCode", typeof(string));

			DataTable character = Tables.Add("BillCharacter");
			character.Columns.Add("BillCode", typeof(string));
			character.Columns.Add("CharacterCode", typeof(string));
			character.Columns.Add("CharacterName", typeof(string));
			character.Columns.Add("CharacterValue", typeof(string));
			character.Columns.Add("bAutoCheck", typeof(bool)).DefaultValue = false;

			DataTable feeRate = Tables.Add("BillFeeRate");
			feeRate.Columns.Add("BillCode", typeof(string));
			feeRate.Columns.Add("ResLibCode", typeof(string));
			feeRate.Columns.Add("ResLibName", typeof(string));
			feeRate.Columns.Add("ResLibSpecName", typeof(string));
			feeRate.Columns.Add("bAutoCheck", typeof(bool)).DefaultValue = false;

			//清单-特征、清单-组价类别
			Relations.Add("Bill2Cost", bill.Columns["BillCode"], character.Columns["BillCode"], false);
			Relations.Add("Bill2Bill", bill.Columns["BillCode"], feeRate.Columns["BillCode"], false);
		}
	}
}
