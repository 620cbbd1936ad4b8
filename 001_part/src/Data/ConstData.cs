namespace Bid.Bidder.Data
{
    public class ConstData
    {
        public class NodeType
        {
            //含下级费用的清单节点
            public const string _List = "List";
        }
    }

    public class ExportAreaTextHelper
    {
        public class Constants
        {
            public const string Extension = ".xml";
            public const string CodeType = "utf-8";
        }
    }
}
