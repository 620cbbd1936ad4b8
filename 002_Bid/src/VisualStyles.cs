namespace Bid.Common.Ctrls
{
    /// <summary>
    /// TaskBar 可视风格
    /// </summary>
	public enum VisualStyles
	{
        /// <summary>
        /// Mozilla 风格
        /// </summary>
		Mozilla,
        /// <summary>
        /// XP 风格
        /// </summary>
		XP,
        /// <summary>
        /// 9X 风格
        /// </summary>
		Win9x,
        /// <summary>
        /// 双点风格
        /// </summary>
		DoubleDots,
        /// <summary>
        /// 只有线风格
        /// </summary>
		Lines
	}

}
