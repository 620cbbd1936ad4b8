/*
 * Extends the C1FlexGrid control so that binding a data source reapplies a caller-supplied list of
 * column settings and then auto-sizes the rows. Callers fill ColsInfo with field name, caption,
 * width and optionally an editor and target index, then set DataSource or DataMember. Each setter
 * binds the base grid first and then calls DBGridColsUpdate, which matches the entries to grid
 * columns by name, hides columns that match no entry, moves the listed ones and resets the grid's
 * behavior flags. A changed cell refits its row height, and a mouse press opens the cell editor
 * and selects its text. EndEdit and IsEditing reach the bound row through the CurrencyManager
 * keyed by the same DataSource and DataMember pair.
 */
using System;
using System.Collections.Generic ;
        using System.ComponentModel;
        using System.Windows.Forms ;
        using System.Drawing;
        using System.Data;

namespace FlexGridEx
{
    /// 网格对象
    public class FlexGridEx : C1.Win.C1FlexGrid.C1FlexGrid
    {

        /// <summary>
        /// 列信息类
        /// </summary>
        public class ColInfo
        {
            /// <summary>
            /// 标题
            /// </summary>
            public string Caption;
            /// <summary>
            /// 显示宽度
            /// </summary>
            public int WidthDisplay;
            /// <summary>
            /// 字段名
            /// </summary>
            public string FieldName;
            /// <summary>
            /// 编辑器
            /// </summary>
            public Control Editor;
            /// <summary>
            /// 索引号
            /// </summary>
            public int Index = -1;
        }


        /// 列信息容器
        public class clsColsInfo
        {
            /// <summary>
            /// Entries stay in insertion order, and that order drives both the caption matching and
            /// the Move calls in DBGridColsUpdate.
            /// </summary>
            private System.Collections.ArrayList arrColInfo = new System.Collections.ArrayList();
            /// 列信息个数
            public int Count
            {
                get { return arrColInfo.Count; }
            }
            ///  列信息索引器
            public ColInfo this[int Index]
            {
                get { return ((ColInfo)arrColInfo[Index]); }
            }

            /// <summary>
            /// 增加
            /// </summary>
            /// <param name="fieldName">字段名</param>
            /// <param name="caption">标题</param>
            /// <param name="width">宽度</param>
            /// <returns>属性</returns>
            public ColInfo Add( string fieldName, string caption ,int  width )
            {
                // Index starts at -1, so the column is not moved unless the caller sets Index on
                // the returned object. Duplicate field names are not rejected: the first matching
                // entry supplies the caption, but every entry with an Index takes part in
                // reordering.
                ColInfo info = new ColInfo();
                info.FieldName = fieldName;
                info.Caption = caption;
                info.WidthDisplay = width;
                arrColInfo.Add(info);
                return info;
            }

            /// <summary>
            /// 清除
            /// </summary>
            public void Clear()
            {
                arrColInfo.Clear();
            }
        }

        private clsColsInfo mColsInfo = new clsColsInfo();
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FlexGridEx()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();

            this.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(FlexGridEx_CellChanged);
            this.MouseDown+=new MouseEventHandler(FlexGridEx_MouseDown); 
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "FlexGridEx";
            this.Size = new System.Drawing.Size(384, 272);
        }
        #endregion

        /// <summary>
        /// 数据源
        /// </summary>
        public new  object DataSource
        {
            set
            {
                // The base binding runs first because it creates the columns whose names
                // DBGridColsUpdate matches. Entries added to ColsInfo after binding take effect
                // only when DataSource or DataMember is set again.
                base.DataSource = value;
                DBGridColsUpdate();
                ResizeRowHeigh();
            }
            get { return base.DataSource; }
        }
        /// <summary>
        /// 数据项
        /// </summary>
        public new string DataMember
        {
            set
            {
                base.DataMember = value;
                DBGridColsUpdate();
                ResizeRowHeigh();
            }
            get { return base.DataMember; }
        }
 
        /// <summary>
        /// 返回是否正在编辑
        /// </summary>
        public bool IsEditing
        {
            get
            {
                DataRowView thisrowView = GetCurrentRow();
                // GetCurrentRow is null on the header row, with no source, or when the list item
                // is not a DataRowView, so IsEditing is false in each of those cases.
                return thisrowView != null && thisrowView.IsEdit;
            }
        }
         
        /// <summary>
        /// 列信息
        /// </summary>
        public clsColsInfo ColsInfo
        {
            get { return mColsInfo; }
        }
        /// <summary>
        /// 提交编辑
        /// </summary>
        public void EndEdit()
        {
            // FinishEditing writes the open cell editor's value into the grid before
            // EndCurrentEdit commits the row to the bound list. In the reverse order, the last
            // typed value would miss that commit.
            this.FinishEditing();
            if (DataSource != null)
            {
                // This is the same BindingContext key that GetCurrentRow uses, so both methods act
                // on one CurrencyManager.
                CurrencyManager Mgr = (CurrencyManager)this.BindingContext[DataSource, DataMember];
                Mgr.EndCurrentEdit();
            }
        }

        //重新刷新行高
        private void FlexGridEx_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Row 0 and column 0 are the fixed header row and column, so only edits to data cells
            // resize a row.
            if (e.Row > 0 && e.Col > 0)
            {
                    AutoSizeRow(e.Row);
            }
        }

        //鼠标按下事件
        private void FlexGridEx_MouseDown(object sender, MouseEventArgs e)
        {
            this.StartEditing();

            //修正全选的问题
            TextBox txt = this.Cols[Col].Editor as TextBox;
            if (txt != null)
                txt.SelectAll();
            // Only TextBox and ComboBox editors are handled. Columns whose ColInfo gave no editor
            // have Editor null and are skipped.
            ComboBox cmb = this.Cols[Col].Editor as ComboBox;
            if (cmb != null)
                cmb.SelectAll();
        }

        /// <summary>
        /// 返回当前行的数据记录
        /// </summary>
        /// <returns></returns>
        private DataRowView GetCurrentRow()
        {
            DataRowView thisrowView = null;
            // Row 0 is the header, so it maps to -1. Other grid rows are translated through
            // DataIndex instead of being used directly as list positions.
            int rowindex = (Row > 0) ? Rows[Row].DataIndex : -1;
            if (rowindex >= 0 && DataSource != null)
            {
                CurrencyManager Mgr = this.BindingContext[DataSource, DataMember] as CurrencyManager;
                thisrowView = Mgr.List[rowindex] as DataRowView;
            }
            return thisrowView;
        }

        //更新列表
        private void DBGridColsUpdate()
        {
            //居中列名
            for (int i = 0; i < Cols.Count; i++)
            {
                // With an empty ColsInfo every column stays visible. Otherwise a column shows only
                // if its Name equals some entry's FieldName.
                bool bVisible = (mColsInfo.Count == 0);
                for (int j = 0; j < mColsInfo.Count; j++)
                {
                    ColInfo info = mColsInfo[j];
                    if (Cols[i].Name == info.FieldName)
                    {
                        Cols[i].Caption = info.Caption;
                        Cols[i].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        Cols[i].WidthDisplay = info.WidthDisplay;
                        // Assigning null clears any editor that an earlier update left on the
                        // column.
                        if (info.Editor != null)
                            Cols[i].Editor = info.Editor;
                        else
                            Cols[i].Editor = null;
                        bVisible = true;
                        break;
                    }
                }
                if (i == 0) // 第一列
                {     
                    // Column 0 is the fixed row-header column. It is always kept visible and set
                    // to half the header row's height, so a 20-pixel header row gives a 10-pixel
                    // column. This overrides any ColInfo entry that names it.
                    Cols[0].WidthDisplay = Rows[0].HeightDisplay / 2;
                    bVisible = true;
                }
                Cols[i].Visible = bVisible;
            }

            //调整列顺序
            for (int j = 0; j < mColsInfo.Count; j++)
            {
                // Entries apply in list order, and each Move shifts the columns between the old
                // and new positions, so a later move can displace a column placed by an earlier
                // entry.
                ColInfo info = mColsInfo[j];
                for (int i = 0; i < Cols.Count; i++)
                {
                    if (Cols[i].Name == info.FieldName)
                        if (info.Index > -1)
                            Cols[i].Move(info.Index);
                }
            }

            //设置表格其它属性
            Styles.Normal.WordWrap=true;
            // These settings are reapplied on every rebind, overriding any values set elsewhere:
            // single-cell selection, adding and deleting rows allowed, header-click sorting off.
            SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            ShowCursor = true;
            AllowAddNew = AllowDelete = true;
            AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
        }

        /// <summary>
        /// 自动调整行高
        /// </summary>
        public void ResizeRowHeigh()
        {
            // Because DBGridColsUpdate turns on word wrap, rows holding long text grow taller
            // here.
            AutoSizeRows();
        }

    }
}
