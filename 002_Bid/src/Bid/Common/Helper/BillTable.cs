namespace Bid.Common.Helper
{
    /// <summary>
    /// 打印用清单表的列名和关系名
    /// </summary>
    public class BillTable
    {
        public class Columns
        {
            //项目名称
            public const string SourceText = "SourceText";
            //项目描述及其单位
            public const string Info = "Info";
            public const string Unit = "Unit";
            //项目特征及其单位
            public const string FeatureInfo = "FeatureInfo";
            public const string Engine = "Engine";
            //分行后的描述、特征
            public const string Info2 = "Info2";
            public const string FeatureInfo2 = "FeatureInfo2";
        }

        public class Relations
        {
            //清单-描述
            public const string Desc = "BillDesc";
            //清单-特征
            public const string Feature = "BillFeature";
        }
    }
}
