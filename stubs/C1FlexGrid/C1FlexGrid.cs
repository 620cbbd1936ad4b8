// ComponentOne C1FlexGrid 的替代实现(原库不在任何软件包源中)：基于 Windows Forms 的 DataGridView，
// 只实现 FlexGridEx 和清单库浏览窗口调用的成员。与原控件一样第 0 行是标题行、第 0 列是行头，
// 数据行从第 1 行开始；列可指定外部编辑控件，编辑单元格时把该控件放在单元格上，离开时写回数据。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }
    public enum SelectionModeEnum { Default, Cell, Row }
    public enum AllowSortingEnum { None, SingleColumn }

    public class RowColEventArgs : EventArgs
    {
        public readonly int Row, Col;
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
    }
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class CellRange
    {
        public int r1, c1;
        public CellRange(int row, int col) { r1 = row; c1 = col; }
    }

    public class RangeEventArgs : EventArgs
    {
        public readonly CellRange OldRange, NewRange;
        public bool Cancel;
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
    }
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);

    public class CellStyle
    {
        private readonly C1FlexGrid m_Grid;
        internal CellStyle(C1FlexGrid grid) { m_Grid = grid; }
        public bool WordWrap
        {
            get { return m_Grid == null || m_Grid.Grid.DefaultCellStyle.WrapMode == DataGridViewTriState.True; }
            set { if (m_Grid != null) m_Grid.Grid.DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.False; }
        }
    }

    public class CellStyleCollection
    {
        internal C1FlexGrid Grid;
        public CellStyleCollection(string styles) { }
        public CellStyle Normal { get { return new CellStyle(Grid); } }
    }

    /// <summary>列：第 0 列是行头，其余对应表格的数据列</summary>
    public class Column
    {
        private readonly C1FlexGrid m_Grid;
        private readonly DataGridViewColumn m_Column;
        internal Column(C1FlexGrid grid, DataGridViewColumn column) { m_Grid = grid; m_Column = column; }

        public string Name { get { return m_Column == null ? "" : m_Column.DataPropertyName; } }

        public string Caption
        {
            get { return m_Column == null ? "" : m_Column.HeaderText; }
            set { if (m_Column != null) m_Column.HeaderText = value; }
        }

        public TextAlignEnum TextAlignFixed
        {
            get { return TextAlignEnum.CenterCenter; }
            set
            {
                if (m_Column != null)
                    m_Column.HeaderCell.Style.Alignment = value == TextAlignEnum.CenterCenter ? DataGridViewContentAlignment.MiddleCenter
                        : value == TextAlignEnum.RightCenter ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            }
        }

        public int WidthDisplay
        {
            get { return m_Column == null ? m_Grid.Grid.RowHeadersWidth : m_Column.Width; }
            set
            {
                if (m_Column != null) m_Column.Width = Math.Max(value, 2);
                else m_Grid.Grid.RowHeadersWidth = Math.Max(value, 4);
            }
        }

        public bool Visible
        {
            get { return m_Column == null ? m_Grid.Grid.RowHeadersVisible : m_Column.Visible; }
            set { if (m_Column != null) m_Column.Visible = value; else m_Grid.Grid.RowHeadersVisible = value; }
        }

        //编辑控件记在表格列上，每次取列时都能取到
        public Control Editor
        {
            get { return m_Column == null ? null : m_Column.Tag as Control; }
            set { if (m_Column != null) m_Column.Tag = value; }
        }

        public void Move(int index)
        {
            if (m_Column != null && index >= 1)
                m_Column.DisplayIndex = Math.Min(index - 1, m_Grid.Grid.Columns.Count - 1);
        }
    }

    public class ColumnCollection
    {
        private readonly C1FlexGrid m_Grid;
        internal ColumnCollection(C1FlexGrid grid) { m_Grid = grid; }
        public int Count { get { return m_Grid.Grid.Columns.Count + 1; } }
        public Column this[int index] { get { return new Column(m_Grid, index == 0 ? null : m_Grid.Grid.Columns[index - 1]); } }
    }

    /// <summary>行：第 0 行是标题行</summary>
    public class Row
    {
        private readonly C1FlexGrid m_Grid;
        private readonly int m_Index;
        internal Row(C1FlexGrid grid, int index) { m_Grid = grid; m_Index = index; }
        public int DataIndex { get { return m_Index - 1; } }
        public int HeightDisplay
        {
            get { return m_Index == 0 ? m_Grid.Grid.ColumnHeadersHeight : m_Grid.Grid.Rows[m_Index - 1].Height; }
            set { if (m_Index > 0) m_Grid.Grid.Rows[m_Index - 1].Height = value; }
        }
    }

    public class RowCollection
    {
        private readonly C1FlexGrid m_Grid;
        internal RowCollection(C1FlexGrid grid) { m_Grid = grid; }
        public int Count { get { return m_Grid.Grid.Rows.Count + 1; } }
        public Row this[int index] { get { return new Row(m_Grid, index); } }
    }

    public class C1FlexGrid : UserControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }

        internal readonly DataGridView Grid = new DataGridView();
        private object m_DataSource;
        private string m_DataMember = "";
        private CellStyleCollection m_Styles = new CellStyleCollection("");
        private Control m_ActiveEditor;
        private int m_EditRow = -1, m_EditCol = -1;
        private CellRange m_Current = new CellRange(-1, -1);
        private CurrencyManager m_Parent, m_Child;
        private readonly BindingSource m_Rows = new BindingSource();
        public string ColumnInfo = "";
        public SelectionModeEnum SelectionMode = SelectionModeEnum.Default;
        public bool ShowCursor;

        public event RowColEventHandler CellChanged;
        public event RangeEventHandler BeforeRowColChange;

        public C1FlexGrid()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = true;
            Grid.AllowUserToAddRows = false;
            Grid.RowHeadersWidth = 24;
            Grid.BackgroundColor = SystemColors.Window;
            Grid.CellValueChanged += delegate (object s, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0 && CellChanged != null) CellChanged(this, new RowColEventArgs(e.RowIndex + 1, e.ColumnIndex + 1));
            };
            Grid.CurrentCellChanged += delegate
            {
                CellRange now = Grid.CurrentCell == null ? new CellRange(-1, -1) : new CellRange(Grid.CurrentCell.RowIndex + 1, Grid.CurrentCell.ColumnIndex + 1);
                if (BeforeRowColChange != null) BeforeRowColChange(this, new RangeEventArgs(m_Current, now));
                m_Current = now;
                //子行的当前位置与调用方使用的 CurrencyManager 一致
                if (m_Child != null && now.r1 >= 1 && now.r1 <= m_Child.Count)
                    m_Child.Position = now.r1 - 1;
            };
            Grid.CellBeginEdit += Grid_CellBeginEdit;
            //与原控件一样，鼠标按下时单元格已选中
            Grid.CellMouseDown += delegate (object s, DataGridViewCellMouseEventArgs e) { OnMouseDown(e); };
            Controls.Add(Grid);
            m_Styles.Grid = this;
        }

        //父表没有行时 Mono 取不到子行的数据管理器，按没有数据源处理
        public object DataSource
        {
            get { return m_Parent != null && m_Child == null ? null : m_DataSource; }
            set { m_DataSource = value; Bind(); }
        }

        public string DataMember
        {
            get { return m_DataMember; }
            set { m_DataMember = value ?? ""; Bind(); }
        }

        //绑定数据源；DataMember 为关系名时显示父表当前行的子行，并随父表当前行变化
        private void Bind()
        {
            HideEditor();
            if (m_Parent != null)
                m_Parent.PositionChanged -= Parent_PositionChanged;
            m_Parent = null;
            m_Child = null;
            Grid.DataSource = null;
            if (m_DataSource != null && m_DataMember != "" && BindingContext != null)
            {
                m_Parent = (CurrencyManager)BindingContext[m_DataSource];
                //父表没有行时没有子行可显示
                if (m_Parent.Count == 0)
                    return;
                m_Child = (CurrencyManager)BindingContext[m_DataSource, m_DataMember];
                m_Parent.PositionChanged += Parent_PositionChanged;
                m_Rows.DataSource = m_Child.List;
                Grid.DataSource = m_Rows;
            }
            else
                Grid.DataSource = m_DataSource;
        }

        //只换行，保留 FlexGridEx 设好的列
        private void Parent_PositionChanged(object sender, EventArgs e)
        {
            HideEditor();
            m_Rows.DataSource = m_Child.List;
        }

        public CellStyleCollection Styles
        {
            get { return m_Styles; }
            set { m_Styles = value; m_Styles.Grid = this; }
        }

        public ColumnCollection Cols { get { return new ColumnCollection(this); } }
        public RowCollection Rows { get { return new RowCollection(this); } }

        public int Row
        {
            get { return Grid.CurrentCell == null ? -1 : Grid.CurrentCell.RowIndex + 1; }
            set { if (value >= 1 && value <= Grid.Rows.Count && Grid.Columns.Count > 0) Grid.CurrentCell = Grid[Math.Max(0, Col - 1), value - 1]; }
        }

        public int Col
        {
            get { return Grid.CurrentCell == null ? 0 : Grid.CurrentCell.ColumnIndex + 1; }
            set { if (value >= 1 && value <= Grid.Columns.Count && Grid.Rows.Count > 0) Grid.CurrentCell = Grid[value - 1, Math.Max(0, Row - 1)]; }
        }

        //表格自己不加空行，新行只由调用方的代码加入
        public bool AllowAddNew;

        public bool AllowDelete
        {
            get { return Grid.AllowUserToDeleteRows; }
            set { Grid.AllowUserToDeleteRows = value; }
        }

        public AllowSortingEnum AllowSorting
        {
            get { return AllowSortingEnum.None; }
            set
            {
                foreach (DataGridViewColumn c in Grid.Columns)
                    c.SortMode = value == AllowSortingEnum.None ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
            }
        }

        public void AutoSizeRow(int row)
        {
            if (row >= 1 && row <= Grid.Rows.Count) Grid.AutoResizeRow(row - 1);
        }

        public void AutoSizeRows()
        {
            Grid.AutoResizeRows();
        }

        public void StartEditing()
        {
            if (Grid.CurrentCell != null) Grid.BeginEdit(true);
        }

        public void FinishEditing()
        {
            HideEditor();
            Grid.EndEdit();
        }

        //有外部编辑控件的列：把控件放到单元格上编辑
        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            Control editor = Cols[e.ColumnIndex + 1].Editor;
            if (editor == null) return;
            e.Cancel = true;
            HideEditor();
            m_ActiveEditor = editor;
            m_EditRow = e.RowIndex;
            m_EditCol = e.ColumnIndex;
            editor.Parent = Grid;
            editor.Bounds = Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            editor.Text = Convert.ToString(Grid[e.ColumnIndex, e.RowIndex].Value);
            editor.Leave += Editor_Leave;
            editor.Show();
            editor.BringToFront();
            editor.Focus();
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            HideEditor();
        }

        private void HideEditor()
        {
            Control editor = m_ActiveEditor;
            if (editor == null) return;
            m_ActiveEditor = null;
            editor.Leave -= Editor_Leave;
            if (m_EditRow >= 0 && m_EditRow < Grid.Rows.Count && !Grid.Rows[m_EditRow].IsNewRow)
                Grid[m_EditCol, m_EditRow].Value = editor.Text;
            editor.Hide();
        }
    }
}
