using System;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// 表格单元格是否可编辑
	/// </summary>
	public class DataGridEnableEventArgs : EventArgs
	{
		/// <summary>行</summary>
		public int Row;
		/// <summary>列</summary>
		public int Column;
		/// <summary>是否可编辑</summary>
		public bool EnableValue = true;
	}

	/// <summary>
	/// 表格单元格的显示格式
	/// </summary>
	public class DataGridFormatCellEventArgs : EventArgs
	{
		/// <summary>行</summary>
		public int Row;
		/// <summary>列</summary>
		public int Column;
		/// <summary>显示文字</summary>
		public string TextFormat = "";
	}
}
