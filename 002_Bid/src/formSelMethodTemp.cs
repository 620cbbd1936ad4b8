/*
 * Shows a modal dialog with a check-box tree of methods read from DefaultValues.xml next to the
 * executable, and returns what the user checked. Each Method element becomes a root node; below
 * it, nesting comes from the dotted KeyValue attributes of child elements, and each non-root
 * node's Tag holds its Memo and Units joined by "@@". AfterCheck keeps the check marks of parents
 * and children consistent, and the Closing handler refuses OK while nothing is selected.
 * SelectMethodTemp runs the dialog and, on OK, copies the selected node texts and their tags into
 * two arrays whose entries match by index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// Summary description for formSelMethodTemp.
	/// </summary>
	public class formSelMethodTemp : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TreeView treeView1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Refilled as a side effect of reading SelectedMethods, in the same order as that
        /// property's result, so it is current only after that property has been read.
        /// </summary>
        public ArrayList SelectedMethodsUnitsMemos;
        public formSelMethodTemp()
		{
			// Methods to Initialize components is supplied by Windows Form Designer.
			//
			InitializeComponent();
            SelectedMethodsUnitsMemos = new ArrayList();
			InitializeMethodTree();
		}

		/// <summary>
		/// Only children whose KeyValue has no dot, such as "3", become direct children of the
		/// method node; each of them is then searched for its own descendants.
		/// </summary>
		private void FillMethodTreeNode(XmlNode xml, TreeNode node) 
		{
            string keyValue;
            TreeNode nodeNew;
			foreach(XmlNode tempNode in xml.ChildNodes)
			{
				keyValue = tempNode.Attributes["KeyValue"].Value;
				if (keyValue.Split(new char[]{'.'}).Length == 1) 
				{
					nodeNew = node.Nodes.Add(tempNode.Attributes["Name"].Value);
                    nodeNew.Tag = tempNode.Attributes["Memo"].Value + "@@" + tempNode.Attributes["Units"].Value;
					FillMethodTreeNode(tempNode, keyValue, nodeNew);
				}
			}

			node.Expand();
		}
		/// <summary>
		/// Worked case: keyParent "3" becomes "3." (length 2). A child "3.1" gives key "3." and
		/// rest "1", so it is added; "3.1.2" has rest "1.2", which contains a dot, so it is left
		/// for the "3.1" level; "3" itself is too short. Only the direct children of xml are
		/// examined.
		/// </summary>
		private void FillMethodTreeNode(XmlNode xml, string keyParent, TreeNode nodeParent) 
		{
			keyParent += ".";
			int KeyLength = keyParent.Length;

			string keyValue, key, other;
			TreeNode node;
			foreach(XmlNode tempNode in xml.ChildNodes)
			{
				keyValue = tempNode.Attributes["KeyValue"].Value;
				if (keyValue.Length > KeyLength)
				{
					key = keyValue.Substring(0, KeyLength);
					other = keyValue.Remove(0, KeyLength);
					if (key == keyParent && other.IndexOf(".") == -1) 
					{
						node = nodeParent.Nodes.Add(tempNode.Attributes["Name"].Value);
                        node.Tag = tempNode.Attributes["Memo"].Value + "@@" + tempNode.Attributes["Units"].Value;
						FillMethodTreeNode(tempNode, keyValue, node);
					}
				}
			}
		}
		private void InitializeMethodTree() 
		{
			treeView1.BeginUpdate();

			try 
			{
                treeView1.Nodes.Clear();

                XmlDocument doc = new XmlDocument();
                // A null resolver stops the loader from fetching external resources referenced by
                // the file.
                doc.XmlResolver = null;
                doc.Load(System.IO.Path.Combine(Application.StartupPath, "DefaultValues.xml"));

				XmlNodeList methods = doc.SelectNodes("RootNode/Method");
				TreeNode nodeNew;
				foreach(XmlNode method in methods)
				{
					nodeNew = treeView1.Nodes.Add(method.Attributes["Name"].Value);
					nodeNew.Tag = "";
					FillMethodTreeNode(method, nodeNew);
				}
			}
			finally
			{
				// Runs even if loading failed, so the tree is redrawn and the first root, if there
				// is one, is selected.
				treeView1.EndUpdate();
				if (treeView1.Nodes.Count > 0)
				{
					treeView1.SelectedNode = treeView1.Nodes[0];
				}
			}
		}


		private bool IsChildsAllChecked(TreeNode node)
		{
			// A leaf counts as not all-checked, so a checked leaf is always collected.
			if(node.Nodes.Count == 0) return false;
			bool AllChecked = true;
			foreach(TreeNode child in node.Nodes)
			{
				if(child.Checked == false)
				{
					AllChecked = false;
					break;
				}
			}

			return AllChecked;
		}

		/// <summary>
		/// A checked node is listed unless every one of its children is checked. The walk always
		/// continues into the children, so for a fully checked parent only its descendants appear.
		/// Text and Tag are added in the same step, which keeps the two lists aligned.
		/// </summary>
		private void GetSelectedMethodNodes(TreeNodeCollection nodes, ArrayList arrSelectedNodes, ArrayList arrSelectedMemoUnitNodes)
		{
			foreach(TreeNode node in nodes)
			{
				if(node.Checked && !IsChildsAllChecked(node))
				{
					arrSelectedNodes.Add(node.Text);
                    arrSelectedMemoUnitNodes.Add(node.Tag);
				}
				GetSelectedMethodNodes(node.Nodes, arrSelectedNodes, arrSelectedMemoUnitNodes);
			}
		}

        public ArrayList SelectedMethods
        {
            get
            {
                ArrayList arrSelectedNodes = new ArrayList();
                this.SelectedMethodsUnitsMemos.Clear();
                GetSelectedMethodNodes(treeView1.Nodes, arrSelectedNodes, this.SelectedMethodsUnitsMemos);
                return arrSelectedNodes;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(formSelMethodTemp));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(360, 16);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(360, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.ImageIndex = -1;
            this.treeView1.Location = new System.Drawing.Point(8, 8);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = -1;
            this.treeView1.Size = new System.Drawing.Size(344, 408);
            this.treeView1.TabIndex = 3;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // formSelMethodTemp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(442, 432);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.treeView1,
                                                                          this.btnCancel,
                                                                          this.btnOk});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSelMethodTemp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择方法概算";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.formSelMethodTemp_Closing);
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Returns false with both arrays null when the dialog is cancelled. SelectedMethods is
		/// read before SelectedMethodsUnitsMemos because reading it refills the latter.
		/// </summary>
		static public bool SelectMethodTemp(out string[] methods, out string[] methodUMs)
		{
			methods = null;
            methodUMs = null;
			formSelMethodTemp form = new formSelMethodTemp();
			if (form.ShowDialog() == DialogResult.OK)
			{
				ArrayList arr = form.SelectedMethods;
				methods = new string[arr.Count];
				for (int i = 0; i < arr.Count; i++)
				{
					methods[i] = arr[i].ToString();
				}
                arr = form.SelectedMethodsUnitsMemos;
                methodUMs = new string[arr.Count];
                for (int i = 0; i < arr.Count; i++)
                {
                    methodUMs[i] = arr[i].ToString();
                }
				return true;
			}
			else
			{
				return false;
			}
		}

		private void formSelMethodTemp_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Keeps the dialog open when OK is chosen with no selection.
			if (this.DialogResult == DialogResult.OK && this.SelectedMethods.Count <= 0)
			{
				MessageBox.Show("请选择方法");
				e.Cancel = true; 
			}
		}

        private void btnOk_Click(object sender, System.EventArgs e)
        {
        }

		/// <summary>
		/// Guards against re-entry: setting Checked inside the handler raises AfterCheck again, and
		/// those nested calls return at once.
		/// </summary>
		bool bDoing = false;
		/// <summary>
		/// Walking up from the changed node, each ancestor is set checked exactly when all its
		/// children are checked. Children are updated only when no ancestor ended fully checked and
		/// the node is expanded, and only direct children change because the guard stops the nested
		/// calls. Example: checking leaf A while its sibling B is checked checks their parent and
		/// skips the child step.
		/// </summary>
		private void treeView1_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (bDoing) return;
			bDoing = true;
			try
			{
				// check parents
				bool bParentChecked = false;
				TreeNode node = e.Node.Parent;
				while(node != null)
				{
					bool bAllChecked = true;
					foreach(TreeNode child in node.Nodes)
					{
						if (child.Checked == false)
						{
							bAllChecked = false;
							break;
						}
					}
					if (bAllChecked) bParentChecked = true;
					node.Checked = bAllChecked;
					node = node.Parent;
				}

				// check children
				if (bParentChecked == false)
				{
					if (e.Node.IsExpanded)
					{
						foreach(TreeNode child in e.Node.Nodes)
						{
							child.Checked = e.Node.Checked;
						}
					}
				}
			}
			finally
			{
				bDoing = false;
			}
		}
	}
}
