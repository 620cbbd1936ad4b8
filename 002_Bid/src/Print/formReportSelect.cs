/*
 * Shows a checkbox tree of a project's report items and collects the checked ones when the user
 * accepts. The tree is built once from the PrjData passed in: a root named after the project, one
 * node per Dtxm row, bill nodes from prjBillData hung beneath them by matching parent IDs, and
 * parentless bills under the root. Checking a node sets the same state on its whole subtree. On
 * accept, a preorder walk sorts the tags of checked nodes into two lists that callers read through
 * M_SelLst and MDT_SelLst.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace Bid.Common.Ctrls.Print
{
	/// <summary>
	/// formReportSelect 的摘要说明。
	/// </summary>
	public class formReportSelect : DevExpress.XtraEditors.XtraForm
	{
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Bid.Common.Data.PrjData myPrjData;
        private System.Windows.Forms.TreeView treeView1;
        private SimpleButton btnAccept;
        private SimpleButton btnCancel;
        /// <summary>
        /// Holds the BillID tags of checked nodes that have image index 1; the MDT list holds the
        /// tags of the checked root and of checked image-0 nodes.
        /// </summary>
        private ArrayList mi_SelLst;
        private ArrayList mi_MDTSelLst;
        public ArrayList M_SelLst
        {
            get { return mi_SelLst; }
        }
        public ArrayList MDT_SelLst
        {
            get { return mi_MDTSelLst; }
        }
        public formReportSelect(Bid.Common.Data.PrjData pd)
		{
            this.mi_SelLst = new ArrayList();
            this.mi_MDTSelLst = new ArrayList();
            InitCtrl(pd);
		}

        private void InitCtrl(Bid.Common.Data.PrjData pd)
        {
            InitializeComponent();
            mi_SelLst.Clear();
            this.myPrjData = pd;
            PrjChildMD(treeView1);
        }
        //递归设置子节点选中状态
        private void RefrushTree(TreeNode parentNode, bool checkValue)
        {
            // Depth-first, so every descendant takes checkValue, not only the direct children.
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                childNode.Checked = checkValue;
                RefrushTree(childNode, checkValue);
            }
        }
        //add报表类型
        private void AddChildNode_BBLX(TreeNodeCollection Items, int ParentID)
        {
            TreeNode myNewNode;
            foreach(DataRow row in myPrjData.prjBillData.Rows)
            {
                // A bill matches when ParentID is 0 and its PARENTID is null or 0, or when
                // PARENTID equals ParentID; for example, ParentID 5 picks the rows with PARENTID
                // 5.
                if((row["PARENTID"] == System.DBNull.Value && ParentID==0) || (row["PARENTID"] != System.DBNull.Value && (int)row["PARENTID"] == ParentID))
                {
                    myNewNode = Items.Add(row["BillName"].ToString());
                    // The tag holds the BillID, and image index 1 keeps the node out of the MDT
                    // list when btnAccept_Click routes it.
                    myNewNode.Tag = (int)row["BillID"];
                    myNewNode.ImageIndex=1;
                    myNewNode.SelectedImageIndex=1;
                }
            }
        }
        //add 子项目
        private void AddChildNode_PrjBD(TreeNodeCollection Items, int ParentID)
        {
            TreeNode myNewNode;
            int myParentID;
            foreach (DataRow row in myPrjData.Dtxm.Rows)
            {
                myNewNode = Items.Add(row["Caption"].ToString());
                myNewNode.ImageIndex = 0;
                myNewNode.SelectedImageIndex = 0;
                // The project node's tag is the row's ParentID, and the same value selects which
                // bills go under it.
                myParentID = (int)row["ParentID"];
                myNewNode.Tag =myParentID ;
                AddChildNode_BBLX(myNewNode.Nodes, myParentID);
            }
            // Bills with no parent are added beside the project nodes, directly under the root.
            AddChildNode_BBLX(Items, 0);
        }
        //项目表单树
        private void PrjChildMD(System.Windows.Forms.TreeView tv)
        {
            // BeginUpdate/EndUpdate inside try/finally keeps the control from redrawing per node
            // and restores drawing even if building throws.
            tv.BeginUpdate();
            try
            {
                tv.Nodes.Clear();

                TreeNode myRootNode = tv.Nodes.Add(myPrjData.PrjName);		// create the root node
                myRootNode.ImageIndex = 0;
                myRootNode.SelectedImageIndex = 0 ;
                // Tag -1 marks the root; since it has no parent, a checked root goes to
                // MDT_SelLst.
                myRootNode.Tag = -1;

                AddChildNode_PrjBD(myRootNode.Nodes, 0);
                
                
                myRootNode.ExpandAll();

                tv.SelectedNode = myRootNode;
            }
            finally
            {
                tv.EndUpdate();
            }
        }
		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formReportSelect));
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(2, 9);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(384, 379);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAccept.Location = new System.Drawing.Point(208, 392);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 25);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "确定";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(296, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // formReportSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(392, 421);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formReportSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "项目预算报表选择";
            this.ResumeLayout(false);

        }
		#endregion

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            RefrushTree(e.Node, e.Node.Checked);
        }

        //按先序取下一个节点(含折叠节点)
        private static TreeNode NextTreeNode(TreeNode node)
        {
            // Example: in Root(A(A1), B), after A1 it climbs to A and returns B; after B it climbs
            // past Root and returns null.
            if (node.Nodes.Count > 0)
                return node.FirstNode;
            while (node != null)
            {
                if (node.NextNode != null)
                    return node.NextNode;
                node = node.Parent;
            }
            return null;
        }

        private void btnAccept_Click(object sender, System.EventArgs e)
        {
            bool bAdd = false;

            TreeNode selectNode=null;
            // The walk starts at the first top-level node, and NextTreeNode then reaches every
            // node through the Nodes collections, whether expanded or not.
            selectNode= this.treeView1.Nodes.Count > 0 ? this.treeView1.Nodes[0] : null;
            while(selectNode!=null)
            {
                bool bMDT = selectNode.Parent == null;
                // The root and project nodes carry image index 0 and bills carry 1; being the root
                // or having index 0 routes a node to the MDT list.
                bool bMBLB = selectNode.ImageIndex == 0;
                if (selectNode.Checked)
                {
                    if (bMDT || bMBLB)
                    {
                        this.mi_MDTSelLst.Add(selectNode.Tag);
                    }
                    else
                    {
                        this.mi_SelLst.Add(selectNode.Tag);
                    }
                    bAdd = true;
                }

                selectNode = NextTreeNode(selectNode);
            }
            // The form gets the OK result only when at least one node was checked; otherwise this
            // handler leaves DialogResult unchanged.
            if (bAdd)
            {
                this.DialogResult = DialogResult.OK;
            }
            
        }
	}
}
