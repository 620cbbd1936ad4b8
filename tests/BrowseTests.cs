using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bid.Common.Ctrls;
using Bid.Common.Ctrls.cw;
using Xunit;

namespace Bid.Tests
{
    /// <summary>
    /// 清单库浏览：目录、清单、查找、选中清单交给调用方、常用值
    /// </summary>
    public class BrowseTests
    {
        class Owner : IBrowseOwner
        {
            public List<string> Picked = new List<string>();
            public void BringToFront() { }
            public int iMethodMode { get; set; }
            public DataRow UpdateBillByDataRow(DataRow srcRow, string BillCode)
            {
                Picked.Add(BillCode + " " + srcRow["BillName"]);
                return srcRow;
            }
        }

        //数据库脚本放到程序目录(测试运行器目录)的上一级 Data 下
        internal static void CopyDataScripts()
        {
            string data = Path.Combine(Path.GetDirectoryName(typeof(BrowseTests).Assembly.Location), "..", "Data");
            string target = Path.Combine(new DirectoryInfo(Application.StartupPath).Parent.FullName, "Data");
            Directory.CreateDirectory(target);
            foreach (string f in Directory.GetFiles(data, "*.sql"))
                File.Copy(f, Path.Combine(target, Path.GetFileName(f)), true);
        }

        static formBrowse Open(Owner owner, string catalog)
        {
            CopyDataScripts();
            formBrowse browse = formBrowse.GetInstance();
            browse.BrowseBillList(0, owner, catalog, null);
            browse.Show();
            Application.DoEvents();
            return browse;
        }

        //在清单表格中选中第 index 行
        static void SelectBill(formBrowse f, int index)
        {
            DevExpress.XtraGrid.GridControl grid = (DevExpress.XtraGrid.GridControl)Gui.Field(f, "dataGrid1");
            ((CurrencyManager)grid.BindingContext[grid.DataSource, ""]).Position = index;
            Application.DoEvents();
        }

        static string Bills(formBrowse f)
        {
            string s = "";
            foreach (DataRow r in ((DataSet)Gui.Field(f, "dataSet2")).Tables["Bill"].Rows)
                s += r["BillCode"] + " ";
            return s.Trim();
        }

        static TreeNode Find(TreeNodeCollection nodes, string tag)
        {
            foreach (TreeNode n in nodes)
            {
                if (tag.Equals(n.Tag))
                    return n;
                TreeNode found = Find(n.Nodes, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void Browse_CatalogNodeListsItsBills()
        {
            formBrowse f = Open(new Owner(), "0105");
            Assert.Equal("010501001 010501003", Bills(f));

            TreeView tree = (TreeView)Gui.Field(f, "treeView1");
            tree.SelectedNode = Find(tree.Nodes, "0111");
            Application.DoEvents();
            Assert.Equal("011102003", Bills(f));
        }

        //点“搜索”，输入名称
        static void Search(formBrowse f, string name)
        {
            Gui.WhileModal(() => Gui.Call(f, "simpleButton5_Click", f, EventArgs.Empty), form =>
            {
                if (!(form is formInput))
                    return false;
                ((Control)Gui.Field(form, "rtbContext")).Text = name;
                form.DialogResult = DialogResult.OK;
                return true;
            });
        }

        [Fact]
        public void Browse_SearchFindsBillByName()
        {
            formBrowse f = Open(new Owner(), "0101");
            Search(f, "基础");
            Assert.Equal("010501003", Bills(f));

            //没有找到：窗口仍在，不列出清单
            Search(f, "ZZZ404");
            Assert.Equal("", Bills(f));
            Assert.True(f.Visible);
            Assert.Equal("共找到0条项目！", ((Control)Gui.Field(f, "statusBar1")).Text);
            //再选目录仍能列出清单
            TreeView tree = (TreeView)Gui.Field(f, "treeView1");
            tree.SelectedNode = Find(tree.Nodes, "0111");
            Application.DoEvents();
            Assert.Equal("011102003", Bills(f));
        }

        [Fact]
        public void Browse_PickedBillGoesToOwnerWithItsCharacters()
        {
            Owner owner = new Owner();
            formBrowse f = Open(owner, "0105");
            SelectBill(f, 1);
            //勾选“自动填充”的特征和组价类别
            DataRow bill = ((DataSet)Gui.Field(f, "dataSet2")).Tables["Bill"].Select("BillCode = '010501003'")[0];
            foreach (string relation in new string[] { "Bill2Cost", "Bill2Bill" })
                foreach (DataRow r in bill.GetChildRows(relation))
                    r["bAutoCheck"] = true;

            List<string> messages = Gui.WhileModal(() => Gui.Call(f, "btnOK_Click", f, EventArgs.Empty), form => false);

            Assert.Empty(messages);

            Assert.Equal(new string[] { "010501003 独立基础" }, owner.Picked.ToArray());
            Assert.False(f.Visible);
        }

        [Fact]
        public void ValueList_Edited()
        {
            formBrowse f = Open(new Owner(), "0105");
            SelectBill(f, 1);
            cwData values = cwData.GetInstance();
            string name = "工作内容";
            foreach (DataRow r in values.CWTable.Select("Name = '" + name + "'"))
                r.Delete();
            values.CWTable.AcceptChanges();

            //“保存”按钮：编辑当前组价类别的常用值
            Gui.WhileModal(() => Gui.Call(f, "simpleButton1_Click", f, EventArgs.Empty), form =>
            {
                if (!(form is formCWEdit))
                    return false;
                ((TextBox)Gui.Field(form, "txtValues")).Lines = new string[] { "模板安装", "混凝土浇筑" };
                form.DialogResult = DialogResult.OK;
                return true;
            });
            Assert.Equal(new string[] { "模板安装", "混凝土浇筑" }, values.GetValues(name));

            //在特征“描述”格中输入后用鼠标点“添加”：值归入该特征
            FlexGridEx.FlexGridEx grid = (FlexGridEx.FlexGridEx)Gui.Field(f, "flexGrid2");
            grid.Row = 1;
            for (int c = 1; c < grid.Cols.Count; c++)
                if (grid.Cols[c].Name == "CharacterValue")
                    grid.Col = c;
            grid.StartEditing();
            foreach (DataRow r in values.CWTable.Select("Value = '5km'"))
                r.Delete();
            ((ComboBox)Gui.Field(f, "cbCharacter")).Text = "5km";
            Button add = (Button)Gui.Field(f, "simpleButton3");
            foreach (int msg in new int[] { 0x201, 0x202 }) //WM_LBUTTONDOWN、WM_LBUTTONUP
                Gui.Call(add, "WndProc", Message.Create(add.Handle, msg, (IntPtr)1, (IntPtr)0x000A000A));
            DataRowView character = (DataRowView)((CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember]).Current;
            Assert.Contains("5km", values.GetValues(character["CharacterName"].ToString()));
        }
    }
}
