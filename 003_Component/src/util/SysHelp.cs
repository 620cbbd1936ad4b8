using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bid.Component.util
{
    /// <summary>
    /// 无边框窗体的拖动：WM_SYSCOMMAND + SC_MOVE|HTCAPTION 时窗体随鼠标移动，直到松开左键
    /// </summary>
    public class SysHelp
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;

        //释放当前窗体上的鼠标捕获
        public static bool ReleaseCapture()
        {
            Form form = Form.ActiveForm;
            if (form == null)
                return false;
            ReleaseCapture(form);
            return true;
        }

        private static void ReleaseCapture(Control ctrl)
        {
            ctrl.Capture = false;
            foreach (Control c in ctrl.Controls)
                ReleaseCapture(c);
        }

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            Control ctrl = Control.FromHandle(hWnd);
            if (ctrl == null || msg != WM_SYSCOMMAND || (wParam & 0xFFF0) != SC_MOVE)
                return 0;

            Form form = ctrl.FindForm();
            Point offset = new Point(Cursor.Position.X - form.Left, Cursor.Position.Y - form.Top);
            while (Control.MouseButtons == MouseButtons.Left)
            {
                form.Location = new Point(Cursor.Position.X - offset.X, Cursor.Position.Y - offset.Y);
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return 1;
        }
    }
}
