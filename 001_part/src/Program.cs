using System;
using System.Windows.Forms;

namespace Bid.Bidder
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：工程量清单文件校验综合解析工具
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmCheckMain());
        }
    }
}
