namespace Bid.Common.Ctrls
{
	/// <summary>
	/// 人材机属性：库中存数字，界面上显示名称(与属性单选框的文字一致)
	/// </summary>
	public class RCJAttrib
	{
		private static readonly string[] Names = { "", "人工", "主材", "机械" };

		public static string GetAttribName(int attrib)
		{
			if (attrib < 0 || attrib >= Names.Length)
				return "";
			return Names[attrib];
		}
	}
}
