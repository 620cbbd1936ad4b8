/*
 * A modal dialog that edits one bill's DataRow together with its character and work-info child
 * rows. Callers use the static EditBillProp overloads on the shared instance: each loads the row,
 * passes it to the rcjProp and zbrBillFx helpers, shows the form modally and, only on OK, runs
 * SaveAll. Two FlexGrid editors use combo boxes whose item lists come from the SpecialData tables
 * held by formBrowse or from the static valueData. Choosing or clearing a combo value sets a
 * true/false flag on the current grid row. SaveGridData keeps only flagged rows and uses them to
 * replace the bill's child rows in its BillData DataSet.
 */
namespace Bid.Common.Ctrls
{
    using Bid.Common.Ctrls.cw;
    using Bid.Common.Ctrls.GUI;
    using Bid.Common.Data;
    using C1.Win.C1FlexGrid;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using FlexGridEx;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public partial class formBillProp : Form, IRcjView, IZbrBillFxView
    {
        private PersistentRepository persistentRepository1;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private PersistentRepository persistentRepository2;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit2;
        private Label label1;
        private Label label2;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private TextBox txtBillName;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private Label label3;
        private Label label4;
        private TabPage tabPage1;
        private TextBox textBox1;
        private Panel panel1;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private Button button1;
        private Button button2;
        private CheckBox chkApplyAll;
        private TabPage tabPage2;
        private GridControl gridCode;
        private PersistentRepository persistentRepository3;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridView gridView1;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private Label label5;
        private Label label6;
        private CheckEdit checkEdit1;
        private Label label7;
        private TextEdit textEdit1;
        private Label label8;
        private Label label9;
        private GroupBox groupBox3;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private Button button3;
        private TextEdit editCode;
        private GroupBox groupBox4;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private Button button4;
        private Button btnSelectCode;
        private Label lblCode;
        private TabPage tabPage3;
        private PanelControl panelControl1;
        private GridColumn gridColumn6;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private Label label10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private PersistentRepository persistentRepository4;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private RepositoryItemComboBox repositoryItemComboBox3;
        private GridView gridView2;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridView gridView3;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private Panel panel2;
        private Splitter splitter1;
        private Splitter splitter2;
        private GridView gridView4;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridControl gridControl1;
        private GridControl gridControl2;
        private GridControl gridControl3;
        private Label label11;
        private TextEdit textEdit2;
        private Label label12;
        private TextEdit textEdit3;
        private Label label13;
        private TextEdit textEdit4;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private Panel panel3;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private PanelControl panelControl2;
        private GridColumn gridColumn32;
        private TabPage tabPage4;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private CheckBox checkBox1;
        private GroupBox grpBill;
        private Panel panel4;
        private Label label18;
        private Label label19;
        private Label label20;
        private SimpleButton simpleButton7;
        private TabControl tabMain;
        private SimpleButton simpleButton8;
        private ContextMenu contextMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private MenuItem menuItem4;
        private TextBox txtMemo;
        private TextBox textBox2;
        private FlexGridEx.FlexGridEx gridCharacter;
        private FlexGridEx.FlexGridEx gridWorkInfo;
        private TextBox txtCode;
        private Label label21;
        private Label label22;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox txtCount;
        private TextEdit textEdit5;
        private System.ComponentModel.Container components;
        private string billCode;
        private CheckBox checkBox2;
        private TextBox textBox6;
        private ComboBox cboCharacterValue;
        private CheckBox checkBox3;
        private TextBox textBox7;
        private ComboBox cboWorkInfoValue;
        private DataRow billRow;
        /// <summary>
        /// Working table of character rows. SaveGridData prunes it, drops its flag column and
        /// copies what remains into the DataSet's CharacterTable.
        /// </summary>
        private DataTable characterData;
        /// <summary>
        /// Working table of work-info rows, handled the same way as characterData but copied into
        /// WorkInfoTable.
        /// </summary>
        private DataTable workInfoData;
        /// <summary>
        /// Shared dialog used by every static EditBillProp overload, so state set by one call stays
        /// on the form for the next.
        /// </summary>
        private static formBillProp instance;
        private bool applyAll;
        /// <summary>
        /// Static source of value lists, keyed by a row's text, used when the SpData lookup gives
        /// no list.
        /// </summary>
        private static cwData valueData;
        private bool modified;
        /// <summary>
        /// Helper that receives this form as its view. It fills its part of the UI from an
        /// RCJInfoParam and writes it back in SaveRcjProp.
        /// </summary>
        private actRcjProp rcjProp;
        /// <summary>
        /// Helper that receives this form as its view. It is loaded from the bill row in
        /// EditBillProp and persisted in SaveZbrFx.
        /// </summary>
        private actZbrBillFx zbrBillFx;
        private BillData billData;
        private string defaultValue;

        public formBillProp()
        {
            this.billCode = "";
            this.defaultValue = "";
            // PreInitialize runs before the controls are created and InitGridAndSpData runs after.
            // The two helpers are created last, so the controls already exist when this form is
            // handed to them.
            this.PreInitialize();
            this.InitializeComponent();
            this.InitGridAndSpData();
            this.billData = new BillData();
            this.rcjProp = new actRcjProp(this);
            this.zbrBillFx = new actZbrBillFx(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Modal edit entry point. It loads the row, hides chkApplyAll, refreshes both helpers and
        /// sets which code controls are available. It returns true only after an OK close and a
        /// full SaveAll.
        /// </summary>
        public static bool EditBillProp(DataRow dr)
        {
            instance.txtBillName.Focus();
            instance.txtBillName.SelectAll();
            instance.LoadBill(dr);
            instance.chkApplyAll.Hide();
            RCJInfoParam paramObj = new RCJInfoParam(dr);
            instance.rcjProp.UpdateUI(paramObj);
            instance.zbrBillFx.UpdateUI(dr);
            // Example: if IsCodeFixed() is true and txtCode holds only spaces, Trim gives "" and
            // the code stays editable. If it is fixed and holds text, btnSelectCode is disabled
            // and gridCode and lblCode are hidden.
            bool codeEditable = !instance.IsCodeFixed() || (instance.txtCode.Text.Trim() == "");
            instance.btnSelectCode.Enabled = codeEditable;
            // These three controls are re-enabled on every call, whatever codeEditable is, because
            // the shared instance may carry state from an earlier call.
            instance.txtCode.Enabled = true;
            instance.editCode.Enabled = true;
            instance.textBox2.Enabled = true;
            instance.gridCode.Visible = codeEditable;
            instance.lblCode.Visible = codeEditable;
            // Cancel or any other result returns false without saving. Values loaded into the
            // controls stay on the shared instance.
            if (instance.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            instance.SaveAll();
            return true;
        }

        /// <summary>
        /// Variant that carries the caller's bHasMb flag into the dialog. The flag is copied back
        /// only on OK, so after a cancel the caller's value is unchanged. This overload does not
        /// itself hide chkApplyAll or set the code controls.
        /// </summary>
        public static bool EditBillProp(DataRow dr, ref bool bHasMb)
        {
            instance.txtBillName.Focus();
            instance.txtBillName.SelectAll();
            instance.LoadBill(dr);
            instance.bHasMb = bHasMb;
            RCJInfoParam paramObj = new RCJInfoParam(dr);
            instance.rcjProp.UpdateUI(paramObj);
            instance.zbrBillFx.UpdateUI(dr);
            if (instance.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            instance.SaveAll();
            bHasMb = instance.bHasMb;
            return true;
        }

        /// <summary>
        /// Selects the tab page first so the dialog opens on it, then runs the plain overload.
        /// </summary>
        public static bool EditBillProp(DataRow dr, int pgidx)
        {
            instance.tabMain.SelectedIndex = pgidx;
            return EditBillProp(dr);
        }

        /// <summary>
        /// Setting the code also rewrites the grpBill caption through string.Format.
        /// </summary>
        public string BillCode
        {
            get
            {
                return this.billCode;
            }
            set
            {
                this.billCode = value;
                this.grpBill.Text = string.Format("", value);
            }
        }

        /// <summary>
        /// Order matters. SaveGridData writes the bill row's fields and child rows first, so
        /// SaveRcjProp builds its RCJInfoParam from the updated row. SaveZbrFx runs after both.
        /// </summary>
        private void SaveAll()
        {
            this.SaveGridData();
            this.SaveRcjProp();
            this.SaveZbrFx();
        }

        private void SaveZbrFx()
        {
            this.zbrBillFx.Save();
        }

        /// <summary>
        /// Round trip: build a parameter object from the current bill row, let rcjProp fill it
        /// (passed by ref, so Save may replace it), write it back into the row, then let zbrBillFx
        /// refresh its row from this form.
        /// </summary>
        private void SaveRcjProp()
        {
            RCJInfoParam paramObj = new RCJInfoParam(this.GetBillRow());
            this.rcjProp.Save(ref paramObj);
            paramObj.UpdateRow(this.GetBillRow());
            this.zbrBillFx.UpdateZCRow(this);
        }

        /// <summary>
        /// Turns the working tables into the bill's child rows and writes the header fields. It is
        /// reached only from SaveAll after the dialog returns OK.
        /// </summary>
        private void SaveGridData()
        {
            // Rows are removed from the last index down, so a removal never shifts a row that has
            // not been checked yet. Rows whose flag is DBNull or false are dropped.
            for (int i = this.characterData.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = this.characterData.Rows[i];
                if ((row[""] == DBNull.Value) || !((bool)row[""]))
                {
                    this.characterData.Rows.Remove(row);
                }
            }
            // The flag column is removed only after both filters have read it. The ItemArray
            // copies below map values by position, so the working columns must line up with the
            // target table.
            this.characterData.Columns.Remove("");
            for (int j = this.workInfoData.Rows.Count - 1; j >= 0; j--)
            {
                DataRow row2 = this.workInfoData.Rows[j];
                if ((row2[""] == DBNull.Value) || !((bool)row2[""]))
                {
                    this.workInfoData.Rows.Remove(row2);
                }
            }
            this.workInfoData.Columns.Remove("");
            this.GetBillRow()[""] = this.txtBillName.Text;
            this.GetBillRow()["Memo"] = this.txtMemo.Text;
            // double.Parse throws a FormatException if txtCount is empty or not a number, which
            // stops the save at this point.
            this.GetBillRow()["Count"] = double.Parse(this.txtCount.Text);
            this.GetBillRow()[""] = this.bNeedFx;
            // The cast throws if KindNo is DBNull. The value is stamped on every copied child row
            // below.
            int kindNo = (int)this.GetBillRow()["KindNo"];
            // GetChildRows returns an array, so removing those rows from the table inside the loop
            // does not disturb the iteration.
            DataRow[] childRows = this.GetBillRow().GetChildRows("");
            // The cast assumes the bill row belongs to a BillData DataSet. Any other DataSet type
            // throws InvalidCastException.
            BillData data = (BillData)this.GetBillRow().Table.DataSet;
            DataTable characterTable = data.CharacterTable;
            for (int k = childRows.Length - 1; k >= 0; k--)
            {
                characterTable.Rows.Remove(childRows[k]);
            }
            childRows = this.GetBillRow().GetChildRows("");
            DataTable workInfoTable = data.WorkInfoTable;
            for (int m = childRows.Length - 1; m >= 0; m--)
            {
                workInfoTable.Rows.Remove(childRows[m]);
            }
            // Each kept working row becomes a new CharacterTable row. KindNo is overwritten, so
            // every new child row carries the bill's KindNo whatever the working row held.
            foreach (DataRow source in this.characterData.Rows)
            {
                DataRow row3 = characterTable.NewRow();
                row3.ItemArray = source.ItemArray;
                row3["KindNo"] = kindNo;
                characterTable.Rows.Add(row3);
            }
            foreach (DataRow source2 in this.workInfoData.Rows)
            {
                DataRow row4 = workInfoTable.NewRow();
                row4.ItemArray = source2.ItemArray;
                row4["KindNo"] = kindNo;
                workInfoTable.Rows.Add(row4);
            }
            // The description is rebuilt after the child rows are replaced, so TipsString reflects
            // the new rows.
            string tipsString = BillData.GetBillDescription(this.GetBillRow());
            this.GetBillRow()["TipsString"] = tipsString;
            this.applyAll = (this.chkApplyAll.Checked && this.chkApplyAll.Checked);
        }

        /// <summary>
        /// Returns the grid's current row through the form's BindingContext CurrencyManager. It
        /// returns null when the grid has no data source or no current position (Position -1, as
        /// with an empty list).
        /// </summary>
        private DataRow GetCharacterRow()
        {
            if (this.gridCharacter.DataSource == null)
            {
                return null;
            }
            CurrencyManager manager = (CurrencyManager)this.gridCharacter.BindingContext[this.gridCharacter.DataSource, this.gridCharacter.DataMember];
            if (manager.Position == -1)
            {
                return null;
            }
            return (manager.Current as DataRowView).Row;
        }

        /// <summary>
        /// Same lookup as GetCharacterRow, for the work-info grid.
        /// </summary>
        private DataRow GetWorkInfoRow()
        {
            if (this.gridWorkInfo.DataSource == null)
            {
                return null;
            }
            CurrencyManager manager = (CurrencyManager)this.gridWorkInfo.BindingContext[this.gridWorkInfo.DataSource, this.gridWorkInfo.DataMember];
            if (manager.Position == -1)
            {
                return null;
            }
            return (manager.Current as DataRowView).Row;
        }

        /// <summary>
        /// Any non-empty combo text marks the current row true and empty text marks it false. Only
        /// rows left true survive SaveGridData.
        /// </summary>
        private void OnCharacterValueChanged(object sender, EventArgs e)
        {
            DataRow row = this.GetCharacterRow();
            if (row != null)
            {
                string text = this.cboCharacterValue.Text;
                if (text != "")
                {
                    row[""] = true;
                }
                else
                {
                    row[""] = false;
                }
            }
        }

        /// <summary>
        /// Two-step lookup. Match name in ConditionGroup, take the group name from the first match,
        /// then fetch that group's Condition rows. It returns the KindNo of the first condition
        /// whose value equals a value in a characterData row of that group. Failing that, it
        /// returns the first condition flagged as default. Failing both, it returns 0.
        /// </summary>
        private int GetKindNo(string name)
        {
            int kindNo = 0;
            // Single quotes are doubled for the DataTable filter syntax, so a name a'b is sent as
            // 'a''b' and does not end the literal early.
            DataRow[] rows = this.SpData().ConditionGroup.Select(string.Format("{0}= '{1}'", "", name.Replace("'", "''")));
            if (rows == null)
            {
                return kindNo;
            }
            if (rows.Length <= 0)
            {
                return kindNo;
            }
            string groupName = rows[0][""].ToString();
            rows = this.SpData().Condition.Select(string.Format("{0}= '{1}'", "", groupName.Replace("'", "''")));
            if (rows == null)
            {
                return kindNo;
            }
            if (rows.Length <= 0)
            {
                return kindNo;
            }
            foreach (DataRow characterRow in this.characterData.Rows)
            {
                if (characterRow[""].ToString() == groupName)
                {
                    foreach (DataRow conditionRow in rows)
                    {
                        if (characterRow[""].ToString() == conditionRow[""].ToString())
                        {
                            return (int)conditionRow["KindNo"];
                        }
                    }
                }
            }
            foreach (DataRow defaultRow in rows)
            {
                // These casts throw if the default flag or KindNo is DBNull.
                if ((bool)defaultRow[""])
                {
                    return (int)defaultRow["KindNo"];
                }
            }
            return kindNo;
        }

        /// <summary>
        /// Reads spData from formBrowse's single instance on every call, so edits to it are seen at
        /// once.
        /// </summary>
        private SpecialData SpData()
        {
            return formBrowse.GetInstance().spData;
        }

        /// <summary>
        /// Fills cboCharacterValue from the SpData Character table. It returns true when there is
        /// no current row or when the list was filled. It returns false when the row's text is
        /// empty or no Character row matches, which sends OnCharacterValueDropDown to its fallback.
        /// </summary>
        private bool RefreshCharacterValueList(object sender, EventArgs e)
        {
            DataRow row = this.GetCharacterRow();
            if (row == null)
            {
                return true;
            }
            string text = row[""].ToString();
            if (text == "")
            {
                return false;
            }
            int num = this.GetKindNo(text);
            DataTable character = this.SpData().Character;
            // The filter keeps rows matching the row's text in the filtered column, plus rows
            // whose KindNo is 0.
            string filterFormat = "{0}= '{1}' OR {2}=0";
            object[] args = new object[4];
            args[0] = "";
            args[1] = text.Replace("'", "''");
            args[2] = "KindNo";
            args[3] = num;
            DataRow[] rows = character.Select(string.Format(filterFormat, args));
            if (rows == null)
            {
                return false;
            }
            if (rows.Length <= 0)
            {
                return false;
            }
            string value = row[""].ToString();
            this.cboCharacterValue.Items.Clear();
            foreach (DataRow row3 in rows)
            {
                this.cboCharacterValue.Items.Add(row3[""].ToString());
            }
            // The first item equal to the row's current value is selected. With no match, the
            // selection is left unchanged.
            for (int i = 0; i < this.cboCharacterValue.Items.Count; i++)
            {
                if (this.cboCharacterValue.Items[i].ToString() == value)
                {
                    this.cboCharacterValue.SelectedIndex = i;
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Whenever the grid's selected range changes, a DropDownList combo is switched to
        /// DropDown, so values not in the list can be typed.
        /// </summary>
        private void OnCharacterGridRangeChanged(object sender, RangeEventArgs e)
        {
            if ((this.cboCharacterValue != null) && (this.cboCharacterValue.DropDownStyle == ComboBoxStyle.DropDownList))
            {
                this.cboCharacterValue.DropDownStyle = ComboBoxStyle.DropDown;
            }
        }

        /// <summary>
        /// Same marking rule as OnCharacterValueChanged, for work-info rows and cboWorkInfoValue.
        /// </summary>
        private void OnWorkInfoValueChanged(object sender, EventArgs e)
        {
            DataRow row = this.GetWorkInfoRow();
            if (row != null)
            {
                string text = this.cboWorkInfoValue.Text;
                if (text != "")
                {
                    row[""] = true;
                }
                else
                {
                    row[""] = false;
                }
            }
        }

        /// <summary>
        /// The SpData list is tried first. If it cannot be built, the combo allows free typing and
        /// takes its items from valueData. The list stays empty when the row's text is empty or
        /// valueData has nothing. A true result with no current row leaves the combo untouched.
        /// </summary>
        private void OnCharacterValueDropDown(object sender, EventArgs e)
        {
            if (!this.RefreshCharacterValueList(sender, e))
            {
                this.cboCharacterValue.DropDownStyle = ComboBoxStyle.DropDown;
                DataRow row = this.GetCharacterRow();
                if (row != null)
                {
                    string name = row[""].ToString();
                    this.cboCharacterValue.Items.Clear();
                    if (name != "")
                    {
                        string[] values = valueData.GetValues(name);
                        if (values != null)
                        {
                            this.cboCharacterValue.Items.AddRange(values);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Work-info values come only from valueData, keyed by the current row's text. The list is
        /// cleared first, so an empty key or a null result leaves it empty.
        /// </summary>
        private void OnWorkInfoValueDropDown(object sender, EventArgs e)
        {
            DataRow row = this.GetWorkInfoRow();
            if (row != null)
            {
                string text = row[""].ToString();
                this.cboWorkInfoValue.Items.Clear();
                if (text != "")
                {
                    string[] values = valueData.GetValues(text);
                    if (values != null)
                    {
                        this.cboWorkInfoValue.Items.AddRange(values);
                    }
                }
            }
        }
    }
}
