/*
 * Lists the possible results of a version update check; crNone is zero, the enum's default value.
 */
namespace Bid.Bidder.GUI
{
    /// <summary>
    /// 版本更新结果
    /// </summary>
    public enum CheckResult
    {
        crNone = 0,
        crNeed = 1, 
        crPrompt = 2,
    }
}
