// DevExpress 界面库的替代实现：表格列和树形表格列的共同部分，以及按可见列生成 DataGridView 列。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public abstract class ColumnBase : Component
    {
        private bool m_Visible;
        private int m_VisibleIndex = -1;
        private string m_Caption = "";
        public string FieldName = "";
        public string Name = "";
        public int Width = 75;
        public int MinWidth = 20;
        public RepositoryItem ColumnEdit;
        public readonly AppearanceObject AppearanceHeader = new AppearanceObject();
        public readonly AppearanceObject AppearanceCell = new AppearanceObject();

        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; if (value && m_VisibleIndex < 0) m_VisibleIndex = 0; Changed(); }
        }

        public int VisibleIndex
        {
            get { return m_VisibleIndex; }
            set { m_VisibleIndex = value; m_Visible = value >= 0; Changed(); }
        }

        //列的显示变化后由所在的表格重建列
        protected virtual void Changed() { }

        internal abstract bool Editable { get; }
        internal abstract bool Sortable { get; }

        //可见列按 VisibleIndex 顺序生成表格列
        internal static void FillColumns(DataGridView grid, IEnumerable columns, bool viewSorts)
        {
            grid.Columns.Clear();
            List<ColumnBase> cols = new List<ColumnBase>();
            foreach (ColumnBase c in columns)
                if (c.Visible) cols.Add(c);
            cols.Sort((a, b) => a.VisibleIndex - b.VisibleIndex);
            foreach (ColumnBase c in cols)
            {
                DataGridViewTextBoxColumn dc = new DataGridViewTextBoxColumn();
                dc.Name = c.Name == "" ? c.FieldName : c.Name;
                dc.DataPropertyName = c.FieldName;
                dc.HeaderText = c.Caption == "" ? c.FieldName : c.Caption;
                dc.Width = Math.Max(c.Width, c.MinWidth);
                dc.ReadOnly = !c.Editable;
                dc.SortMode = viewSorts && c.Sortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                if (c.AppearanceHeader.Options.UseTextOptions)
                    dc.HeaderCell.Style.Alignment = c.AppearanceHeader.TextOptions.ToAlignment();
                dc.Tag = c;
                grid.Columns.Add(dc);
            }
        }
    }
}
