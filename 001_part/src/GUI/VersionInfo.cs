/*
 * Groups the string fields of a single version update entry; as a struct, any unset field is null.
 */
namespace Bid.Bidder.GUI
{
    /// <summary>
    /// 版本更新结构体
    /// </summary>
    public struct VersionInfo
    {
        public string key;
        public string id;
        public string name;
        public string version;
        public string url;
        public string updateType;
        public string updateMmo;
    }
}
