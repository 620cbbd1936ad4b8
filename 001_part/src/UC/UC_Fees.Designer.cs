namespace Bid.Bidder.UC
{
    partial class UC_Fees
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("常用");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("规范类别");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Fees));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.TvClTree = new System.Windows.Forms.TreeView();
            this.ImgliBase = new System.Windows.Forms.ImageList(this.components);
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.tlFeesMX = new DevExpress.XtraTreeList.TreeList();
            this.C_fycode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.C_fyname = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rii5 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.C_fyspec = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.C_fyunit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.C_fyrate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.C_fyfeeamount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tlFeesMX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rii5)).BeginInit();
            this.SuspendLayout();
            // 
            // TvClTree
            // 
            this.TvClTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.TvClTree.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TvClTree.HideSelection = false;
            this.TvClTree.ImageIndex = 0;
            this.TvClTree.ImageList = this.ImgliBase;
            this.TvClTree.Location = new System.Drawing.Point(0, 0);
            this.TvClTree.Name = "TvClTree";
            treeNode6.Name = "节点0";
            treeNode6.Text = "常用";
            treeNode7.Name = "规范类别";
            treeNode7.Text = "规范类别";
            this.TvClTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7});
            this.TvClTree.SelectedImageIndex = 0;
            this.TvClTree.Size = new System.Drawing.Size(215, 614);
            this.TvClTree.TabIndex = 2;
            this.TvClTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TvClTree_DrawNode);
            this.TvClTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TvClTree_BeforeSelect);
            this.TvClTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvClTree_AfterSelect);
            // 
            // ImgliBase
            // 
            this.ImgliBase.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.ImgliBase.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgliBase.Images.SetKeyName(0, "DieDMrMS.bmp");
            this.ImgliBase.Images.SetKeyName(1, "Fees_Leaf.bmp");
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(215, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 614);
            this.splitterControl1.TabIndex = 4;
            this.splitterControl1.TabStop = false;
            // 
            // tlFeesMX
            // 
            this.tlFeesMX.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.C_fycode,
            this.C_fyname,
            this.C_fyspec,
            this.C_fyunit,
            this.C_fyrate,
            this.C_fyfeeamount});
            this.tlFeesMX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlFeesMX.Location = new System.Drawing.Point(220, 0);
            this.tlFeesMX.Name = "tlFeesMX";
            this.tlFeesMX.ParentFieldName = "feeflag";
            this.tlFeesMX.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rii5});
            this.tlFeesMX.Size = new System.Drawing.Size(580, 614);
            this.tlFeesMX.TabIndex = 5;
            this.tlFeesMX.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.TlFeesMX_CustomDrawNodeCell);
            this.tlFeesMX.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.tlFeesMX_ShowingEditor);
            // 
            // C_fycode
            // 
            this.C_fycode.AppearanceHeader.Options.UseTextOptions = true;
            this.C_fycode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.C_fycode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.C_fycode.Caption = "费用";
            this.C_fycode.FieldName = "fycode";
            this.C_fycode.Name = "C_fycode";
            this.C_fycode.OptionsColumn.AllowSort = false;
            this.C_fycode.Visible = true;
            this.C_fycode.VisibleIndex = 0;
            this.C_fycode.Width = 52;
            // 
            // C_fyname
            // 
            this.C_fyname.AppearanceHeader.Options.UseTextOptions = true;
            this.C_fyname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.C_fyname.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.C_fyname.Caption = "费用名称";
            this.C_fyname.FieldName = "fyname";
            this.C_fyname.Name = "C_fyname";
            this.C_fyname.OptionsColumn.AllowSort = false;
            this.C_fyname.Visible = true;
            this.C_fyname.VisibleIndex = 1;
            this.C_fyname.Width = 61;
            // 
            // rii5
            // 
            this.rii5.AutoHeight = false;
            this.rii5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject16, "", null, null, true)});
            this.rii5.Name = "rii5";
            // 
            // C_fyspec
            // 
            this.C_fyspec.AppearanceHeader.Options.UseTextOptions = true;
            this.C_fyspec.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.C_fyspec.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.C_fyspec.Caption = "计算基础";
            this.C_fyspec.FieldName = "fyspec";
            this.C_fyspec.Name = "C_fyspec";
            this.C_fyspec.OptionsColumn.AllowSort = false;
            this.C_fyspec.Visible = true;
            this.C_fyspec.VisibleIndex = 2;
            this.C_fyspec.Width = 140;
            // 
            // C_fyunit
            // 
            this.C_fyunit.AppearanceHeader.Options.UseTextOptions = true;
            this.C_fyunit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.C_fyunit.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.C_fyunit.Caption = "公式";
            this.C_fyunit.FieldName = "fyunit";
            this.C_fyunit.Name = "C_fyunit";
            this.C_fyunit.OptionsColumn.AllowSort = false;
            this.C_fyunit.Visible = true;
            this.C_fyunit.VisibleIndex = 3;
            this.C_fyunit.Width = 184;
            // 
            // C_fyrate
            // 
            this.C_fyrate.AppearanceHeader.Options.UseTextOptions = true;
            this.C_fyrate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.C_fyrate.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.C_fyrate.Caption = "费率(%)";
            this.C_fyrate.ColumnEdit = this.rii5;
            this.C_fyrate.FieldName = "fyrate";
            this.C_fyrate.Name = "C_fyrate";
            this.C_fyrate.OptionsColumn.AllowSort = false;
            this.C_fyrate.Visible = true;
            this.C_fyrate.VisibleIndex = 4;
            this.C_fyrate.Width = 61;
            // 
            // C_fyfeeamount
            // 
            this.C_fyfeeamount.AppearanceHeader.Options.UseTextOptions = true;
            this.C_fyfeeamount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.C_fyfeeamount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.C_fyfeeamount.Caption = "金额";
            this.C_fyfeeamount.FieldName = "fyamount";
            this.C_fyfeeamount.Name = "C_fyfeeamount";
            this.C_fyfeeamount.OptionsColumn.AllowSort = false;
            this.C_fyfeeamount.Visible = true;
            this.C_fyfeeamount.VisibleIndex = 5;
            this.C_fyfeeamount.Width = 64;
            // 
            // UC_Fees
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlFeesMX);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.TvClTree);
            this.Name = "UC_Fees";
            this.Size = new System.Drawing.Size(800, 614);
            ((System.ComponentModel.ISupportInitialize)(this.tlFeesMX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rii5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 树控件
        /// </summary>
        private System.Windows.Forms.TreeView TvClTree;

        private System.Windows.Forms.ImageList ImgliBase;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraTreeList.TreeList tlFeesMX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn C_fycode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn C_fyname;
        private DevExpress.XtraTreeList.Columns.TreeListColumn C_fyspec;
        private DevExpress.XtraTreeList.Columns.TreeListColumn C_fyunit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn C_fyrate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn C_fyfeeamount;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rii5;
    }
}
