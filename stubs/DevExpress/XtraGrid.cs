// DevExpress 界面库的替代实现：表格基于 Windows Forms 的 DataGridView，按视图的列显示数据源。
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : CollectionBase
    {
        public BaseView this[int index] { get { return (BaseView)List[index]; } }
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) List.Add(v); }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView();
        private object m_DataSource;
        private string m_DataMember = "";
        private BaseView m_MainView;
        public readonly ViewCollection ViewCollection = new ViewCollection();
        public readonly RepositoryItemCollection RepositoryItems = new RepositoryItemCollection();
        public PersistentRepository ExternalRepository;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.RowHeadersWidth = 24;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.BackgroundColor = SystemColors.Window;
            Controls.Add(Grid);
        }

        public ViewCollection Views { get { return ViewCollection; } }

        public BaseView MainView
        {
            get { return m_MainView; }
            set { m_MainView = value; if (value != null) value.GridControl = this; }
        }

        public BaseView DefaultView { get { return m_MainView; } }

        public object DataSource
        {
            get { return m_DataSource; }
            set { m_DataSource = value; Bind(); }
        }

        public string DataMember
        {
            get { return m_DataMember; }
            set { m_DataMember = value ?? ""; Bind(); }
        }

        public override BindingContext BindingContext
        {
            get { return base.BindingContext; }
            set { base.BindingContext = value; Grid.BindingContext = value; }
        }

        //结束当前单元格的编辑并提交到数据源
        public bool EndEdit()
        {
            bool ok = Grid.EndEdit();
            if (Grid.DataSource != null && BindingContext != null)
                BindingContext[Grid.DataSource, Grid.DataMember].EndCurrentEdit();
            return ok;
        }

        internal void Bind()
        {
            Grid.DataSource = null;
            if (m_MainView != null)
                m_MainView.BuildColumns();
            Grid.DataMember = m_DataMember;
            Grid.DataSource = m_DataSource;
        }

        public void BeginInit() { }
        public void EndInit() { Bind(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class FormatInfo
    {
        public string FormatString = "";
        public DevExpress.Utils.FormatType FormatType;
    }

    public class OptionsColumn
    {
        public bool AllowEdit = true, AllowSort = true, ReadOnly, AllowFocus = true, AllowMove = true;
    }

    public class GridColumn : ColumnBase
    {
        internal GridView View;
        public readonly FormatInfo DisplayFormat = new FormatInfo();
        public readonly OptionsColumn OptionsColumn = new OptionsColumn();

        internal override bool Editable { get { return OptionsColumn.AllowEdit && !OptionsColumn.ReadOnly; } }
        internal override bool Sortable { get { return OptionsColumn.AllowSort; } }

        protected override void Changed()
        {
            if (View != null && View.GridControl != null && View.GridControl.Grid.DataSource != null)
                View.GridControl.Bind();
        }

        //按列的编辑器和显示格式取显示文本
        internal string GetDisplayText(object value)
        {
            if (ColumnEdit != null)
                return ColumnEdit.GetDisplayText(value);
            if (DisplayFormat.FormatString != "" && value is IFormattable)
                return ((IFormattable)value).ToString(DisplayFormat.FormatString.Trim('{', '}').Replace("0:", ""), null);
            return value == null ? "" : value.ToString();
        }
    }

    public class GridColumnCollection : CollectionBase
    {
        internal GridView View;
        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in List)
                    if (c.FieldName == fieldName || c.Name == fieldName) return c;
                return null;
            }
        }
        public int Add(GridColumn column) { column.View = View; return List.Add(column); }
        public GridColumn Add() { GridColumn column = new GridColumn(); Add(column); return column; }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
    }
}

//UC_OtherProjects 引用此命名空间
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public readonly int PrevFocusedRowHandle, FocusedRowHandle;
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        private GridControl m_GridControl;
        public string Name = "";

        public GridControl GridControl
        {
            get { return m_GridControl; }
            set
            {
                if (m_GridControl == value) return;
                m_GridControl = value;
                if (value != null) { Attach(value.Grid); if (value.MainView == null) value.MainView = this; }
            }
        }

        internal virtual void Attach(DataGridView grid) { }
        internal virtual void BuildColumns() { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridOptionsView { public bool ShowGroupPanel = true, ShowDetailButtons = true, ShowGroupExpandCollapseButtons = true, ShowIndicator = true, ColumnAutoWidth = true; }
    public class GridOptionsCustomization { public bool AllowFilter = true, AllowSort = true, AllowGroup = true; }
    public class GridViewAppearances
    {
        public readonly AppearanceObject EvenRow = new AppearanceObject(), OddRow = new AppearanceObject();
    }

    public class GridView : BaseView
    {
        private DataGridView m_Grid;
        private int m_FocusedRowHandle = -1;
        public readonly GridColumnCollection Columns;
        public readonly GridOptionsView OptionsView = new GridOptionsView();
        public readonly GridOptionsCustomization OptionsCustomization = new GridOptionsCustomization();
        public readonly GridViewAppearances Appearance = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle = DrawFocusRectStyle.CellFocus;
        public string VertScrollTipFieldName = "";
        public RepositoryItem DefaultEdit;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler Click;

        public GridView() { Columns = new GridColumnCollection { View = this }; }

        internal override void Attach(DataGridView grid)
        {
            m_Grid = grid;
            grid.CurrentCellChanged += delegate
            {
                int handle = grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex;
                if (handle == m_FocusedRowHandle) return;
                int prev = m_FocusedRowHandle;
                m_FocusedRowHandle = handle;
                if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, handle));
            };
            grid.CellBeginEdit += delegate (object s, DataGridViewCellCancelEventArgs e)
            {
                CancelEventArgs ce = new CancelEventArgs();
                if (ShowingEditor != null) ShowingEditor(this, ce);
                e.Cancel = ce.Cancel;
            };
            grid.CellFormatting += delegate (object s, DataGridViewCellFormattingEventArgs e)
            {
                if (e.RowIndex < 0) return;
                GridColumn col = (GridColumn)grid.Columns[e.ColumnIndex].Tag;
                e.Value = col.GetDisplayText(e.Value);
                e.FormattingApplied = true;
                AppearanceObject row = e.RowIndex % 2 == 0 ? Appearance.EvenRow : Appearance.OddRow;
                if (row.BackColor != Color.Empty) e.CellStyle.BackColor = row.BackColor;
            };
            grid.Click += delegate (object s, EventArgs e) { if (Click != null) Click(this, e); };
            grid.AllowUserToOrderColumns = false;
        }

        //按可见列及其顺序生成表格列
        internal override void BuildColumns()
        {
            if (m_Grid == null) return;
            ColumnBase.FillColumns(m_Grid, Columns, OptionsCustomization.AllowSort);
        }

        public int FocusedRowHandle
        {
            get { return m_Grid == null || m_Grid.CurrentCell == null ? -1 : m_Grid.CurrentCell.RowIndex; }
            set
            {
                if (m_Grid != null && value >= 0 && value < m_Grid.Rows.Count && m_Grid.Columns.Count > 0)
                    m_Grid.CurrentCell = m_Grid[Math.Max(0, m_Grid.CurrentCell == null ? 0 : m_Grid.CurrentCell.ColumnIndex), value];
            }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (m_Grid == null || rowHandle < 0 || rowHandle >= m_Grid.Rows.Count) return null;
            DataRowView v = m_Grid.Rows[rowHandle].DataBoundItem as DataRowView;
            return v == null ? null : v.Row;
        }
    }
}
