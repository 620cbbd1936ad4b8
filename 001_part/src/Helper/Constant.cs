namespace Bid.Bidder.Helper
{
    /// <summary>
    /// 签名文件的常量
    /// </summary>
    public class Constant
    {
        //清单文件的编码
        public const string GetCodePage = "utf-8";
        //临时文件名中的时间格式
        public const string XmlNameDataFormat = "yyyyMMddHHmmss";
        public const string XmlNameSuffix = ".xml";
        public const string ProductKey = "Bid";
    }
}
