using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;


using DevExpress.XtraEditors;

using Bid.Common.Ctrls.Print;
using Bid.Common.Ctrls;
using Bid.Common.Data;
using Bid.Common.Helper;
using Bid.Common.DZCL;

namespace Bid.Common.Ctrls.Print
{
    /// <summary>
    /// 工程量清单打印选择
    /// </summary>
    public class formBillSelect : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private TreeView treeViewPageList;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAllSelect;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAll;
        private System.ComponentModel.Container components = null;
        private BillData FbillData;
        public formBillSelect()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeViewPageList = new System.Windows.Forms.TreeView();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAllSelect = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAll = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // treeViewPageList
            // 
            this.treeViewPageList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewPageList.CheckBoxes = true;
            this.treeViewPageList.Location = new System.Drawing.Point(7, 9);
            this.treeViewPageList.Name = "treeViewPageList";
            this.treeViewPageList.Size = new System.Drawing.Size(411, 376);
            this.treeViewPageList.TabIndex = 0;
            this.treeViewPageList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPageList_AfterCheck);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(347, 396);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 25);
            this.simpleButtonCancel.TabIndex = 4;
            this.simpleButtonCancel.Text = "取消(&C)";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonOK.Location = new System.Drawing.Point(259, 396);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 25);
            this.simpleButtonOK.TabIndex = 3;
            this.simpleButtonOK.Text = "确定(&O)";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonAllSelect
            // 
            this.simpleButtonAllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonAllSelect.Location = new System.Drawing.Point(81, 396);
            this.simpleButtonAllSelect.Name = "simpleButtonAllSelect";
            this.simpleButtonAllSelect.Size = new System.Drawing.Size(75, 25);
            this.simpleButtonAllSelect.TabIndex = 80;
            this.simpleButtonAllSelect.Text = "全不选(&A)";
            this.simpleButtonAllSelect.Click += new System.EventHandler(this.simpleButtonAllSelect_Click);
            // 
            // simpleButtonAll
            // 
            this.simpleButtonAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonAll.Location = new System.Drawing.Point(1, 396);
            this.simpleButtonAll.Name = "simpleButtonAll";
            this.simpleButtonAll.Size = new System.Drawing.Size(75, 25);
            this.simpleButtonAll.TabIndex = 79;
            this.simpleButtonAll.Text = "全选(&A)";
            this.simpleButtonAll.Click += new System.EventHandler(this.simpleButtonAll_Click);
            // 
            // formBillSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(426, 431);
            this.Controls.Add(this.simpleButtonAllSelect);
            this.Controls.Add(this.simpleButtonAll);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.treeViewPageList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "formBillSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择打印项(工程范围)";
            this.ResumeLayout(false);

        }
        #endregion
        private TreeNode FindNode(string sTag, TreeNodeCollection colNode)
        {
            foreach(TreeNode nd in colNode)
            {
                if(nd.Tag.ToString().Equals(sTag))
                {
                    return nd;
                }
            }
            return null;
        }
        private void FillPageTree()
        {
            treeViewPageList.Nodes.Clear();
            foreach(DataRow dr in FbillData.PageTable.Rows)
            {
                string strTag = dr["页号"].ToString();
                strTag = strTag.Substring(0, strTag.IndexOf(":"));
                int iCount = (int)dr["打印次数"];

                TreeNode nd = FindNode(strTag, treeViewPageList.Nodes);
                if (nd == null)
                {
                    nd = treeViewPageList.Nodes.Add(dr["页名称"].ToString());
                    nd.Tag = strTag;
                    nd.Checked = false;
                }
                this.FillFromBillTable(nd, iCount);

            }
            treeViewPageList.ExpandAll();
        }
        private void FillFromBillTable(TreeNode nd, int nCount)//根据打印次数生成子节点
        {
            string strExp = string.Format("[{0}]='{1}'", "打印次数", nCount) ;
            DataRow [] drs = FbillData.BillTable.Select(strExp,"");
            string strType = "";
            string sCode="";
            if(drs!=null && drs.Length>0)
            {
                treeViewPageList.AfterCheck -= new TreeViewEventHandler(treeViewPageList_AfterCheck);

                try
                {
                    foreach(DataRow dr in drs)
                    {
                        strType = dr["编码类别"].ToString();
                        sCode = dr["项目编码"].ToString();
                        if(strType!="分部工程" && strType!="分部分项工程" && strType!="措施项目" && strType!="其他项目" && sCode=="分部分项工程")
                        {
                            TreeNode child=nd.Nodes.Add(dr["编码"].ToString()+" "+dr["名称"].ToString());
                            int iRow=(int)(dr["BillRow"]);
                            child.Tag = iRow;//儲存該rows.bill的行號

                            if(dr["打印"]==System.DBNull.Value)
                            {
                                child.Checked = false;
                            }
                            else if ((bool)dr["打印"])
                            {
                                child.Checked = true;
                            }
                            else
                            {
                                child.Checked = false;
                            }

                            if (!child.Checked)
                            {
                                if(dr["选择打印"]==System.DBNull.Value)
                                {
                                    child.Checked = false;
                                }
                                else if ((bool)dr["选择打印"])
                                {
                                    child.Checked = true;
                                }
                                else
                                {
                                    child.Checked = false;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    treeViewPageList.AfterCheck += new TreeViewEventHandler(treeViewPageList_AfterCheck);
                }
            }
        }
        /// <summary>
        /// 选择要打印的报表,返回值表示是否确认打印
        /// </summary>
        public static bool ShowSelectBill(ref BillData bd)
        {
            formBillSelect fbs = new formBillSelect();
            fbs.FbillData = bd;
            fbs.FillPageTree();

            try
            {
                if (fbs.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                fbs.Dispose();
            }
        }

        private int GetSelectedItems(System.Collections.ArrayList arrSelected)
        {
            int nCount=0;
            foreach (TreeNode nd in  treeViewPageList.Nodes)
            {
                foreach (TreeNode child in nd.Nodes)
                {
                    if (child.Checked)
                    {
                        arrSelected.Add(child.Tag);//此時的Tag是整數
                        nCount ++;
                    }
                }
            }
            return nCount;
        }
        private void UpdateBillData(System.Collections.ArrayList arrSelected)
        {
            FbillData.BeginUpdate();
            foreach (DataRow dr in FbillData.BillTable.Rows)
            {
                dr.BeginEdit();
                {
                    if (arrSelected.IndexOf(dr["BillRow"]) >= 0)
                    {
                        dr["选择打印"] = true;
                    }
                    else
                    {
                        dr["选择打印"] = false;
                    }
                }
                dr.EndEdit();
            }
            FbillData.EndUpdate();
        }
        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            System.Collections.ArrayList arrSelected = new System.Collections.ArrayList();
            int nCount = GetSelectedItems(arrSelected);
            if (nCount == 0)
            {
                MessageBox.Show("您还没有选择输出项.");
                return;
            }
            UpdateBillData(arrSelected);
            this.DialogResult = DialogResult.OK;
        }
       
        private void treeViewPageList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeViewPageList.AfterCheck -= new TreeViewEventHandler(treeViewPageList_AfterCheck);

            try
            {
                if (e.Node.Parent == null)//第一层
                {
                    foreach (TreeNode child in e.Node.Nodes)
                    {
                        child.Checked = e.Node.Checked;
                    }
                }
                else//第二层
                {
                    int Checkcount = 0;
                    foreach (TreeNode child in e.Node.Parent.Nodes)
                    {
                        if (child.Checked)
                        {
                            Checkcount ++;
                        }
                    }
                    if (Checkcount == 0)
                    {
                        e.Node.Parent.Checked = false;
                    }

                    if (Checkcount == e.Node.Parent.Nodes.Count)
                    {
                        e.Node.Parent.Checked = true;
                    }
                }
            }
            finally
            {
                treeViewPageList.AfterCheck += new TreeViewEventHandler(treeViewPageList_AfterCheck);
            }
        }

        private void Select_All(bool bSelected)
        {
            foreach (TreeNode nd in treeViewPageList.Nodes)
            {
                nd.Checked = bSelected;
            }
        }

        private void simpleButtonAll_Click(object sender, EventArgs e)
        {
            Select_All(true);
        }

        private void simpleButtonAllSelect_Click(object sender, EventArgs e)
        {
            Select_All(false);
        }
    }
}
