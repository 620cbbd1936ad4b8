namespace Bid.Bidder.UC
{
    partial class UC_ProjectCost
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ProjectCost));
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.tlNodeSum = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTotal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tlNodeSum)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList3
            // 
            this.imageList3.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "p.bmp");
            this.imageList3.Images.SetKeyName(1, "m.bmp");
            // 
            // tlNodeSum
            // 
            this.tlNodeSum.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2,
            this.tlcTotal});
            this.tlNodeSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlNodeSum.Location = new System.Drawing.Point(0, 0);
            this.tlNodeSum.Name = "tlNodeSum";
            this.tlNodeSum.OptionsView.AutoWidth = false;
            this.tlNodeSum.ParentFieldName = "ParentNo";
            this.tlNodeSum.Size = new System.Drawing.Size(831, 364);
            this.tlNodeSum.TabIndex = 19;
            this.tlNodeSum.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.tlNodeSum_ShowingEditor);
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.Caption = "项目组成";
            this.treeListColumn2.FieldName = "Name";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            this.treeListColumn2.OptionsColumn.ReadOnly = true;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 0;
            this.treeListColumn2.Width = 245;
            // 
            // tlcTotal
            // 
            this.tlcTotal.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcTotal.Caption = "金额(元)";
            this.tlcTotal.FieldName = "Total";
            this.tlcTotal.Name = "tlcTotal";
            this.tlcTotal.OptionsColumn.AllowSort = false;
            this.tlcTotal.OptionsColumn.ReadOnly = true;
            this.tlcTotal.Visible = true;
            this.tlcTotal.VisibleIndex = 1;
            this.tlcTotal.Width = 237;
            // 
            // UC_ProjectCost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlNodeSum);
            this.Name = "UC_ProjectCost";
            this.Size = new System.Drawing.Size(831, 364);
            ((System.ComponentModel.ISupportInitialize)(this.tlNodeSum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList3;
        public DevExpress.XtraTreeList.TreeList tlNodeSum;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcTotal;
    }
}
