namespace Bid.Common.Ctrls
{
	/// <summary>
	/// 特征名称中的标记字符
	/// </summary>
	public class CharacterCode
	{
		//需要显示模板选择的特征
		public const string ShowCharacter = "※";
		//与项目同名的特征(同“同名”)
		public const string EqualCharacter = "＝";
	}
}
