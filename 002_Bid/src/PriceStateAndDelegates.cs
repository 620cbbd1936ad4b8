using System.Collections;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// 价格类型。
	/// </summary>
	public enum PriceState
	{
		/// <summary>
		/// 固定, 不提示
		/// </summary>
		ps_Fixed,
		/// <summary>
		/// 固定, 提示请他人按市场价格重新分析
		/// </summary>
		ps_NotFixed,
		/// <summary>
		/// 不固定, 提示按市场价格分析
		/// </summary>
		ps_Needed
	}

    public delegate void CheckStep(string info);
    public delegate void DictionaryEventHandler(object sender, DictionaryEventArgs e);
    public delegate void EnableCellEventHandler(object sender, DataGridEnableEventArgs e);
    public delegate void FormatCellEventHandler(object sender, DataGridFormatCellEventArgs e);

}
