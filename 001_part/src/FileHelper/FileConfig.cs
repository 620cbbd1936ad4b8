namespace Bid.Bidder.FileHelper
{
    /// <summary>
    /// 清单文件拆分的命名设置
    /// </summary>
    public class FileConfig
    {
        //拆分后的工程主文件
        public const string nameProject = "f01.xml";
        //分割文件名中各段的分隔符
        public const string divideChar = "_";
        //分割文件的扩展名
        public const string xmlerFile = ".qmtb";
        //单价文件(filePrice)的后缀
        public const string eSignSuffix = "#3";
        //拆分的临时目录
        public const string fileTempPath = "BillFiles";
        //工料机签认标识节点
        public const string ChildSignYS = "filePriceBill";
    }
}
