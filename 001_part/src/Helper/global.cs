/*
 * Holds process-wide static state: a shared progress object, one BackgroundTask instance, and
 * fixed temporary file paths under the application's startup folder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Bid.Component.Progress;
using Bid.Common.Ctrls;

namespace Bid.Bidder.Helper
{
    public class global
    {
        //进度条对象
        public static  IProgress pg;
 
        public static readonly String cst_tempFile = Path.Combine(Application.StartupPath, "TempDst");
        public static readonly String cst_tempZbf = Path.Combine(Application.StartupPath, "temp.zbf");
        public static readonly String cst_tempZjf = Path.Combine(Application.StartupPath, "temp.zjf");
        /// <summary>
        /// The backslash ties this path to a TempFile subfolder on Windows.
        /// </summary>
        public static readonly String cst_tempDst = Path.Combine(Application.StartupPath, "TempFile\\model.sec");

        /// <summary>
        /// One instance is created when the type is first used and is shared by all callers.
        /// </summary>
        public static BackgroundTask task = new BackgroundTask();

        /// <summary>
        /// 程序版本号
        /// </summary>
        public static String cst_version
        {
            get
            {
                // Read from the assembly's product version, not stored in this class.
                return Application.ProductVersion;
            }
        }
    }
}
