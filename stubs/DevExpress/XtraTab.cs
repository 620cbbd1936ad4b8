// DevExpress 界面库的替代实现：页签控件基于 Windows Forms 的 TabControl。
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }

        private DefaultBoolean m_ShowTabHeader = DefaultBoolean.Default;

        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        //不显示页签头时把页签缩到看不见
        public DefaultBoolean ShowTabHeader
        {
            get { return m_ShowTabHeader; }
            set
            {
                m_ShowTabHeader = value;
                if (value == DefaultBoolean.False)
                {
                    Appearance = TabAppearance.FlatButtons;
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
            }
        }
    }
}
