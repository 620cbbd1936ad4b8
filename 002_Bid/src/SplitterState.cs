namespace Bid.Common.Ctrls
{
    /// <summary>
    /// 分隔条状态
    /// </summary>
	public enum SplitterState
	{
        /// <summary>
        /// 已折叠
        /// </summary>
		Collapsed,
        /// <summary>
        /// 打开中
        /// </summary>
		Expanding,
        /// <summary>
        /// 已打开
        /// </summary>
		Expanded,
        /// <summary>
        /// 折叠中
        /// </summary>
		Collapsing,
	}

}
