// DevExpress 界面库的替代实现(原库不在任何软件包源中)：在 Windows Forms 上只实现本项目调用的类和成员。
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum DefaultBoolean { True, False, Default }

    public class KeyShortcut
    {
        public readonly Keys Key;
        public KeyShortcut(Keys key) { Key = key; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment;
        public VertAlignment VAlignment;
        public WordWrap WordWrap;

        //转成单元格对齐方式
        public DataGridViewContentAlignment ToAlignment()
        {
            int h = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int v = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (DataGridViewContentAlignment)(1 << (v * 4 + h));
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont, UseBackColor, UseForeColor, UseTextOptions;
    }

    /// <summary>外观：有所属控件时，设置的字体和颜色直接用在该控件上</summary>
    public class AppearanceObject
    {
        private readonly Control m_Owner;
        private Color m_BackColor = Color.Empty, m_ForeColor = Color.Empty;
        private Font m_Font;
        public readonly AppearanceOptions Options = new AppearanceOptions();
        public readonly TextOptions TextOptions = new TextOptions();

        public AppearanceObject() { }
        public AppearanceObject(Control owner) { m_Owner = owner; }

        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; if (m_Owner != null) m_Owner.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; if (m_Owner != null) m_Owner.ForeColor = value; }
        }

        public Font Font
        {
            get { return m_Font; }
            set { m_Font = value; if (m_Owner != null) m_Owner.Font = value; }
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }
}
