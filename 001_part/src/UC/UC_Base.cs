using System.Windows.Forms;

namespace Bid.Bidder.UC
{
    /// <summary>
    /// 各数据页面的基类
    /// </summary>
    public class UC_Base : UserControl
    {
        /// <summary>
        /// 构建页面数据，由各页面实现
        /// </summary>
        protected virtual void BuildData()
        {
        }

        /// <summary>
        /// 保存页面数据，只读的页面不保存
        /// </summary>
        protected virtual void Save()
        {
        }

        /// <summary>
        /// 设置页面内树和表格的边框样式
        /// </summary>
        protected void SetStyle_BorderStyle()
        {
            SetStyle_BorderStyle(this.Controls);
        }

        private static void SetStyle_BorderStyle(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is TreeView)
                    ((TreeView)c).BorderStyle = BorderStyle.FixedSingle;
                else if (c is Panel)
                    ((Panel)c).BorderStyle = BorderStyle.None;
                SetStyle_BorderStyle(c.Controls);
            }
        }
    }
}
