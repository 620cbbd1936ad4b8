// DevExpress 界面库的替代实现：树形表格基于 Windows Forms 的 DataGridView，
// 按 KeyFieldName/ParentFieldName 从数据源建立层次，首列按层缩进，点击首列展开或折叠。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public readonly TreeListNode OldNode, Node;
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public readonly TreeListNode Node;
        public readonly TreeListColumn Column;
        public readonly AppearanceObject Appearance = new AppearanceObject();
        public string CellText;
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, string text) { Node = node; Column = column; CellText = text; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class TreeListOptionsView { public bool AutoWidth = true, ShowIndicator = true; }

    public class TreeList : UserControl, ISupportInitialize
    {
        private readonly DataGridView m_Grid = new DataGridView();
        private readonly List<TreeListNode> m_Visible = new List<TreeListNode>();
        private object m_DataSource;
        private string m_DataMember = "";
        private TreeListNode m_Focused;
        private DataView m_View;
        private bool m_Filling;
        public readonly TreeListColumnCollection Columns;
        public readonly TreeListNodes Nodes = new TreeListNodes();
        public readonly RepositoryItemCollection RepositoryItems = new RepositoryItemCollection();
        public readonly TreeListOptionsView OptionsView = new TreeListOptionsView();
        public PersistentRepository ExternalRepository;
        public string KeyFieldName = "ID";
        public string ParentFieldName = "ParentID";
        public string PreviewFieldName = "";
        public int PreviewLineCount = 1;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CancelEventHandler ShowingEditor;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            m_Grid.Dock = DockStyle.Fill;
            m_Grid.AllowUserToAddRows = false;
            m_Grid.AllowUserToDeleteRows = false;
            m_Grid.RowHeadersWidth = 24;
            m_Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_Grid.BackgroundColor = SystemColors.Window;
            m_Grid.CurrentCellChanged += Grid_CurrentCellChanged;
            m_Grid.CellFormatting += Grid_CellFormatting;
            m_Grid.CellClick += Grid_CellClick;
            m_Grid.CellBeginEdit += delegate (object s, DataGridViewCellCancelEventArgs e)
            {
                CancelEventArgs ce = new CancelEventArgs();
                if (ShowingEditor != null) ShowingEditor(this, ce);
                e.Cancel = ce.Cancel;
            };
            m_Grid.CellValueChanged += delegate (object s, DataGridViewCellEventArgs e)
            {
                if (m_Filling || e.RowIndex < 0) return;
                TreeListColumn col = (TreeListColumn)m_Grid.Columns[e.ColumnIndex].Tag;
                if (col.FieldName == "") return;
                m_Filling = true;
                try { m_Visible[e.RowIndex].Row[col.FieldName] = m_Grid[e.ColumnIndex, e.RowIndex].Value; }
                finally { m_Filling = false; }
            };
            Controls.Add(m_Grid);
        }

        public object DataSource
        {
            get { return m_DataSource; }
            set { m_DataSource = value; RefreshDataSource(); }
        }

        public string DataMember
        {
            get { return m_DataMember; }
            set { m_DataMember = value ?? ""; RefreshDataSource(); }
        }

        //数据源的行变化时重建节点
        private void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!m_Filling)
                RefreshDataSource();
        }

        public TreeListNode FocusedNode
        {
            get { return m_Focused; }
            set
            {
                int i = m_Visible.IndexOf(value);
                if (i >= 0 && m_Grid.Columns.Count > 0) m_Grid.CurrentCell = m_Grid[0, i];
            }
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            return node == null ? null : node.Row;
        }

        public void ExpandAll()
        {
            foreach (TreeListNode n in Nodes) n.ExpandAll();
            Fill();
        }

        //从数据源取出数据视图
        private DataView GetView()
        {
            object src = m_DataSource;
            if (src is DataSet)
                src = m_DataMember != "" ? ((DataSet)src).Tables[m_DataMember] : ((DataSet)src).Tables.Count > 0 ? ((DataSet)src).Tables[0] : null;
            if (src is DataTable) return ((DataTable)src).DefaultView;
            return src as DataView;
        }

        //按主键和父键建立节点树
        public void RefreshDataSource()
        {
            Nodes.Clear();
            m_Focused = null;
            DataView view = GetView();
            if (m_View != null)
                m_View.ListChanged -= View_ListChanged;
            m_View = view;
            if (view != null)
            {
                view.ListChanged += View_ListChanged;
                bool hasKey = view.Table.Columns.Contains(KeyFieldName);
                bool hasParent = view.Table.Columns.Contains(ParentFieldName);
                Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();
                List<TreeListNode> all = new List<TreeListNode>();
                int id = 0;
                foreach (DataRowView r in view)
                {
                    TreeListNode node = new TreeListNode(this, id++, r);
                    all.Add(node);
                    if (hasKey)
                        byKey[r[KeyFieldName].ToString()] = node;
                }
                foreach (TreeListNode node in all)
                {
                    TreeListNode parent = null;
                    if (hasParent)
                        byKey.TryGetValue(node.Row[ParentFieldName].ToString(), out parent);
                    if (parent != null && parent != node)
                        parent.Nodes.Add(node);
                    else
                        Nodes.Add(node);
                }
            }
            BuildColumns();
            Fill();
            if (m_Visible.Count > 0)
                RaiseFocused(m_Visible[0]);
        }

        internal void BuildColumns()
        {
            ColumnBase.FillColumns(m_Grid, Columns, false);
            if (OptionsView.AutoWidth && m_Grid.Columns.Count > 0)
                m_Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        //列出展开的节点
        private void Fill()
        {
            m_Filling = true;
            try
            {
                m_Visible.Clear();
                foreach (TreeListNode n in Nodes) n.CollectVisible(m_Visible);
                m_Grid.Rows.Clear();
                foreach (TreeListNode n in m_Visible)
                {
                    object[] values = new object[m_Grid.Columns.Count];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = n.GetValue((TreeListColumn)m_Grid.Columns[i].Tag);
                    m_Grid.Rows.Add(values);
                }
                int idx = m_Visible.IndexOf(m_Focused);
                if (idx >= 0 && m_Grid.Columns.Count > 0) m_Grid.CurrentCell = m_Grid[0, idx];
            }
            finally
            {
                m_Filling = false;
            }
        }

        private void RaiseFocused(TreeListNode node)
        {
            if (node == m_Focused) return;
            TreeListNode old = m_Focused;
            m_Focused = node;
            m_Grid.Invalidate();
            if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, node));
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (m_Filling || m_Grid.CurrentCell == null) return;
            RaiseFocused(m_Visible[m_Grid.CurrentCell.RowIndex]);
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0) return;
            TreeListNode node = m_Visible[e.RowIndex];
            if (node.HasChildren)
            {
                node.Expanded = !node.Expanded;
                Fill();
            }
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= m_Visible.Count) return;
            TreeListNode node = m_Visible[e.RowIndex];
            TreeListColumn col = (TreeListColumn)m_Grid.Columns[e.ColumnIndex].Tag;
            string text = col.ColumnEdit != null ? col.ColumnEdit.GetDisplayText(e.Value) : Convert.ToString(e.Value);
            if (e.ColumnIndex == 0)
                text = new string(' ', node.Level * 3) + (node.HasChildren ? (node.Expanded ? "- " : "+ ") : "  ") + text;
            CustomDrawNodeCellEventArgs ce = new CustomDrawNodeCellEventArgs(node, col, text);
            if (CustomDrawNodeCell != null) CustomDrawNodeCell(this, ce);
            e.Value = ce.CellText;
            e.FormattingApplied = true;
            if (ce.Appearance.BackColor != Color.Empty) e.CellStyle.BackColor = ce.Appearance.BackColor;
            if (ce.Appearance.ForeColor != Color.Empty) e.CellStyle.ForeColor = ce.Appearance.ForeColor;
        }

        public void BeginInit() { }
        public void EndInit() { BuildColumns(); Fill(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : CollectionBase
    {
        public TreeListNode this[int index] { get { return (TreeListNode)List[index]; } }
        internal TreeListNode Owner;
        internal void Add(TreeListNode node) { node.ParentNode = Owner; List.Add(node); }
    }

    public class TreeListNode
    {
        private readonly TreeList m_TreeList;
        public readonly int Id;
        public readonly DataRowView Row;
        public readonly TreeListNodes Nodes = new TreeListNodes();
        public TreeListNode ParentNode;
        public bool Expanded;

        public TreeListNode(TreeList treeList, int id, DataRowView row)
        {
            m_TreeList = treeList; Id = id; Row = row; Nodes.Owner = this;
        }

        public TreeList TreeList { get { return m_TreeList; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public bool Selected { get { return m_TreeList.FocusedNode == this; } }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }

        public object GetValue(object column)
        {
            string field = column is TreeListColumn ? ((TreeListColumn)column).FieldName : Convert.ToString(column);
            return field != "" && Row.DataView.Table.Columns.Contains(field) ? Row[field] : null;
        }

        public void ExpandAll() { Expanded = true; foreach (TreeListNode n in Nodes) n.ExpandAll(); }

        internal void CollectVisible(List<TreeListNode> list)
        {
            list.Add(this);
            if (Expanded)
                foreach (TreeListNode n in Nodes) n.CollectVisible(list);
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn { public bool AllowEdit = true, AllowSort = true, ReadOnly, AllowFocus = true; }

    public class TreeListColumn : ColumnBase
    {
        public readonly TreeListOptionsColumn OptionsColumn = new TreeListOptionsColumn();

        internal override bool Editable { get { return OptionsColumn.AllowEdit && !OptionsColumn.ReadOnly; } }
        internal override bool Sortable { get { return OptionsColumn.AllowSort; } }
    }

    public class TreeListColumnCollection : CollectionBase
    {
        private readonly TreeList m_TreeList;
        public TreeListColumnCollection(TreeList treeList) { m_TreeList = treeList; }
        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }
        public TreeListColumn this[string fieldName]
        {
            get
            {
                foreach (TreeListColumn c in List)
                    if (c.FieldName == fieldName || c.Name == fieldName) return c;
                return null;
            }
        }
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) List.Add(c); }
    }
}
