// DevExpress 界面库的替代实现：编辑控件基于 Windows Forms 的对应控件。
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    public class XtraForm : Form { }

    public class SimpleButton : Button
    {
        public readonly AppearanceObject Appearance;
        public SimpleButton() { Appearance = new AppearanceObject(this); }

        //为 false 时鼠标点击不取得焦点，焦点留在原控件上；热键和 PerformClick 照常
        public bool AllowFocus = true;

        protected override void WndProc(ref Message m)
        {
            bool keep = m.Msg == 0x201 && !AllowFocus; //WM_LBUTTONDOWN
            if (keep) SetStyle(ControlStyles.Selectable, false);
            base.WndProc(ref m);
            if (keep) SetStyle(ControlStyles.Selectable, true);
        }
    }

    public class LabelControl : Label
    {
        public readonly AppearanceObject Appearance;
        private LabelAutoSizeMode m_AutoSizeMode = LabelAutoSizeMode.Default;
        public LabelControl() { Appearance = new AppearanceObject(this); AutoSize = true; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return m_AutoSizeMode; }
            set { m_AutoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Options.UseTextOptions)
                TextAlign = (ContentAlignment)(int)Appearance.TextOptions.ToAlignment();
            base.OnPaint(e);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }

        public readonly AppearanceObject Appearance;
        private BorderStyles m_BorderStyle = BorderStyles.Default;
        public PanelControl() { Appearance = new AppearanceObject(this); base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }

        public new BorderStyles BorderStyle
        {
            get { return m_BorderStyle; }
            set
            {
                m_BorderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }

        public readonly AppearanceObject Appearance;
        public GroupControl() { Appearance = new AppearanceObject(this); }
    }

    public class SplitterControl : Splitter { }

    public class TextEdit : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private readonly RepositoryItemTextEdit m_Properties;
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit properties)
        {
            m_Properties = properties;
            m_Properties.Owner = this;
        }

        public RepositoryItemTextEdit Properties { get { return m_Properties; } }

        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            Multiline = true;
            ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    public class CheckEdit : CheckBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public readonly RepositoryItemCheckEdit Properties = new RepositoryItemCheckEdit();
        public CheckEdit() { Properties.Owner = this; }
    }

    public class ComboBox : System.Windows.Forms.ComboBox, ISupportInitialize
    {
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        public readonly RepositoryItemComboBox Properties = new RepositoryItemComboBox();
        public ComboBox() { Properties.Items.Owner = this; }
    }

    public class ProgressBar : System.Windows.Forms.ProgressBar
    {
        public readonly RepositoryItemProgressBar Properties = new RepositoryItemProgressBar();
        public ProgressBar() { Properties.Owner = this; Step = 1; }

        public int Position
        {
            get { return Value; }
            set { Value = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, HotFlat }
    public enum ButtonPredefines { Close, Ellipsis, Combo }

    public class EditorButton
    {
        public ButtonPredefines Kind = ButtonPredefines.Ellipsis;
        public string Caption = "";
        public bool Visible = true;
        public object Tag;

        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
            Kind = kind; Caption = caption; Visible = visible; Tag = tag;
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) List.Add(b); }
    }

    public class ImageComboBoxItem
    {
        public string Description;
        public object Value;
        public int ImageIndex;
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public override string ToString() { return Description; }
    }

    //下拉项：有所属 ComboBox 时同步到它的 Items
    public class ComboBoxItemCollection : CollectionBase
    {
        internal System.Windows.Forms.ComboBox Owner;
        public object this[int index] { get { return List[index]; } }
        public int Add(object item) { if (Owner != null) Owner.Items.Add(item); return List.Add(item); }
        public void AddRange(object[] items) { foreach (object o in items) Add(o); }
        public int IndexOf(object item) { return List.IndexOf(item); }
        protected override void OnClear() { if (Owner != null) Owner.Items.Clear(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal Control Owner;
        public string Name = "";
        public bool AutoHeight = true;
        public bool AllowFocused = true;
        public BorderStyles BorderStyle = BorderStyles.Default;
        public BorderStyles ButtonsBorderStyle = BorderStyles.Default;
        public bool UseCtrlScroll;
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set { m_ReadOnly = value; if (Owner is TextBoxBase) ((TextBoxBase)Owner).ReadOnly = value; }
        }
        private bool m_ReadOnly;

        public void BeginInit() { }
        public void EndInit() { }

        //在表格单元格中显示值的文本
        public virtual string GetDisplayText(object value) { return value == null ? "" : value.ToString(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        //旧版本通过 Properties 设置编辑器属性
        public RepositoryItemTextEdit Properties { get { return this; } }
    }
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Maximum
        {
            get { return ((System.Windows.Forms.ProgressBar)Owner).Maximum; }
            set { ((System.Windows.Forms.ProgressBar)Owner).Maximum = value; }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption
        {
            get { return Owner == null ? "" : Owner.Text; }
            set { if (Owner != null) Owner.Text = value; }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public readonly EditorButtonCollection Buttons = new EditorButtonCollection();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public readonly ComboBoxItemCollection Items = new ComboBoxItemCollection();
        public new RepositoryItemComboBox Properties { get { return this; } }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        //显示值对应项的说明
        public override string GetDisplayText(object value)
        {
            foreach (object o in Items)
            {
                ImageComboBoxItem item = o as ImageComboBoxItem;
                if (item != null && Equals(item.Value, value))
                    return item.Description;
            }
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
        public int Add(RepositoryItem item) { return List.Add(item); }
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) List.Add(i); }
    }

    public class PersistentRepository : Component
    {
        public readonly RepositoryItemCollection Items = new RepositoryItemCollection();
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { container.Add(this); }
    }
}
