// 资源：图片为空白占位图(原图片不在项目中)，提示字符串
using System.Drawing;

namespace Bid.Component.Properties
{
    internal class Resources
    {
        internal const string cancelMessage = "操作已被用户取消。";
        internal const string cancelTitle = "提示消息";
        internal const string systemErrorMessage = "程序异常，操作失败！详细信息：{0}";
        internal const string systemErrorTitle = "错误";

        //按钮四种状态：按下、鼠标进入、获得焦点、常态
        internal static Bitmap ImageSlot1() { return Blank(75, 23, Color.FromArgb(11, 99, 156)); }
        internal static Bitmap ImageSlot2() { return Blank(75, 23, Color.FromArgb(17, 161, 216)); }
        internal static Bitmap ImageSlot3() { return Blank(75, 23, Color.FromArgb(100, 200, 238)); }
        internal static Bitmap ImageSlot4() { return Blank(75, 23, Color.FromArgb(220, 235, 245)); }
        //等待图标
        internal static Bitmap ImageSlot5() { return Blank(36, 35, Color.White); }
        //标题栏背景
        internal static Bitmap ImageSlot6() { return Blank(456, 22, Color.FromArgb(17, 161, 216)); }
        internal static Bitmap ImageSlot7() { return Blank(456, 22, Color.FromArgb(17, 161, 216)); }
        //进度条背景
        internal static Bitmap ImageSlot11() { return Blank(363, 21, Color.FromArgb(230, 230, 230)); }
        internal static Bitmap ProgressBar_LeftEdge() { return Blank(2, 21, Color.FromArgb(40, 146, 228)); }

        private static Bitmap Blank(int width, int height, Color color)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(color);
            return bmp;
        }
    }
}
