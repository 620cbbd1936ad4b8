/*
 * Lets the user edit one bill row's characters and work info against a catalog of selectable
 * condition values. Assigning m_BillDataRow copies the row's child rows into private working
 * tables marked isNew=true, then adds any codes found only in the matching catalog bill, marked
 * isNew=false. The grids bind to those working tables, and each focus change refreshes the value
 * dropdowns from m_selectSetter. The add, edit and import buttons write to m_selectSetter and save
 * it at once. On closing, the working tables and text boxes are compared with the bill row to warn
 * about discarding changes, or, on OK, the entered values are checked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using Bid.Common;
using Bid.Common.Data;
using Bid.Common.Ctrls;
using Bid.Common.Ctrls.cw;

namespace Bid.Common.Ctrls
{
	using Bid.Common.Ctrls.GUI;	//接口分离给它

    public partial class formBillProp : Form, IRcjView, IZbrBillFxView
    {
        #region yi

        /// <summary>
        /// The setter stores the row before calling InitForm, because InitForm reads it back
        /// through this getter. The header label is written only after the tables are rebuilt. A
        /// null row leaves the tables, the grids and the label as they were.
        /// </summary>
        private DataRow m_BillDataRow
        {
            get
            {
                return billDataRow;
            }
            set
            {
                billDataRow = value;
                InitForm();

                DataRow tempRow = value;
                if (tempRow != null)
                {
                    labelCoder.Text = string.Format("项：{0}  单位：{1}  (项目编号：{2})"
                        , tempRow[ "Description" ]
                        , tempRow[ "Unit" ]
                        , tempRow[ "BillID" ]);
                }

            }
        }

        private void InitForm()
        {
            if (m_BillDataRow == null)
            {
                return;
            }
            // BillCode keeps the code as loaded, and CheckValueChanged later compares it with the
            // row again.
            BillCode = m_BillDataRow[ "BillCode" ].ToString();
            tb_BillName.Text = m_BillDataRow[ "Description" ].ToString();
            tb_Quantity.Text = m_BillDataRow[ "Quantity" ].ToString();
            tb_Unit.Text = m_BillDataRow[ "Unit" ].ToString();
            tb_ProjGLF.Text = m_BillDataRow[ "ProjGLF" ].ToString();

            // The cast needs the row's table to belong to a BillData dataset. Clone copies only
            // the schema, so the working tables start empty and never share rows with the dataset.
            BillData billData = (BillData) m_BillDataRow.Table.DataSet;

            m_CharacterTable = billData.CharacterTable.Clone();
            m_CharacterTable.Columns.Add( "isNew", typeof(bool) );

            m_WorkInfoTable = billData.WorkInfoTable.Clone();
            m_WorkInfoTable.Columns.Add( "isNew", typeof(bool) );

            foreach (DataRow characterRow in m_BillDataRow.GetChildRows( "RelationCharacter" ))
            {
                DataRow characterData = m_CharacterTable.NewRow();

                // The copied array has no entry for the extra isNew column, so the next line sets
                // that flag explicitly.
                characterData.ItemArray = characterRow.ItemArray;
                characterData[ "isNew" ] = true;
                m_CharacterTable.Rows.Add( characterData );
            }

            foreach (DataRow workRow in m_BillDataRow.GetChildRows( "RelationWorkInfo" ))
            {
                DataRow workData = m_WorkInfoTable.NewRow();

                workData.ItemArray = workRow.ItemArray;
                workData[ "isNew" ] = true;
                m_WorkInfoTable.Rows.Add( workData );
            }

            // The catalog key is the first 9 characters of the code, or 10 if the code contains a
            // dash. For example, "010101001001" gives "010101001" and "01-0101001001" gives
            // "01-010100". A shorter code is used whole.
            int index = 0;
            if (BillCode.IndexOf( "-", 0, BillCode.Length ) != -1)
            {
                index = 1;
            }

            string BillCode6 = BillCode.Substring( 0, Math.Min( 9 + index, BillCode.Length ) );
            // Only the first bill row returned for this prefix under catalog 1 supplies default
            // conditions.
            DataSet dsofCatalog = formBrowse.da.GetBillDataByCatalogID( 1, BillCode6 );
            DataRow dr;
            if ((dsofCatalog.Tables[ "Bill" ].Rows.Count > 0))
            {
                dr = dsofCatalog.Tables[ "Bill" ].Rows[ 0 ];
                // Catalog rows are read by position: column 2 is the character code and column 4
                // its default value. A code already in the table keeps its copied value. Because
                // each added row is checked against later ones too, a code repeated in the catalog
                // is added once.
                foreach (DataRow row1 in dr.GetChildRows( "RelationRcj" ))
                {
                    bool flag = false;
                    foreach (DataRow row2 in m_CharacterTable.Rows)
                    {
                        if (row2[ "CharacterDM" ].ToString() == row1[ 2 ].ToString())
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (flag != true)
                    {
                        DataRow newrow = m_CharacterTable.NewRow();
                        newrow[ "CharacterDM" ] = row1[ 2 ];
                        newrow[ "CharacterValue" ] = row1[ 4 ];
                        newrow[ "isNew" ] = false;
                        m_CharacterTable.Rows.Add( newrow );
                    }
                }
                // Same merge for work info, reading column 1 as the code and column 3 as the
                // default value.
                foreach (DataRow row in dr.GetChildRows( "RelationCWSX" ))
                {
                    bool flag = false;
                    foreach (DataRow row2 in m_WorkInfoTable.Rows)
                    {
                        if (row2[ "OtherDM" ].ToString() == row[ 1 ].ToString())
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (flag != true)
                    {
                        DataRow newrow = m_WorkInfoTable.NewRow();
                        newrow[ "OtherDM" ] = row[ 1 ];
                        newrow[ "OtherValue" ] = row[ 3 ];
                        newrow[ "isNew" ] = false;
                        m_WorkInfoTable.Rows.Add( newrow );
                    }
                }
            }
            // Clearing DataMember makes the grid bind to the table itself rather than to a named
            // member.
            gridControlCharacter.DataMember = "";
            gridControlCharacter.DataSource = m_CharacterTable;

            gridControlSpecificWork.DataMember = "";
            gridControlSpecificWork.DataSource = m_WorkInfoTable;

            // Resets every copied and catalog row to Unchanged, so CheckValueChanged reports only
            // edits the user makes from here on. Without it every row would count as Added, and
            // closing would always warn.
            m_CharacterTable.AcceptChanges();
            m_WorkInfoTable.AcceptChanges();

            SetCbItem();
            SetSpecificComBoxState();
        }

        /// <summary>
        /// DataTable.GetChanges returns null when no row is in the requested state, so any non-null
        /// table means a change. Only when it is null does the method fall back to asking the
        /// cataloger.
        /// </summary>
        private bool HasValueChanged(DataTable tableChanged)
        {
            if (tableChanged != null)
            {
                return true;
            }

            if (m_expBasedCataloger.ValueChanged())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 当输入框上值被更改了时，关闭时需要提示
        /// </summary>
        /// <returns></returns>
        private bool CheckValueChanged()
        {
            // Each row state of both tables is checked in turn, and the first change found ends
            // the search. Every null result also asks the cataloger again through HasValueChanged.
            if (HasValueChanged( m_CharacterTable.GetChanges( DataRowState.Modified ) ))
            {
                return true;
            }
            if (HasValueChanged( m_CharacterTable.GetChanges( DataRowState.Deleted ) ))
            {
                return true;
            }
            if (HasValueChanged( m_CharacterTable.GetChanges( DataRowState.Added ) ))
            {
                return true;
            }
            if (HasValueChanged( m_WorkInfoTable.GetChanges( DataRowState.Modified ) ))
            {
                return true;
            }
            if (HasValueChanged( m_WorkInfoTable.GetChanges( DataRowState.Deleted ) ))
            {
                return true;
            }
            if (HasValueChanged( m_WorkInfoTable.GetChanges( DataRowState.Added ) ))
            {
                return true;
            }
            // Last, the header fields are compared as text with the row. The unit box is not part
            // of this comparison.
            if ((m_BillDataRow[ "BillCode" ].ToString() != BillCode) ||
               (m_BillDataRow[ "Description" ].ToString() != tb_BillName.Text) ||
               (m_BillDataRow[ "Quantity" ].ToString() != tb_Quantity.Text) ||
               (m_BillDataRow[ "ProjGLF" ].ToString() != tb_ProjGLF.Text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否需要转换为案例做法
        /// </summary>
        /// <returns></returns>
        public bool CheckHasMb()
        {
            // Returns true for any of three cases: the code starts with "bsmb" (a code of four
            // characters or fewer is compared whole), the description contains '*', or any
            // character or work-info code contains both '*' and '?'. Only the codes are scanned,
            // not their values.
            string billcode = m_BillDataRow[ "BillCode" ].ToString();
            if (billcode.Length > 4)
            {
                billcode = billcode.Substring( 0, 4 );
            }

            if (billcode == "bsmb")
            {
                return true;
            }

            string bz = m_BillDataRow[ "Description" ].ToString();

            if (bz.IndexOf( "*", 0 ) != -1)
            {
                return true;
            }

            foreach (DataRow row in m_CharacterTable.Rows)
            {
                string value = row[ "CharacterDM" ].ToString();
                if ((value.IndexOf( "*", 0 ) != -1) && (value.IndexOf( "?", 0 ) != -1))
                {
                    return true;
                }
            }
            foreach (DataRow row in m_WorkInfoTable.Rows)
            {
                string value = row[ "OtherDM" ].ToString();
                if ((value.IndexOf( "*", 0 ) != -1) && (value.IndexOf( "?", 0 ) != -1))
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// 是否需要转换为案例做法
        /// </summary>
        public bool bHasMb
        {
            get
            {
                return _bHasMb;
            }
            set
            {
                // When set to true, the checkbox is both shown and ticked only if CheckHasMb finds
                // a case. When set to false, it is only unticked and its visibility is left alone.
                // The getter returns the stored flag, not the check result.
                if (value)
                {
                    bool flag = CheckHasMb();
                    checkBoxMB.Visible = flag;
                    checkBoxMB.Checked = flag;

                }
                else
                {
                    checkBoxMB.Checked = false;
                }
                _bHasMb = value;
            }
        }

        /// <summary>
        /// 对话框被关闭时，质询是否先保存（存盘）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formBillProp_Closing( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // Commits any cell still being edited, so row states and values are current before
            // they are compared or checked.
            gridControlCharacter.EndEdit();
            gridControlSpecificWork.EndEdit();
            bool IsYes = false;

            if (DialogResult == DialogResult.OK)
            {
                // On OK, either the character selector or the cataloger can keep the dialog open.
                if (!m_characterSelector.CheckCanClose() || !m_expBasedCataloger.CheckCanClose())
                {
                    e.Cancel = true;
                    return;
                }
            }

            // With unsaved changes and no OK, Yes closes the dialog as Cancel and discards the
            // edits, while No and Cancel both keep it open.
            if (DialogResult != DialogResult.OK && CheckValueChanged())
            {
                DialogResult quesResult = MessageBox.Show( "修改内容尚未存盘，对话框被关闭后将丢弃修改！\n您是否想关闭对话框？", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );

                switch (quesResult)
                {
                    case DialogResult.No:
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        DialogResult = DialogResult.Cancel;
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
            else
            {
                e.Cancel = false;
            }
            // The checks below run only for OK, because the Yes path above has already set the
            // result to Cancel.
            if ((DialogResult == DialogResult.OK) || IsYes)
            {
                if ((checkBoxBzfwlBscs.Checked) || (checkBoxBSCS.Checked))
                {
                    double projGlf;
                    // The check applies only when one of the two boxes is ticked, the project fee
                    // parses to a non-zero number and the rate unit is filled in. For example, a
                    // fee of "12.5" with an empty base rate shows the prompt. OK lets closing
                    // continue, and Cancel moves to the base rate field on tabPage3 and keeps the
                    // dialog open.
                    if ((tb_ProjGLF.Text != "") && double.TryParse( tb_ProjGLF.Text, out projGlf ) && (projGlf != 0) && (tb_ManagerRateUnit.Text.Trim() != ""))
                    {
                        if ((textBoxBaseManagerRate.Text == "") || (System.Convert.ToDouble( textBoxBaseManagerRate.Text ) == 0))
                        {
                            DialogResult quesResult = MessageBox.Show( "您输入了项目管理费但为输入基准管理费，请输入基准管理费或取消", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question );
                            switch (quesResult)
                            {
                                case DialogResult.Cancel:
                                    tabControl1.SelectedTab = tabPage3;
                                    textBoxBaseManagerRate.Focus();
                                    e.Cancel = true;
                                    break;
                            }

                        }
                    }
                }


                // From here the row states are Unchanged. If closing is cancelled below, a later
                // CheckValueChanged sees only text-box or cataloger differences.
                m_CharacterTable.AcceptChanges();
                m_WorkInfoTable.AcceptChanges();

                // Rows flagged isNew (copied from the bill) that have a code must also have a
                // value. Other rows, from the catalog or added in the grid with a null flag, ask
                // before overwriting when both code and value are set. The first refusal or
                // missing value stops the loop and cancels closing.
                foreach (DataRow row in m_CharacterTable.Rows)
                {
                    if ((row[ "isNew" ] != DBNull.Value) && ((bool) row[ "isNew" ] == true))
                    {
                        string m = row[ "CharacterDM" ].ToString();
                        string n = row[ "CharacterValue" ].ToString();

                        if ((m != "") && (n == ""))
                        {
                            MessageBox.Show( "项目特征" + m + "尚未填写数值，请重新输入！", "提示" );
                            e.Cancel = true;
                            return;
                        }
                        continue;
                    }

                    string m2 = row[ "CharacterDM" ].ToString();
                    string n2 = row[ "CharacterValue" ].ToString();
                    if (m2 != "" && n2 != "")
                    {
                        if (MessageBox.Show( "项目特征" + m2 + "的选型与其内容均存在，是否想覆盖它的内容？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        private void formBillProp_Load( object sender, System.EventArgs e )
        {

        }

        private void setLinkDef( object sender, System.EventArgs e )
        {
        }

        #region 自己的添加修改删除选型函数部分
        /// <summary>
        /// Keyboard focus decides the target: the character grid or its value box adds a character
        /// option, and anything else adds a work-info option.
        /// </summary>
        private void addBtn_Click( object sender, System.EventArgs e )
        {
            gridControlCharacter.EndEdit();
            gridControlSpecificWork.EndEdit();
            if (gridControlCharacter.Focused || txt_SelectModel.Focused)
            {
                AddCharacterCondition();
                return;
            }
            AddOtherCondition();
        }





        /// <summary>
        /// Stores the text of txt_SelectModel as a new selectable value for the focused character
        /// code, saves it, and reloads the dropdown. For example, code "C01" with options {"A","B"}
        /// and text "C" gets a new CWTable row (C01, C). The method returns without change for no
        /// row, an empty code, no option list, empty text or an existing value.
        /// </summary>
        private void AddCharacterCondition()
        {
            gridControlCharacter.EndEdit();
            gridControlSpecificWork.EndEdit();
            DataRow currentRow = GetCurrentCharacterRow();

            if (currentRow == null)
            {
                return;
            }

            string curDM = currentRow[ "CharacterDM" ].ToString();

            if (curDM == "")//确保当前行的项目特征代码不是空白
            {
                return;
            }

            // A null list also ends the method, so this path only adds to codes for which
            // GetValues returns an array.
            string[] oldConditions = m_selectSetter.GetValues( curDM );
            if (oldConditions == null)
            {
                return;
            }

            string newConditionValue = txt_SelectModel.Text;
            if (newConditionValue == "")
            {
                return;
            }

            foreach (string theValue in oldConditions)
            {
                if (theValue == newConditionValue)
                {
                    return;
                }
            }

            cbe_CharacterSelectCondition.Properties.Items.Add( newConditionValue );

            DataRow newRow = m_selectSetter.CWTable.NewRow();
            newRow[ "CWDM" ] = curDM;
            newRow[ "CWValue" ] = newConditionValue;
            m_selectSetter.CWTable.Rows.Add( newRow );

            // The new row is accepted and persisted right away, independent of whether the dialog
            // is later confirmed.
            m_selectSetter.CWTable.AcceptChanges();
            m_selectSetter.SaveData();
            SetCbItem();
        }

        /// <summary>
        /// Same flow as AddCharacterCondition for the focused work-info code, using
        /// txt_OtherSelectModel. Duplicates are found by exact string match with Array.IndexOf.
        /// </summary>
        private void AddOtherCondition()
        {
            DataRow currentRow = GetCurrentOtherRow();
            gridControlSpecificWork.EndEdit();
            if (currentRow == null)
            {
                return;
            }

            string curDM = currentRow[ "OtherDM" ].ToString();

            if (curDM == "")//确保当前行的项目特征代码不是空白
            {
                return;
            }
            string[] oldConditions = m_selectSetter.GetValues( curDM );
            if (oldConditions == null)
            {
                return;
            }

            string newConditionValue = txt_OtherSelectModel.Text;

            if (newConditionValue == "")
            {
                return;
            }

            if (Array.IndexOf( oldConditions, newConditionValue ) != -1)
            {
                return;
            }

            cbe_OtherSelectCondition.Properties.Items.Add( newConditionValue );
            DataRow newRow = m_selectSetter.CWTable.NewRow();
            newRow[ "CWDM" ] = curDM;
            newRow[ "CWValue" ] = newConditionValue;
            m_selectSetter.CWTable.Rows.Add( newRow );
            m_selectSetter.CWTable.AcceptChanges();
            m_selectSetter.SaveData();
            SetSpecificComBoxState();
        }

        /// <summary>
        /// Reloads the character value choices for the focused row, but only if that row comes from
        /// a table named "CharacterTable". An empty code clears only the condition list and leaves
        /// txt_SelectModel's items as they were. A null option list leaves the items empty and the
        /// text unchanged.
        /// </summary>
        private void SetCbItem()
        {
            DataRow currentRow = GetCurrentCharacterRow();
            if (currentRow == null)
            {
                return;
            }
            if (currentRow.Table.TableName != "CharacterTable")
            {
                return;
            }

            string curDM = currentRow[ "CharacterDM" ].ToString();
            cbe_CharacterSelectCondition.Properties.Items.Clear();
            if (curDM == "")
            {
                return;
            }

            string[] conditions = m_selectSetter.GetValues( curDM );
            txt_SelectModel.Items.Clear();
            if (conditions == null)
            {
                return;
            }
            txt_SelectModel.Items.AddRange( conditions );
            // Shows the row's current value, which need not be one of the listed options.
            txt_SelectModel.Text = currentRow[ "CharacterValue" ].ToString();
        }

        /// <summary>
        /// Work-info version of SetCbItem. The focused row must come from a table named
        /// "OtherTable", and the choices go into txt_OtherSelectModel.
        /// </summary>
        private void SetSpecificComBoxState()
        {
            DataRow currentRow = GetCurrentOtherRow();
            if (currentRow == null)
            {
                return;
            }
            if (currentRow.Table.TableName != "OtherTable")
            {
                return;
            }

            string curDM = currentRow[ "OtherDM" ].ToString();
            cbe_OtherSelectCondition.Properties.Items.Clear();
            if (curDM == "")
            {
                return;
            }

            string[] conditions = m_selectSetter.GetValues( curDM );
            txt_OtherSelectModel.Items.Clear();
            if (conditions == null)
            {
                return;
            }
            txt_OtherSelectModel.Items.AddRange( conditions );
            txt_OtherSelectModel.Text = currentRow[ "OtherValue" ].ToString();
        }

        private void gridViewCharacter_FocusedRowChanged( object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e )
        {
            SetCbItem();
        }

        private void gridViewOtherWork_FocusedRowChanged( object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e )
        {
            SetSpecificComBoxState();
        }

        /// <summary>
        /// Writes the whole option store in the DiffGram format of XmlWriteMode, chosen in the save
        /// dialog.
        /// </summary>
        private void btnExport_Click( object sender, System.EventArgs e )
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                m_selectSetter.WriteXml( saveFileDialog1.FileName, XmlWriteMode.DiffGram );
                MessageBox.Show( "导出成功！" );
            }
        }

        private void btnImport_Click( object sender, System.EventArgs e )
        {
            // The file dialog opens only after the user agrees to merging, because && stops at the
            // first false test.
            if (MessageBox.Show( "导入的选型将合并到现有选型中，是否继续？", "导入", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes
                && openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The imported options are merged and saved at once, then both dropdowns are
                // reloaded so the current rows show them.
                m_selectSetter.MergeData( openFileDialog1.FileName );
                m_selectSetter.SaveData();
                MessageBox.Show( "导入成功！" );
                SetCbItem();
                SetSpecificComBoxState();
            }
        }

        /// <summary>
        /// Chooses the code by the same focus rule as addBtn_Click, opens the option editor for it,
        /// and then refreshes both dropdowns, since the editor can change either list.
        /// </summary>
        private void editBtn_Click( object sender, System.EventArgs e )
        {
            string DmString = "";
            gridControlCharacter.EndEdit();
            gridControlSpecificWork.EndEdit();
            if (gridControlCharacter.Focused || txt_SelectModel.Focused)
            {
                DataRow currentRow = GetCurrentCharacterRow();
                if (currentRow == null)
                {
                    return;
                }
                if (currentRow.Table.TableName != "CharacterTable")
                {
                    return;
                }
                DmString = currentRow[ "CharacterDM" ].ToString();
            }
            else
            {

                DataRow currentRow = GetCurrentOtherRow();
                if (currentRow == null)
                {
                    return;
                }
                if (currentRow.Table.TableName != "OtherTable")
                {
                    return;
                }
                DmString = currentRow[ "OtherDM" ].ToString();
            }
            cw.formCWEdit.EditCW( m_selectSetter, DmString );
            SetCbItem();
            SetSpecificComBoxState();
        }

        private void btnOk_Click( object sender, System.EventArgs e )
        {
            // Setting DialogResult closes a modal form, which runs formBillProp_Closing and all of
            // its OK checks.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click( object sender, System.EventArgs e )
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 一些事件
        private void gridViewCharacter_CellValueChanged( object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e )
        {
        }
        #endregion

        /// <summary>
        /// Unless m_bGridEditorLoaded is set, typing is rejected when the first appended character
        /// is above 127. For example, old text "AB" and new text "AB中" is cancelled, while "ABc" is
        /// allowed. Deletions and replacements that do not make the text longer pass. When the flag
        /// is set, one change goes through and the flag is cleared.
        /// </summary>
        private void cbe_CharacterSelectCondition_Changing( object sender, ChangingEventArgs e )
        {
            if (e == null)
            {
                return;
            }

            if (e.NewValue == null)
            {
                return;
            }

            string newValue = e.NewValue.ToString();
            string oldText = ( sender as DevExpress.XtraEditors.ComboBox ).Text;

            if (!m_bGridEditorLoaded)
            {
                if (newValue.Length > oldText.Length)
                {
                    string increaseText = newValue.Substring( oldText.Length, ( newValue.Length - oldText.Length ) );

                    // Only the first appended character is tested, so a multi-character append is
                    // judged by its first character.
                    if (increaseText[ 0 ] > 127)   //确保是单字符的追加方式
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else
            {
                m_bGridEditorLoaded = false;
            }
        }

        /// <summary>
        /// Opening an editor on a value column sets the flag, so the editor's first value change is
        /// let through by cbe_CharacterSelectCondition_Changing.
        /// </summary>
        private void gridViewCharacter_ShowingEditor( object sender, System.ComponentModel.CancelEventArgs e )
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if ((gridView.FocusedColumn.FieldName == "CharacterValue") ||
                (gridView.FocusedColumn.FieldName == "OtherValue") )
            {
               
                m_bGridEditorLoaded = true;
            }
        }

        private void cbe_SelectCondition_Enter( object sender, EventArgs e )
        {
            // Entering a condition box also sets the flag, so the first change after focus is
            // accepted.
            m_bGridEditorLoaded = true;
        }

        private void gridViewOtherWork_CellValueChanged( object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e )
        {
        }

        /// <summary>
        /// An excluded bill is never special, whatever its characters. Otherwise it is special as
        /// soon as one character code is recognised as special. GetBillRule is called again for
        /// each row.
        /// </summary>
        private bool IsSpecialBill()
        {
            if (GetBillRule().IsExcludeBill( m_BillDataRow[ "BillCode" ].ToString(), m_BillDataRow[ "Description" ].ToString() ))
            {
                return false;
            }

            foreach (DataRow row in m_CharacterTable.Rows)
            {
                if (GetBillRule().IsSpecialCharacter( row[ "CharacterDM" ].ToString() ))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
	}
}
