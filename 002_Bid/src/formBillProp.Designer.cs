using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using Bid.Common.Ctrls.GUI;
using StringTable = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV;

namespace Bid.Common.Ctrls
{
    public partial class formBillProp : System.Windows.Forms.Form ,IRcjView ,IZbrBillFxView
    {
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox8;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.Button button1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter2;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private System.Windows.Forms.Label label22;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private System.Windows.Forms.Label label23;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBox2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraEditors.TextEdit textEdit6;

        #region Methods
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(formBillProp));
            persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository();
            repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            persistentRepository2 = new DevExpress.XtraEditors.Repository.PersistentRepository();
            repositoryItemMemoExEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            tabControl = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            panel1 = new System.Windows.Forms.Panel();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            textBox1 = new System.Windows.Forms.TextBox();
            textBox2 = new System.Windows.Forms.TextBox();
            textBox3 = new System.Windows.Forms.TextBox();
            textBox4 = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            textBox5 = new System.Windows.Forms.TextBox();
            textBox6 = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            textBox7 = new System.Windows.Forms.TextBox();
            textBox8 = new System.Windows.Forms.TextBox();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            persistentRepository3 = new DevExpress.XtraEditors.Repository.PersistentRepository();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            label9 = new System.Windows.Forms.Label();
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            groupBox4 = new System.Windows.Forms.GroupBox();
            radioButton1 = new System.Windows.Forms.RadioButton();
            radioButton2 = new System.Windows.Forms.RadioButton();
            radioButton3 = new System.Windows.Forms.RadioButton();
            button1 = new System.Windows.Forms.Button();
            textEdit2 = new DevExpress.XtraEditors.TextEdit();
            groupBox5 = new System.Windows.Forms.GroupBox();
            radioButton4 = new System.Windows.Forms.RadioButton();
            radioButton5 = new System.Windows.Forms.RadioButton();
            radioButton6 = new System.Windows.Forms.RadioButton();
            button2 = new System.Windows.Forms.Button();
            button3 = new System.Windows.Forms.Button();
            label12 = new System.Windows.Forms.Label();
            textBox9 = new System.Windows.Forms.TextBox();
            tabPage3 = new System.Windows.Forms.TabPage();
            checkBox1 = new System.Windows.Forms.CheckBox();
            label13 = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            gridControl2 = new DevExpress.XtraGrid.GridControl();
            contextMenu1 = new System.Windows.Forms.ContextMenu();
            menuItem1 = new System.Windows.Forms.MenuItem();
            menuItem2 = new System.Windows.Forms.MenuItem();
            menuItem3 = new System.Windows.Forms.MenuItem();
            menuItem4 = new System.Windows.Forms.MenuItem();
            persistentRepository4 = new DevExpress.XtraEditors.Repository.PersistentRepository();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            panel3 = new System.Windows.Forms.Panel();
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            splitter1 = new System.Windows.Forms.Splitter();
            splitter2 = new System.Windows.Forms.Splitter();
            gridControl3 = new DevExpress.XtraGrid.GridControl();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl4 = new DevExpress.XtraGrid.GridControl();
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            panel4 = new System.Windows.Forms.Panel();
            simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            tabPage4 = new System.Windows.Forms.TabPage();
            label21 = new System.Windows.Forms.Label();
            textEdit3 = new DevExpress.XtraEditors.TextEdit();
            label22 = new System.Windows.Forms.Label();
            textEdit4 = new DevExpress.XtraEditors.TextEdit();
            label23 = new System.Windows.Forms.Label();
            textEdit5 = new DevExpress.XtraEditors.TextEdit();
            gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            buttonOK = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            checkBox2 = new System.Windows.Forms.CheckBox();
            gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            textEdit6 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemMemoExEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit2)).BeginInit();
            tabControl.SuspendLayout();
            tabPage1.SuspendLayout();
            panel1.SuspendLayout();
            groupBox3.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1)).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit2)).BeginInit();
            groupBox5.SuspendLayout();
            tabPage3.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView4)).BeginInit();
            panel4.SuspendLayout();
            tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit6)).BeginInit();
            this.SuspendLayout();
            // 
            // persistentRepository1
            // 
            persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                repositoryItemMemoExEdit1,
                repositoryItemCheckEdit1,
                repositoryItemComboBox1,
                repositoryItemComboBox2});
            // 
            // repositoryItemMemoExEdit1
            // 
            repositoryItemMemoExEdit1.Name = StringTable.indWBxemGu(34926);
            repositoryItemMemoExEdit1.AllowFocused = false;
            repositoryItemMemoExEdit1.AutoHeight = false;
            repositoryItemMemoExEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemMemoExEdit1.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            repositoryItemMemoExEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.Name = StringTable.indWBxemGu(8446);
            repositoryItemCheckEdit1.AllowFocused = false;
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // repositoryItemComboBox1
            // 
            repositoryItemComboBox1.Name = StringTable.indWBxemGu(4050);
            repositoryItemComboBox1.AllowFocused = false;
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemComboBox1.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            repositoryItemComboBox1.UseCtrlScroll = true;
            // 
            // repositoryItemComboBox2
            // 
            repositoryItemComboBox2.Name = StringTable.indWBxemGu(4076);
            repositoryItemComboBox2.AllowFocused = false;
            repositoryItemComboBox2.AutoHeight = false;
            repositoryItemComboBox2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemComboBox2.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            repositoryItemComboBox2.UseCtrlScroll = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(352, 32);
            label1.Name = StringTable.indWBxemGu(10392);
            label1.Size = new System.Drawing.Size(29, 14);
            label1.TabIndex = 4;
            label1.Text = StringTable.indWBxemGu(2078);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(8, 16);
            label2.Name = StringTable.indWBxemGu(3834);
            label2.Size = new System.Drawing.Size(29, 14);
            label2.TabIndex = 2;
            label2.Text = StringTable.indWBxemGu(7150);
            // 
            // persistentRepository2
            // 
            persistentRepository2.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                repositoryItemMemoExEdit2,
                repositoryItemCheckEdit2});
            // 
            // repositoryItemMemoExEdit2
            // 
            repositoryItemMemoExEdit2.Name = StringTable.indWBxemGu(34980);
            repositoryItemMemoExEdit2.AllowFocused = false;
            repositoryItemMemoExEdit2.AutoHeight = false;
            repositoryItemMemoExEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemMemoExEdit2.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            // 
            // repositoryItemCheckEdit2
            // 
            repositoryItemCheckEdit2.Name = StringTable.indWBxemGu(35034);
            repositoryItemCheckEdit2.AllowFocused = false;
            repositoryItemCheckEdit2.AutoHeight = false;
            repositoryItemCheckEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemCheckEdit2.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // tabControl
            // 
            tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
                tabPage1,
                tabPage2,
                tabPage3});
            tabControl.Name = StringTable.indWBxemGu(15970);
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(688, 424);
            tabControl.TabIndex = 6;
            tabControl.SelectedIndexChanged += new System.EventHandler(a9Aaqrx6aG);
            // 
            // tabPage1
            // 
            tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {
                panel1,
                groupBox1,
                groupBox2,
                groupBox3});
            tabPage1.Location = new System.Drawing.Point(4, 21);
            tabPage1.Name = StringTable.indWBxemGu(35086);
            tabPage1.Size = new System.Drawing.Size(680, 399);
            tabPage1.TabIndex = 0;
            tabPage1.Text = StringTable.indWBxemGu(35102);
            // 
            // panel1
            // 
            panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                simpleButton1,
                simpleButton2,
                simpleButton3,
                simpleButton4});
            panel1.Location = new System.Drawing.Point(0, 374);
            panel1.Name = StringTable.indWBxemGu(3862);
            panel1.Size = new System.Drawing.Size(672, 24);
            panel1.TabIndex = 11;
            // 
            // simpleButton1
            // 
            simpleButton1.AutoSize = false;
            simpleButton1.Font = new System.Drawing.Font(StringTable.indWBxemGu(3878), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            simpleButton1.Image = null;
            simpleButton1.Location = new System.Drawing.Point(568, 2);
            simpleButton1.Name = StringTable.indWBxemGu(3886);
            simpleButton1.Size = new System.Drawing.Size(96, 21);
            simpleButton1.TabIndex = 5;
            simpleButton1.Text = StringTable.indWBxemGu(3908);
            simpleButton1.Click += new System.EventHandler(AftaAbINvu);
            // 
            // simpleButton2
            // 
            simpleButton2.AutoSize = false;
            simpleButton2.Font = new System.Drawing.Font(StringTable.indWBxemGu(3878), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            simpleButton2.Image = null;
            simpleButton2.Location = new System.Drawing.Point(464, 2);
            simpleButton2.Name = StringTable.indWBxemGu(3924);
            simpleButton2.Size = new System.Drawing.Size(96, 21);
            simpleButton2.TabIndex = 4;
            simpleButton2.Text = StringTable.indWBxemGu(3946);
            simpleButton2.Click += new System.EventHandler(Oegadx5Krh);
            // 
            // simpleButton3
            // 
            simpleButton3.AutoSize = false;
            simpleButton3.Font = new System.Drawing.Font(StringTable.indWBxemGu(3878), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            simpleButton3.Image = null;
            simpleButton3.Location = new System.Drawing.Point(168, 0);
            simpleButton3.Name = StringTable.indWBxemGu(3964);
            simpleButton3.Size = new System.Drawing.Size(128, 21);
            simpleButton3.TabIndex = 1;
            simpleButton3.Text = StringTable.indWBxemGu(3990);
            simpleButton3.Click += new System.EventHandler(jOWap08G5n);
            // 
            // simpleButton4
            // 
            simpleButton4.AutoSize = false;
            simpleButton4.Font = new System.Drawing.Font(StringTable.indWBxemGu(3878), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            simpleButton4.Image = null;
            simpleButton4.Location = new System.Drawing.Point(24, 0);
            simpleButton4.Name = StringTable.indWBxemGu(4006);
            simpleButton4.Size = new System.Drawing.Size(128, 21);
            simpleButton4.TabIndex = 0;
            simpleButton4.Text = StringTable.indWBxemGu(4032);
            simpleButton4.Click += new System.EventHandler(PfraKxgsfU);
            // 
            // groupBox1
            // 
            groupBox1.Location = new System.Drawing.Point(368, 141);
            groupBox1.Name = StringTable.indWBxemGu(12818);
            groupBox1.Size = new System.Drawing.Size(304, 232);
            groupBox1.TabIndex = 10;
            groupBox1.TabStop = false;
            groupBox1.Text = StringTable.indWBxemGu(3850);
            // 
            // groupBox2
            // 
            groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            groupBox2.Location = new System.Drawing.Point(8, 141);
            groupBox2.Name = StringTable.indWBxemGu(10534);
            groupBox2.Size = new System.Drawing.Size(352, 232);
            groupBox2.TabIndex = 9;
            groupBox2.TabStop = false;
            groupBox2.Text = StringTable.indWBxemGu(3750);
            // 
            // groupBox3
            // 
            groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
                textBox1,
                textBox2,
                textBox3,
                label2,
                textBox4,
                label3,
                label1,
                label4});
            groupBox3.Location = new System.Drawing.Point(8, 8);
            groupBox3.Name = StringTable.indWBxemGu(35116);
            groupBox3.Size = new System.Drawing.Size(656, 128);
            groupBox3.TabIndex = 8;
            groupBox3.TabStop = false;
            groupBox3.Text = StringTable.indWBxemGu(35140);
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(512, 32);
            textBox1.Name = StringTable.indWBxemGu(10866);
            textBox1.Size = new System.Drawing.Size(128, 21);
            textBox1.TabIndex = 57;
            textBox1.Text = "";
            textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(I9XS0f0CSi);
            textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(XPbSxkaKWS);
            textBox1.TextChanged += new System.EventHandler(d2kSidYTPK);
            // 
            // textBox2
            // 
            textBox2.Location = new System.Drawing.Point(384, 29);
            textBox2.Name = StringTable.indWBxemGu(35164);
            textBox2.Size = new System.Drawing.Size(80, 21);
            textBox2.TabIndex = 1;
            textBox2.Text = "";
            textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(JWfS2DZyKE);
            // 
            // textBox3
            // 
            textBox3.Location = new System.Drawing.Point(8, 32);
            textBox3.Name = StringTable.indWBxemGu(10408);
            textBox3.Size = new System.Drawing.Size(336, 21);
            textBox3.TabIndex = 0;
            textBox3.Text = "";
            textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(Y4oSwjdqv1);
            // 
            // textBox4
            // 
            textBox4.Location = new System.Drawing.Point(8, 72);
            textBox4.Multiline = true;
            textBox4.Name = StringTable.indWBxemGu(35184);
            textBox4.ReadOnly = true;
            textBox4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textBox4.Size = new System.Drawing.Size(640, 48);
            textBox4.TabIndex = 3;
            textBox4.Text = "";
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(8, 56);
            label3.Name = StringTable.indWBxemGu(4352);
            label3.Size = new System.Drawing.Size(100, 24);
            label3.TabIndex = 9;
            label3.Text = StringTable.indWBxemGu(35204);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(464, 32);
            label4.Name = StringTable.indWBxemGu(232);
            label4.Size = new System.Drawing.Size(42, 14);
            label4.TabIndex = 7;
            label4.Text = StringTable.indWBxemGu(35216);
            label4.Click += new System.EventHandler(SfAaWv9R67);
            // 
            // tabPage2
            // 
            tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {
                textBox5,
                textBox6,
                label5,
                label6,
                textBox7,
                textBox8,
                gridControl1,
                label7,
                label8,
                checkEdit1,
                label9,
                textEdit1,
                label10,
                label11,
                groupBox4,
                button1,
                textEdit2,
                groupBox5,
                button2,
                button3,
                label12,
                textBox9});
            tabPage2.Location = new System.Drawing.Point(4, 21);
            tabPage2.Name = StringTable.indWBxemGu(10036);
            tabPage2.Size = new System.Drawing.Size(680, 399);
            tabPage2.TabIndex = 1;
            tabPage2.Text = StringTable.indWBxemGu(35226);
            // 
            // textBox5
            // 
            textBox5.Location = new System.Drawing.Point(112, 72);
            textBox5.Name = StringTable.indWBxemGu(10444);
            textBox5.Size = new System.Drawing.Size(128, 21);
            textBox5.TabIndex = 56;
            textBox5.Text = "";
            textBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(XPbSxkaKWS);
            // 
            // textBox6
            // 
            textBox6.Enabled = false;
            textBox6.Location = new System.Drawing.Point(360, 72);
            textBox6.Name = StringTable.indWBxemGu(35238);
            textBox6.TabIndex = 42;
            textBox6.Text = StringTable.indWBxemGu(9604);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(328, 77);
            label5.Name = StringTable.indWBxemGu(30736);
            label5.Size = new System.Drawing.Size(29, 14);
            label5.TabIndex = 55;
            label5.Text = StringTable.indWBxemGu(8336);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(248, 77);
            label6.Name = StringTable.indWBxemGu(35266);
            label6.Size = new System.Drawing.Size(29, 14);
            label6.TabIndex = 54;
            label6.Text = StringTable.indWBxemGu(35280);
            // 
            // textBox7
            // 
            textBox7.Location = new System.Drawing.Point(112, 16);
            textBox7.MaxLength = 50;
            textBox7.Name = StringTable.indWBxemGu(35288);
            textBox7.Size = new System.Drawing.Size(224, 21);
            textBox7.TabIndex = 35;
            textBox7.Text = "";
            // 
            // textBox8
            // 
            textBox8.Location = new System.Drawing.Point(416, 16);
            textBox8.Name = StringTable.indWBxemGu(10848);
            textBox8.Size = new System.Drawing.Size(48, 21);
            textBox8.TabIndex = 37;
            textBox8.Text = "";
            textBox8.TextChanged += new System.EventHandler(M0AazBb9Gm);
            // 
            // gridControl1
            // 
            gridControl1.Location = new System.Drawing.Point(80, 168);
            gridControl1.MainView = gridView1;
            gridControl1.Name = StringTable.indWBxemGu(10696);
            gridControl1.Size = new System.Drawing.Size(520, 224);
            gridControl1.TabIndex = 45;
            // 
            // persistentRepository3
            // 
            persistentRepository3.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                repositoryItemTextEdit1});
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.Name = StringTable.indWBxemGu(2124);
            repositoryItemTextEdit1.AllowFocused = false;
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn1,
                gridColumn2,
                gridColumn3});
            gridView1.DefaultEdit = repositoryItemTextEdit1;
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            gridView1.Name = StringTable.indWBxemGu(10710);
            gridView1.Click += new System.EventHandler(EjbaJbJRMY);
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = StringTable.indWBxemGu(7150);
            gridColumn1.FieldName = StringTable.indWBxemGu(10724);
            gridColumn1.MinWidth = 20;
            gridColumn1.Name = StringTable.indWBxemGu(2014);
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 266;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = StringTable.indWBxemGu(7176);
            gridColumn2.FieldName = StringTable.indWBxemGu(7946);
            gridColumn2.MinWidth = 20;
            gridColumn2.Name = StringTable.indWBxemGu(2052);
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 169;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = StringTable.indWBxemGu(2078);
            gridColumn3.FieldName = StringTable.indWBxemGu(7966);
            gridColumn3.MinWidth = 20;
            gridColumn3.Name = StringTable.indWBxemGu(2098);
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 51;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(80, 16);
            label7.Name = StringTable.indWBxemGu(10376);
            label7.Size = new System.Drawing.Size(29, 14);
            label7.TabIndex = 41;
            label7.Text = StringTable.indWBxemGu(7150);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(80, 48);
            label8.Name = StringTable.indWBxemGu(10736);
            label8.Size = new System.Drawing.Size(29, 14);
            label8.TabIndex = 43;
            label8.Text = StringTable.indWBxemGu(7176);
            // 
            // checkEdit1
            // 
            checkEdit1.Location = new System.Drawing.Point(376, 40);
            checkEdit1.Name = StringTable.indWBxemGu(10464);
            checkEdit1.Properties.Caption = StringTable.indWBxemGu(10480);
            checkEdit1.Size = new System.Drawing.Size(88, 21);
            checkEdit1.TabIndex = 39;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(80, 77);
            label9.Name = StringTable.indWBxemGu(9236);
            label9.Size = new System.Drawing.Size(29, 14);
            label9.TabIndex = 45;
            label9.Text = StringTable.indWBxemGu(7250);
            // 
            // textEdit1
            // 
            textEdit1.Location = new System.Drawing.Point(464, 208);
            textEdit1.Name = StringTable.indWBxemGu(10426);
            textEdit1.Size = new System.Drawing.Size(64, 21);
            textEdit1.TabIndex = 34;
            textEdit1.Visible = false;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(432, 208);
            label10.Name = StringTable.indWBxemGu(30952);
            label10.Size = new System.Drawing.Size(29, 14);
            label10.TabIndex = 40;
            label10.Text = StringTable.indWBxemGu(7124);
            label10.Visible = false;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(384, 16);
            label11.Name = StringTable.indWBxemGu(9268);
            label11.Size = new System.Drawing.Size(29, 14);
            label11.TabIndex = 42;
            label11.Text = StringTable.indWBxemGu(2078);
            // 
            // groupBox4
            // 
            groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
                radioButton1,
                radioButton2,
                radioButton3});
            groupBox4.Location = new System.Drawing.Point(80, 96);
            groupBox4.Name = StringTable.indWBxemGu(12426);
            groupBox4.Size = new System.Drawing.Size(200, 48);
            groupBox4.TabIndex = 43;
            groupBox4.TabStop = false;
            groupBox4.Text = StringTable.indWBxemGu(10556);
            // 
            // radioButton1
            // 
            radioButton1.Location = new System.Drawing.Point(136, 16);
            radioButton1.Name = StringTable.indWBxemGu(10564);
            radioButton1.Size = new System.Drawing.Size(56, 24);
            radioButton1.TabIndex = 2;
            radioButton1.Text = StringTable.indWBxemGu(10578);
            radioButton1.CheckedChanged += new System.EventHandler(WKsaZMjN5d);
            // 
            // radioButton2
            // 
            radioButton2.Location = new System.Drawing.Point(88, 16);
            radioButton2.Name = StringTable.indWBxemGu(10586);
            radioButton2.Size = new System.Drawing.Size(56, 24);
            radioButton2.TabIndex = 1;
            radioButton2.Text = StringTable.indWBxemGu(10606);
            radioButton2.CheckedChanged += new System.EventHandler(WKsaZMjN5d);
            // 
            // radioButton3
            // 
            radioButton3.Checked = true;
            radioButton3.Location = new System.Drawing.Point(16, 16);
            radioButton3.Name = StringTable.indWBxemGu(10614);
            radioButton3.Size = new System.Drawing.Size(72, 24);
            radioButton3.TabIndex = 0;
            radioButton3.TabStop = true;
            radioButton3.Text = StringTable.indWBxemGu(10626);
            radioButton3.CheckedChanged += new System.EventHandler(WKsaZMjN5d);
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(504, 40);
            button1.Name = StringTable.indWBxemGu(10492);
            button1.Size = new System.Drawing.Size(88, 23);
            button1.TabIndex = 47;
            button1.Text = StringTable.indWBxemGu(10518);
            button1.Click += new System.EventHandler(DOCaVnRI7h);
            // 
            // textEdit2
            // 
            textEdit2.Location = new System.Drawing.Point(112, 40);
            textEdit2.Name = StringTable.indWBxemGu(10350);
            textEdit2.Size = new System.Drawing.Size(264, 21);
            textEdit2.TabIndex = 38;
            // 
            // groupBox5
            // 
            groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
                radioButton4,
                radioButton5,
                radioButton6});
            groupBox5.Location = new System.Drawing.Point(288, 96);
            groupBox5.Name = StringTable.indWBxemGu(12022);
            groupBox5.Size = new System.Drawing.Size(176, 48);
            groupBox5.TabIndex = 44;
            groupBox5.TabStop = false;
            groupBox5.Text = StringTable.indWBxemGu(7290);
            // 
            // radioButton4
            // 
            radioButton4.Location = new System.Drawing.Point(112, 16);
            radioButton4.Name = StringTable.indWBxemGu(10660);
            radioButton4.Size = new System.Drawing.Size(56, 24);
            radioButton4.TabIndex = 2;
            radioButton4.Text = StringTable.indWBxemGu(7068);
            // 
            // radioButton5
            // 
            radioButton5.Checked = true;
            radioButton5.Location = new System.Drawing.Point(64, 16);
            radioButton5.Name = StringTable.indWBxemGu(10672);
            radioButton5.Size = new System.Drawing.Size(56, 24);
            radioButton5.TabIndex = 1;
            radioButton5.TabStop = true;
            radioButton5.Text = StringTable.indWBxemGu(7060);
            // 
            // radioButton6
            // 
            radioButton6.Location = new System.Drawing.Point(16, 16);
            radioButton6.Name = StringTable.indWBxemGu(10684);
            radioButton6.Size = new System.Drawing.Size(72, 24);
            radioButton6.TabIndex = 0;
            radioButton6.Text = StringTable.indWBxemGu(7052);
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(336, 16);
            button2.Name = StringTable.indWBxemGu(8218);
            button2.Size = new System.Drawing.Size(42, 23);
            button2.TabIndex = 36;
            button2.Text = StringTable.indWBxemGu(7414);
            button2.Click += new System.EventHandler(zCgasdBu7E);
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(512, 8);
            button3.Name = StringTable.indWBxemGu(35312);
            button3.TabIndex = 38;
            button3.Text = StringTable.indWBxemGu(35342);
            button3.Click += new System.EventHandler(RJPaY2Njby);
            // 
            // label12
            // 
            label12.Location = new System.Drawing.Point(80, 152);
            label12.Name = StringTable.indWBxemGu(30916);
            label12.TabIndex = 51;
            label12.Text = StringTable.indWBxemGu(10752);
            // 
            // textBox9
            // 
            textBox9.Location = new System.Drawing.Point(280, 72);
            textBox9.Name = StringTable.indWBxemGu(35354);
            textBox9.Size = new System.Drawing.Size(48, 21);
            textBox9.TabIndex = 56;
            textBox9.Text = "";
            textBox9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(XPbSxkaKWS);
            textBox9.TextChanged += new System.EventHandler(d2kSidYTPK);
            // 
            // tabPage3
            // 
            tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {
                checkBox1,
                label13,
                panel2,
                panelControl1,
                panel4});
            tabPage3.Location = new System.Drawing.Point(4, 21);
            tabPage3.Name = StringTable.indWBxemGu(10056);
            tabPage3.Size = new System.Drawing.Size(680, 399);
            tabPage3.TabIndex = 2;
            tabPage3.Text = StringTable.indWBxemGu(31298);
            // 
            // checkBox1
            // 
            checkBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            checkBox1.Location = new System.Drawing.Point(544, 8);
            checkBox1.Name = StringTable.indWBxemGu(35368);
            checkBox1.TabIndex = 33;
            checkBox1.Text = StringTable.indWBxemGu(35390);
            checkBox1.CheckedChanged += new System.EventHandler(T4AaXTHL7k);
            // 
            // label13
            // 
            label13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label13.BackColor = System.Drawing.Color.WhiteSmoke;
            label13.Location = new System.Drawing.Point(16, 8);
            label13.Name = StringTable.indWBxemGu(10124);
            label13.Size = new System.Drawing.Size(656, 23);
            label13.TabIndex = 32;
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                gridControl2,
                panel3,
                splitter1,
                splitter2,
                gridControl3,
                gridControl4});
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 40);
            panel2.Name = StringTable.indWBxemGu(8770);
            panel2.Size = new System.Drawing.Size(680, 327);
            panel2.TabIndex = 29;
            // 
            // gridControl2
            // 
            gridControl2.ContextMenu = contextMenu1;
            gridControl2.DataMember = StringTable.indWBxemGu(8794);
            gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl2.Location = new System.Drawing.Point(24, 6);
            gridControl2.MainView = gridView2;
            gridControl2.Name = StringTable.indWBxemGu(9754);
            gridControl2.Size = new System.Drawing.Size(656, 321);
            gridControl2.TabIndex = 20;
            // 
            // contextMenu1
            // 
            contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                menuItem1,
                menuItem2,
                menuItem3,
                menuItem4});
            // 
            // menuItem1
            // 
            menuItem1.Index = 0;
            menuItem1.Text = StringTable.indWBxemGu(9504);
            menuItem1.Click += new System.EventHandler(nvTamW586g);
            // 
            // menuItem2
            // 
            menuItem2.Index = 1;
            menuItem2.Text = StringTable.indWBxemGu(9578);
            menuItem2.Click += new System.EventHandler(aVPaCvF57O);
            // 
            // menuItem3
            // 
            menuItem3.Index = 2;
            menuItem3.Text = StringTable.indWBxemGu(35402);
            menuItem3.Visible = false;
            menuItem3.Click += new System.EventHandler(f6panOW3wu);
            // 
            // menuItem4
            // 
            menuItem4.Index = 3;
            menuItem4.Text = StringTable.indWBxemGu(7486);
            menuItem4.Click += new System.EventHandler(l3vaEJv1W9);
            // 
            // persistentRepository4
            // 
            persistentRepository4.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                repositoryItemTextEdit2,
                repositoryItemComboBox3,
                repositoryItemCheckEdit3,
                repositoryItemTextEdit3,
                repositoryItemTextEdit4,
                repositoryItemTextEdit5});
            // 
            // repositoryItemTextEdit2
            // 
            repositoryItemTextEdit2.Name = StringTable.indWBxemGu(35414);
            repositoryItemTextEdit2.AllowFocused = false;
            repositoryItemTextEdit2.AutoHeight = false;
            repositoryItemTextEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // repositoryItemComboBox3
            // 
            repositoryItemComboBox3.Name = StringTable.indWBxemGu(8424);
            repositoryItemComboBox3.AllowFocused = false;
            repositoryItemComboBox3.AutoHeight = false;
            repositoryItemComboBox3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemComboBox3.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            repositoryItemComboBox3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemComboBox3.UseCtrlScroll = true;
            // 
            // repositoryItemCheckEdit3
            // 
            repositoryItemCheckEdit3.Name = StringTable.indWBxemGu(35464);
            repositoryItemCheckEdit3.AllowFocused = false;
            repositoryItemCheckEdit3.AutoHeight = false;
            repositoryItemCheckEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // repositoryItemTextEdit3
            // 
            repositoryItemTextEdit3.Name = StringTable.indWBxemGu(4488);
            repositoryItemTextEdit3.AllowFocused = false;
            repositoryItemTextEdit3.AutoHeight = false;
            repositoryItemTextEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // repositoryItemTextEdit4
            // 
            repositoryItemTextEdit4.Name = StringTable.indWBxemGu(8498);
            repositoryItemTextEdit4.AllowFocused = false;
            repositoryItemTextEdit4.AutoHeight = false;
            repositoryItemTextEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // repositoryItemTextEdit5
            // 
            repositoryItemTextEdit5.Name = StringTable.indWBxemGu(8548);
            repositoryItemTextEdit5.AllowFocused = false;
            repositoryItemTextEdit5.AutoHeight = false;
            repositoryItemTextEdit5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // gridView2
            // 
            gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn4,
                gridColumn5,
                gridColumn6,
                gridColumn7});
            gridView2.DefaultEdit = repositoryItemTextEdit3;
            gridView2.Name = StringTable.indWBxemGu(9766);
            gridView2.VertScrollTipFieldName = null;
            gridView2.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(E9vaNvrxJE);
            gridView2.ShowingEditor += new System.ComponentModel.CancelEventHandler(CRfaTuw69w);
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = StringTable.indWBxemGu(7150);
            gridColumn4.FieldName = StringTable.indWBxemGu(8864);
            gridColumn4.MinWidth = 20;
            gridColumn4.Name = StringTable.indWBxemGu(35516);
            gridColumn4.VisibleIndex = 0;
            gridColumn4.Width = 131;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = StringTable.indWBxemGu(7176);
            gridColumn5.FieldName = StringTable.indWBxemGu(8918);
            gridColumn5.MinWidth = 20;
            gridColumn5.Name = StringTable.indWBxemGu(35538);
            gridColumn5.VisibleIndex = 1;
            gridColumn5.Width = 101;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = StringTable.indWBxemGu(2078);
            gridColumn6.FieldName = StringTable.indWBxemGu(8688);
            gridColumn6.MinWidth = 20;
            gridColumn6.Name = StringTable.indWBxemGu(35568);
            gridColumn6.VisibleIndex = 2;
            gridColumn6.Width = 46;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = StringTable.indWBxemGu(8598);
            gridColumn7.ColumnEdit = repositoryItemCheckEdit3;
            gridColumn7.FieldName = StringTable.indWBxemGu(8606);
            gridColumn7.MinWidth = 20;
            gridColumn7.Name = StringTable.indWBxemGu(35592);
            gridColumn7.VisibleIndex = 3;
            gridColumn7.Width = 36;
            // 
            // panel3
            // 
            panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
                label14,
                label15,
                label16});
            panel3.Dock = System.Windows.Forms.DockStyle.Left;
            panel3.Location = new System.Drawing.Point(0, 6);
            panel3.Name = StringTable.indWBxemGu(32378);
            panel3.Size = new System.Drawing.Size(24, 321);
            panel3.TabIndex = 25;
            // 
            // label14
            // 
            label14.BackColor = System.Drawing.Color.WhiteSmoke;
            label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label14.Dock = System.Windows.Forms.DockStyle.Fill;
            label14.Location = new System.Drawing.Point(0, 220);
            label14.Name = StringTable.indWBxemGu(32414);
            label14.Size = new System.Drawing.Size(24, 101);
            label14.TabIndex = 16;
            label14.Text = StringTable.indWBxemGu(7068);
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label14.Click += new System.EventHandler(c8TayvhdqM);
            // 
            // label15
            // 
            label15.BackColor = System.Drawing.Color.WhiteSmoke;
            label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label15.Dock = System.Windows.Forms.DockStyle.Top;
            label15.Location = new System.Drawing.Point(0, 110);
            label15.Name = StringTable.indWBxemGu(32448);
            label15.Size = new System.Drawing.Size(24, 110);
            label15.TabIndex = 16;
            label15.Text = StringTable.indWBxemGu(7060);
            label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label15.Click += new System.EventHandler(c8TayvhdqM);
            // 
            // label16
            // 
            label16.BackColor = System.Drawing.SystemColors.ActiveCaption;
            label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label16.Dock = System.Windows.Forms.DockStyle.Top;
            label16.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            label16.Name = StringTable.indWBxemGu(32462);
            label16.Size = new System.Drawing.Size(24, 110);
            label16.TabIndex = 16;
            label16.Text = StringTable.indWBxemGu(7052);
            label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label16.Click += new System.EventHandler(c8TayvhdqM);
            // 
            // splitter1
            // 
            splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            splitter1.Location = new System.Drawing.Point(0, 3);
            splitter1.Name = StringTable.indWBxemGu(1884);
            splitter1.Size = new System.Drawing.Size(680, 3);
            splitter1.TabIndex = 24;
            splitter1.TabStop = false;
            // 
            // splitter2
            // 
            splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            splitter2.Name = StringTable.indWBxemGu(3762);
            splitter2.Size = new System.Drawing.Size(680, 3);
            splitter2.TabIndex = 23;
            splitter2.TabStop = false;
            // 
            // gridControl3
            // 
            gridControl3.ContextMenu = contextMenu1;
            gridControl3.DataMember = StringTable.indWBxemGu(8794);
            gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl3.MainView = gridView3;
            gridControl3.Name = StringTable.indWBxemGu(9332);
            gridControl3.Size = new System.Drawing.Size(680, 327);
            gridControl3.TabIndex = 14;
            // 
            // gridView3
            // 
            gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn8,
                gridColumn9,
                gridColumn10,
                gridColumn11});
            gridView3.DefaultEdit = repositoryItemTextEdit5;
            gridView3.Name = StringTable.indWBxemGu(9344);
            gridView3.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(E9vaNvrxJE);
            gridView3.ShowingEditor += new System.ComponentModel.CancelEventHandler(CRfaTuw69w);
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = StringTable.indWBxemGu(7150);
            gridColumn8.FieldName = StringTable.indWBxemGu(8864);
            gridColumn8.MinWidth = 20;
            gridColumn8.Name = StringTable.indWBxemGu(32528);
            gridColumn8.VisibleIndex = 0;
            gridColumn8.Width = 131;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = StringTable.indWBxemGu(7176);
            gridColumn9.FieldName = StringTable.indWBxemGu(8918);
            gridColumn9.MinWidth = 20;
            gridColumn9.Name = StringTable.indWBxemGu(32130);
            gridColumn9.VisibleIndex = 1;
            gridColumn9.Width = 101;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = StringTable.indWBxemGu(2078);
            gridColumn10.FieldName = StringTable.indWBxemGu(8688);
            gridColumn10.MinWidth = 20;
            gridColumn10.Name = StringTable.indWBxemGu(32502);
            gridColumn10.VisibleIndex = 2;
            gridColumn10.Width = 46;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = StringTable.indWBxemGu(8598);
            gridColumn11.ColumnEdit = repositoryItemCheckEdit3;
            gridColumn11.FieldName = StringTable.indWBxemGu(8606);
            gridColumn11.MinWidth = 20;
            gridColumn11.Name = StringTable.indWBxemGu(8636);
            gridColumn11.VisibleIndex = 3;
            gridColumn11.Width = 36;
            // 
            // gridControl4
            // 
            gridControl4.ContextMenu = contextMenu1;
            gridControl4.DataMember = StringTable.indWBxemGu(8794);
            gridControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl4.MainView = gridView4;
            gridControl4.Name = StringTable.indWBxemGu(8812);
            gridControl4.Size = new System.Drawing.Size(680, 327);
            gridControl4.TabIndex = 14;
            // 
            // gridView4
            // 
            gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn12,
                gridColumn13,
                gridColumn14,
                gridColumn15});
            gridView4.DefaultEdit = repositoryItemTextEdit4;
            gridView4.Name = StringTable.indWBxemGu(8824);
            gridView4.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(E9vaNvrxJE);
            gridView4.ShowingEditor += new System.ComponentModel.CancelEventHandler(CRfaTuw69w);
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = StringTable.indWBxemGu(7150);
            gridColumn12.FieldName = StringTable.indWBxemGu(8864);
            gridColumn12.MinWidth = 20;
            gridColumn12.Name = StringTable.indWBxemGu(8890);
            gridColumn12.VisibleIndex = 0;
            gridColumn12.Width = 131;
            // 
            // gridColumn13
            // 
            gridColumn13.Caption = StringTable.indWBxemGu(7176);
            gridColumn13.FieldName = StringTable.indWBxemGu(8918);
            gridColumn13.MinWidth = 20;
            gridColumn13.Name = StringTable.indWBxemGu(8952);
            gridColumn13.VisibleIndex = 1;
            gridColumn13.Width = 101;
            // 
            // gridColumn14
            // 
            gridColumn14.Caption = StringTable.indWBxemGu(2078);
            gridColumn14.FieldName = StringTable.indWBxemGu(8688);
            gridColumn14.MinWidth = 20;
            gridColumn14.Name = StringTable.indWBxemGu(8716);
            gridColumn14.VisibleIndex = 2;
            gridColumn14.Width = 46;
            // 
            // gridColumn15
            // 
            gridColumn15.Caption = StringTable.indWBxemGu(8598);
            gridColumn15.ColumnEdit = repositoryItemCheckEdit3;
            gridColumn15.FieldName = StringTable.indWBxemGu(8606);
            gridColumn15.MinWidth = 20;
            gridColumn15.Name = StringTable.indWBxemGu(9036);
            gridColumn15.VisibleIndex = 3;
            gridColumn15.Width = 36;
            // 
            // panelControl1
            // 
            panelControl1.BackColor = System.Drawing.Color.WhiteSmoke;
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Font = new System.Drawing.Font(StringTable.indWBxemGu(3878), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            panelControl1.Name = StringTable.indWBxemGu(9728);
            panelControl1.Size = new System.Drawing.Size(680, 40);
            panelControl1.TabIndex = 28;
            // 
            // panel4
            // 
            panel4.Controls.AddRange(new System.Windows.Forms.Control[] {
                simpleButton5,
                simpleButton6,
                simpleButton7,
                simpleButton8,
                label17,
                label18,
                label19,
                label20,
                panelControl2});
            panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel4.Location = new System.Drawing.Point(0, 367);
            panel4.Name = StringTable.indWBxemGu(1762);
            panel4.Size = new System.Drawing.Size(680, 32);
            panel4.TabIndex = 27;
            // 
            // simpleButton5
            // 
            simpleButton5.Font = new System.Drawing.Font(StringTable.indWBxemGu(3878), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            simpleButton5.Image = ((System.Drawing.Bitmap)(resources.GetObject(StringTable.indWBxemGu(35618))));
            simpleButton5.Location = new System.Drawing.Point(248, 5);
            simpleButton5.Name = StringTable.indWBxemGu(35658);
            simpleButton5.Size = new System.Drawing.Size(76, 20);
            simpleButton5.TabIndex = 22;
            simpleButton5.Tag = StringTable.indWBxemGu(7052);
            simpleButton5.Text = StringTable.indWBxemGu(35686);
            simpleButton5.Click += new System.EventHandler(VV5aHhtG2B);
            // 
            // simpleButton6
            // 
            simpleButton6.Font = new System.Drawing.Font(StringTable.indWBxemGu(3878), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            simpleButton6.Image = ((System.Drawing.Bitmap)(resources.GetObject(StringTable.indWBxemGu(35698))));
            simpleButton6.Location = new System.Drawing.Point(158, 5);
            simpleButton6.Name = StringTable.indWBxemGu(34532);
            simpleButton6.Size = new System.Drawing.Size(76, 20);
            simpleButton6.TabIndex = 21;
            simpleButton6.Tag = StringTable.indWBxemGu(7052);
            simpleButton6.Text = StringTable.indWBxemGu(35402);
            simpleButton6.Visible = false;
            simpleButton6.Click += new System.EventHandler(KwLa9nstAQ);
            // 
            // simpleButton7
            // 
            simpleButton7.Font = new System.Drawing.Font(StringTable.indWBxemGu(3878), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            simpleButton7.Image = ((System.Drawing.Bitmap)(resources.GetObject(StringTable.indWBxemGu(9466))));
            simpleButton7.Location = new System.Drawing.Point(8, 4);
            simpleButton7.Name = StringTable.indWBxemGu(7460);
            simpleButton7.Size = new System.Drawing.Size(64, 20);
            simpleButton7.TabIndex = 19;
            simpleButton7.Tag = StringTable.indWBxemGu(7052);
            simpleButton7.Text = StringTable.indWBxemGu(9504);
            simpleButton7.Click += new System.EventHandler(KLGalZpdV0);
            // 
            // simpleButton8
            // 
            simpleButton8.AutoSize = false;
            simpleButton8.Font = new System.Drawing.Font(StringTable.indWBxemGu(3878), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            simpleButton8.Image = ((System.Drawing.Bitmap)(resources.GetObject(StringTable.indWBxemGu(35736))));
            simpleButton8.Location = new System.Drawing.Point(80, 4);
            simpleButton8.Name = StringTable.indWBxemGu(35786);
            simpleButton8.Size = new System.Drawing.Size(72, 22);
            simpleButton8.TabIndex = 20;
            simpleButton8.Tag = StringTable.indWBxemGu(7052);
            simpleButton8.Text = StringTable.indWBxemGu(9578);
            simpleButton8.Click += new System.EventHandler(FNOaeckBWu);
            // 
            // label17
            // 
            label17.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label17.AutoSize = true;
            label17.BackColor = System.Drawing.Color.WhiteSmoke;
            label17.Location = new System.Drawing.Point(512, 8);
            label17.Name = StringTable.indWBxemGu(9588);
            label17.Size = new System.Drawing.Size(11, 14);
            label17.TabIndex = 9;
            label17.Text = StringTable.indWBxemGu(9604);
            label17.Visible = false;
            // 
            // label18
            // 
            label18.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label18.AutoSize = true;
            label18.BackColor = System.Drawing.Color.WhiteSmoke;
            label18.Location = new System.Drawing.Point(456, 8);
            label18.Name = StringTable.indWBxemGu(9610);
            label18.Size = new System.Drawing.Size(54, 14);
            label18.TabIndex = 8;
            label18.Text = StringTable.indWBxemGu(9628);
            label18.Visible = false;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.BackColor = System.Drawing.Color.WhiteSmoke;
            label19.Location = new System.Drawing.Point(432, 8);
            label19.Name = StringTable.indWBxemGu(9640);
            label19.Size = new System.Drawing.Size(11, 14);
            label19.TabIndex = 7;
            label19.Text = StringTable.indWBxemGu(9604);
            label19.Visible = false;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.BackColor = System.Drawing.Color.WhiteSmoke;
            label20.Location = new System.Drawing.Point(376, 8);
            label20.Name = StringTable.indWBxemGu(30630);
            label20.Size = new System.Drawing.Size(54, 14);
            label20.TabIndex = 6;
            label20.Text = StringTable.indWBxemGu(9678);
            label20.Visible = false;
            // 
            // panelControl2
            // 
            panelControl2.BackColor = System.Drawing.Color.WhiteSmoke;
            panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl2.Font = new System.Drawing.Font(StringTable.indWBxemGu(3878), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            panelControl2.Name = StringTable.indWBxemGu(9690);
            panelControl2.Size = new System.Drawing.Size(680, 32);
            panelControl2.TabIndex = 16;
            // 
            // gridColumn16
            // 
            gridColumn16.Caption = StringTable.indWBxemGu(7250);
            gridColumn16.FieldName = StringTable.indWBxemGu(31484);
            gridColumn16.DisplayFormat.FormatString = StringTable.indWBxemGu(8374);
            gridColumn16.MinWidth = 20;
            gridColumn16.Name = StringTable.indWBxemGu(35824);
            gridColumn16.VisibleIndex = 3;
            gridColumn16.Width = 65;
            // 
            // gridColumn17
            // 
            gridColumn17.Caption = StringTable.indWBxemGu(7250);
            gridColumn17.FieldName = StringTable.indWBxemGu(8980);
            gridColumn17.DisplayFormat.FormatString = StringTable.indWBxemGu(8374);
            gridColumn17.MinWidth = 20;
            gridColumn17.Name = StringTable.indWBxemGu(9356);
            gridColumn17.VisibleIndex = 3;
            gridColumn17.Width = 65;
            // 
            // gridColumn18
            // 
            gridColumn18.Caption = StringTable.indWBxemGu(7250);
            gridColumn18.FieldName = StringTable.indWBxemGu(8980);
            gridColumn18.DisplayFormat.FormatString = StringTable.indWBxemGu(8374);
            gridColumn18.MinWidth = 20;
            gridColumn18.Name = StringTable.indWBxemGu(9008);
            gridColumn18.VisibleIndex = 3;
            gridColumn18.Width = 65;
            // 
            // gridColumn19
            // 
            gridColumn19.Caption = StringTable.indWBxemGu(2006);
            gridColumn19.FieldName = StringTable.indWBxemGu(8662);
            gridColumn19.MinWidth = 20;
            gridColumn19.Name = StringTable.indWBxemGu(35848);
            gridColumn19.VisibleIndex = 0;
            gridColumn19.Width = 50;
            // 
            // gridColumn20
            // 
            gridColumn20.Caption = StringTable.indWBxemGu(9064);
            gridColumn20.ColumnEdit = repositoryItemCheckEdit3;
            gridColumn20.FieldName = StringTable.indWBxemGu(1174);
            gridColumn20.MinWidth = 20;
            gridColumn20.Name = StringTable.indWBxemGu(9944);
            gridColumn20.VisibleIndex = 6;
            gridColumn20.Width = 36;
            // 
            // gridColumn21
            // 
            gridColumn21.Caption = StringTable.indWBxemGu(2006);
            gridColumn21.FieldName = StringTable.indWBxemGu(8662);
            gridColumn21.MinWidth = 20;
            gridColumn21.Name = StringTable.indWBxemGu(8744);
            gridColumn21.VisibleIndex = 0;
            gridColumn21.Width = 50;
            // 
            // gridColumn22
            // 
            gridColumn22.Caption = StringTable.indWBxemGu(9064);
            gridColumn22.ColumnEdit = repositoryItemCheckEdit3;
            gridColumn22.FieldName = StringTable.indWBxemGu(1174);
            gridColumn22.MinWidth = 20;
            gridColumn22.Name = StringTable.indWBxemGu(9382);
            gridColumn22.VisibleIndex = 6;
            gridColumn22.Width = 36;
            // 
            // gridColumn23
            // 
            gridColumn23.Caption = StringTable.indWBxemGu(2006);
            gridColumn23.FieldName = StringTable.indWBxemGu(8662);
            gridColumn23.MinWidth = 20;
            gridColumn23.Name = StringTable.indWBxemGu(8836);
            gridColumn23.VisibleIndex = 0;
            gridColumn23.Width = 50;
            // 
            // gridColumn24
            // 
            gridColumn24.Caption = StringTable.indWBxemGu(9064);
            gridColumn24.ColumnEdit = repositoryItemCheckEdit3;
            gridColumn24.FieldName = StringTable.indWBxemGu(1174);
            gridColumn24.MinWidth = 20;
            gridColumn24.Name = StringTable.indWBxemGu(9072);
            gridColumn24.VisibleIndex = 6;
            gridColumn24.Width = 36;
            // 
            // tabPage4
            // 
            tabPage4.Controls.AddRange(new System.Windows.Forms.Control[] {
                label21,
                textEdit3,
                label22,
                textEdit4,
                label23,
                textEdit5});
            tabPage4.Location = new System.Drawing.Point(22, 4);
            tabPage4.Name = StringTable.indWBxemGu(35870);
            tabPage4.Size = new System.Drawing.Size(654, 319);
            tabPage4.TabIndex = 3;
            tabPage4.Text = StringTable.indWBxemGu(10116);
            tabPage4.Visible = false;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.BackColor = System.Drawing.Color.WhiteSmoke;
            label21.Location = new System.Drawing.Point(240, 152);
            label21.Name = StringTable.indWBxemGu(9300);
            label21.Size = new System.Drawing.Size(54, 14);
            label21.TabIndex = 4;
            label21.Text = StringTable.indWBxemGu(9318);
            // 
            // textEdit3
            // 
            textEdit3.Location = new System.Drawing.Point(304, 144);
            textEdit3.Name = StringTable.indWBxemGu(9192);
            textEdit3.Size = new System.Drawing.Size(112, 21);
            textEdit3.TabIndex = 20;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.BackColor = System.Drawing.Color.WhiteSmoke;
            label22.Location = new System.Drawing.Point(240, 128);
            label22.Name = StringTable.indWBxemGu(30772);
            label22.Size = new System.Drawing.Size(60, 14);
            label22.TabIndex = 2;
            label22.Text = StringTable.indWBxemGu(9284);
            // 
            // textEdit4
            // 
            textEdit4.Location = new System.Drawing.Point(304, 96);
            textEdit4.Name = StringTable.indWBxemGu(9220);
            textEdit4.Size = new System.Drawing.Size(113, 21);
            textEdit4.TabIndex = 18;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.BackColor = System.Drawing.Color.WhiteSmoke;
            label23.Location = new System.Drawing.Point(240, 104);
            label23.Name = StringTable.indWBxemGu(9660);
            label23.Size = new System.Drawing.Size(66, 14);
            label23.TabIndex = 0;
            label23.Text = StringTable.indWBxemGu(9252);
            // 
            // textEdit5
            // 
            textEdit5.Location = new System.Drawing.Point(304, 120);
            textEdit5.Name = StringTable.indWBxemGu(9206);
            textEdit5.Size = new System.Drawing.Size(112, 21);
            textEdit5.TabIndex = 19;
            // 
            // gridColumn25
            // 
            gridColumn25.Caption = StringTable.indWBxemGu(35888);
            gridColumn25.FieldName = StringTable.indWBxemGu(5036);
            gridColumn25.MinWidth = 20;
            gridColumn25.Name = StringTable.indWBxemGu(35904);
            gridColumn25.VisibleIndex = 1;
            gridColumn25.Width = 103;
            // 
            // gridColumn26
            // 
            gridColumn26.Caption = StringTable.indWBxemGu(3850);
            gridColumn26.FieldName = StringTable.indWBxemGu(5062);
            gridColumn26.MinWidth = 20;
            gridColumn26.Name = StringTable.indWBxemGu(35936);
            gridColumn26.VisibleIndex = 2;
            gridColumn26.Width = 90;
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = StringTable.indWBxemGu(4538);
            saveFileDialog1.FileName = StringTable.indWBxemGu(4548);
            saveFileDialog1.Filter = StringTable.indWBxemGu(4560);
            // 
            // openFileDialog1
            // 
            openFileDialog1.DefaultExt = StringTable.indWBxemGu(4538);
            openFileDialog1.FileName = StringTable.indWBxemGu(4548);
            openFileDialog1.Filter = StringTable.indWBxemGu(4560);
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(160, 440);
            buttonOK.Name = StringTable.indWBxemGu(9714);
            buttonOK.Size = new System.Drawing.Size(136, 23);
            buttonOK.TabIndex = 4;
            buttonOK.Text = StringTable.indWBxemGu(312);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(408, 440);
            buttonCancel.Name = StringTable.indWBxemGu(656);
            buttonCancel.Size = new System.Drawing.Size(136, 23);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = StringTable.indWBxemGu(338);
            buttonCancel.Click += new System.EventHandler(EQva7gZo6v);
            // 
            // checkBox2
            // 
            checkBox2.Location = new System.Drawing.Point(568, 440);
            checkBox2.Name = StringTable.indWBxemGu(35976);
            checkBox2.TabIndex = 6;
            checkBox2.Text = StringTable.indWBxemGu(4330);
            checkBox2.Visible = false;
            // 
            // gridColumn27
            // 
            gridColumn27.Caption = StringTable.indWBxemGu(9108);
            gridColumn27.FieldName = StringTable.indWBxemGu(9116);
            gridColumn27.DisplayFormat.FormatString = StringTable.indWBxemGu(9144);
            gridColumn27.MinWidth = 20;
            gridColumn27.Name = StringTable.indWBxemGu(9168);
            gridColumn27.VisibleIndex = 6;
            gridColumn27.Width = 66;
            // 
            // gridColumn28
            // 
            gridColumn28.Caption = StringTable.indWBxemGu(8336);
            gridColumn28.FieldName = StringTable.indWBxemGu(8344);
            gridColumn28.DisplayFormat.FormatString = StringTable.indWBxemGu(8374);
            gridColumn28.MinWidth = 20;
            gridColumn28.Name = StringTable.indWBxemGu(9418);
            gridColumn28.VisibleIndex = 4;
            gridColumn28.Width = 59;
            // 
            // gridColumn29
            // 
            gridColumn29.Caption = StringTable.indWBxemGu(9108);
            gridColumn29.FieldName = StringTable.indWBxemGu(9116);
            gridColumn29.DisplayFormat.FormatString = StringTable.indWBxemGu(9144);
            gridColumn29.MinWidth = 20;
            gridColumn29.Name = StringTable.indWBxemGu(9442);
            gridColumn29.VisibleIndex = 6;
            gridColumn29.Width = 66;
            // 
            // gridColumn30
            // 
            gridColumn30.Caption = StringTable.indWBxemGu(8336);
            gridColumn30.FieldName = StringTable.indWBxemGu(8344);
            gridColumn30.DisplayFormat.FormatString = StringTable.indWBxemGu(8374);
            gridColumn30.MinWidth = 20;
            gridColumn30.Name = StringTable.indWBxemGu(9980);
            gridColumn30.VisibleIndex = 4;
            gridColumn30.Width = 59;
            // 
            // gridColumn31
            // 
            gridColumn31.Caption = StringTable.indWBxemGu(9108);
            gridColumn31.FieldName = StringTable.indWBxemGu(9116);
            gridColumn31.DisplayFormat.FormatString = StringTable.indWBxemGu(9144);
            gridColumn31.MinWidth = 20;
            gridColumn31.Name = StringTable.indWBxemGu(10004);
            gridColumn31.VisibleIndex = 6;
            gridColumn31.Width = 66;
            // 
            // gridColumn32
            // 
            gridColumn32.Caption = StringTable.indWBxemGu(8336);
            gridColumn32.FieldName = StringTable.indWBxemGu(8344);
            gridColumn32.DisplayFormat.FormatString = StringTable.indWBxemGu(8374);
            gridColumn32.MinWidth = 20;
            gridColumn32.Name = StringTable.indWBxemGu(8400);
            gridColumn32.VisibleIndex = 4;
            gridColumn32.Width = 59;
            // 
            // textEdit6
            // 
            textEdit6.Location = new System.Drawing.Point(64, 440);
            textEdit6.Name = StringTable.indWBxemGu(35994);
            textEdit6.Size = new System.Drawing.Size(75, 21);
            textEdit6.TabIndex = 7;
            textEdit6.Text = StringTable.indWBxemGu(35994);
            // 
            // formBillProp
            // 
            AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(688, 472);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                textEdit6,
                checkBox2,
                buttonCancel,
                buttonOK,
                tabControl});
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = StringTable.indWBxemGu(36016);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.indWBxemGu(36044);
            Closing += new System.ComponentModel.CancelEventHandler(JBYaLbfSoc);
            Load += new System.EventHandler(dEsScBPhEY);
            ((System.ComponentModel.ISupportInitialize)(repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemMemoExEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit2)).EndInit();
            tabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1)).EndInit();
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(textEdit2)).EndInit();
            groupBox5.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView4)).EndInit();
            panel4.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(textEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit6)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
