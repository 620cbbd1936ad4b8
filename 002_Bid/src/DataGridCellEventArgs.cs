using System;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// 表格单元格是否可编辑
	/// </summary>
	public class DataGridEnableEventArgs : EventArgs
	{
	}

	/// <summary>
	/// 表格单元格的显示格式
	/// </summary>
	public class DataGridFormatCellEventArgs : EventArgs
	{
	}
}
