/*
 * Backs the pricing side of the bill-item property dialog. Most public properties read and write
 * text boxes, radio buttons and check boxes on the form. Three radio buttons give the price state,
 * which decides whether the price fields can be edited; UpdatePriceState, the Amount setter and
 * txtzhdj_TextChanged then rewrite the per-unit field IQNgpymbM0 from the BillQty and unit columns
 * of the row returned by wFxS87noRn. The explicit IZbrBillFxView members switch between three
 * breakdown grids and set the caption. Grid and button events hand their work to FTHgNK8nd4 and
 * MRAgTGvL6Z, and merged grid rows can be neither painted by default nor edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using Bid.Common;
using Bid.Common.Helper;
using FlexGridEx;
using Bid.Common.Data;
using BillLibs;
using Bid.Common.Ctrls.cw;
using Bid.Common.Ctrls.GUI;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// formBillProp 的摘要说明。
	/// </summary>
	public partial class formBillProp : Form, IRcjView, IZbrBillFxView
    {
        #region 公用接口

        /// <summary>
        /// Like the other string properties here, the value is the raw text of one text box, with
        /// no parsing or checks.
        /// </summary>
        public string Code
        {
            get { return IQASnBKLjh.Text; }
            set { IQASnBKLjh.Text = value; }
        }

        public string sName
        {
            get { return OxegBjLVtF.Text; }
            set { OxegBjLVtF.Text = value; }
        }

        public string SpecName
        {
            get { return c5To2bfSvd.Text; }
            set { c5To2bfSvd.Text = value; }
        }

        public string Units
        {
            get { return Co1gRtRfIP.Text; }
            set { Co1gRtRfIP.Text = value; }
        }

        public string Price
        {
            get { return hmdgAEJZYd.Text; }
            set { hmdgAEJZYd.Text = value; }
        }

        /// <summary>
        /// The setter also rewrites the per-unit field, so assigning Amount has effects beyond the
        /// amount text box.
        /// </summary>
        public string Amount
        {
            get { return DNugd0ft63.Text; }
            set
            {
                this.DNugd0ft63.Text = value;

                // BillQty is read from the row of wFxS87noRn and divides the amount; a zero
                // quantity or an amount that does not parse, such as "--", gives "--" instead of a
                // number.
                double dValue;
                //工程量为零时 综合单价置空
                if (System.Convert.ToDouble(this.wFxS87noRn()["BillQty"]) == 0 || !double.TryParse(value, out dValue))
                {
                    this.IQNgpymbM0.Text = "--";
                }
                else
                {
                    // Example: Amount "300" with BillQty 20 gives "15".
                    this.IQNgpymbM0.Text = System.Convert.ToString(dValue / System.Convert.ToDouble(this.wFxS87noRn()["BillQty"]));
                    
                }

                // When the price is not in the Needed state and the bill unit equals the row's
                // sArrName.AttrValue (case is ignored), the per-unit value is locked to "1" and
                // overrides the quotient just computed.
                if(ps != PriceState.ps_Needed)
                {
                    if (this.Units.ToLower().Equals(wFxS87noRn()[sArrName.AttrValue].ToString().ToLower()))
                    {
                        this.IQNgpymbM0.Enabled = false;
                        this.IQNgpymbM0.Text = "1";
                    }
                    else                        
                        this.IQNgpymbM0.Enabled = true;
                }

            }
        }

        /// <summary>
        /// One of three radio buttons supplies the value; the third is the fallback both ways, so a
        /// value matching neither of the first two texts checks the third.
        /// </summary>
        public string Attrib
        {
            get { 
                if(this.xulohULOSD.Checked)
                    return this.xulohULOSD.Text;
                else if(this.jDIoGDHcfo.Checked)
                    return this.jDIoGDHcfo.Text;
                else
                    return this.aKLoxdUrav.Text;

            }
            set
            {
                if(value == this.xulohULOSD.Text)
                    this.xulohULOSD.Checked = true;
                else if(value == this.jDIoGDHcfo.Text)
                    this.jDIoGDHcfo.Checked = true;
                else
                    this.aKLoxdUrav.Checked = true;
            }
        }

        public bool bDZCL
        {
            get{ return this.Y7xSmwENNN.CheckState == CheckState.Checked; }
            set
            {
                if(value)
                    this.Y7xSmwENNN.CheckState = CheckState.Checked;
                else
                    this.Y7xSmwENNN.CheckState = CheckState.Unchecked;
            }
        }

        public GridControl gc
        {
            get {return F8OSlOvcIG;}
        }

        /// <summary>
        /// The getter tests only the Needed and NotFixed buttons, so Fixed is reported whenever
        /// neither is checked, even if TXkSzRdj24 is not checked.
        /// </summary>
        public PriceState ps
        {
            get
            {
                if(uS1ocKH5hd.Checked)return PriceState.ps_Needed;
                if(ujpoiWkSod.Checked)return PriceState.ps_NotFixed;
                return PriceState.ps_Fixed;
            }
            set
            {
                // Checking one radio button of a group clears the others; a value outside the
                // three cases changes no button but still refreshes the field states.
                PriceState newValue = value;
                switch(newValue)
                {
                    case PriceState.ps_Fixed:
                        this.TXkSzRdj24.Checked = true;
                        break;
                    case PriceState.ps_NotFixed:
                        this.ujpoiWkSod.Checked = true;
                        break;
                    case PriceState.ps_Needed:
                        this.uS1ocKH5hd.Checked = true;
                        break;
                }
                UpdatePriceState();
            }
        }

        #endregion 公用接口

        #region 公用方法

        /// <summary>
        /// Shows the form modally and reports true only when it closes with DialogResult.OK.
        /// </summary>
        public bool Execute()
        {
            return this.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Fixed and NotFixed enable both price fields and reapply the unit-match rule. Needed
        /// disables them and sets price, per-unit value and amount to "--", so dPrice then reads 0.
        /// </summary>
        public void UpdatePriceState()
        {
            switch(ps)
            {
                case PriceState.ps_Fixed:
                    this.hmdgAEJZYd.Enabled = true;
                    this.IQNgpymbM0.Enabled = true;
                    // Called with null sender and args; the handler uses neither.
                    txtzhdj_TextChanged(null, null);
                    break;

                case PriceState.ps_NotFixed:
                    this.hmdgAEJZYd.Enabled = true;
                    this.IQNgpymbM0.Enabled = true;
                    txtzhdj_TextChanged(null, null);
                    break;

                case PriceState.ps_Needed:
                    this.hmdgAEJZYd.Enabled = false;
                    this.IQNgpymbM0.Enabled = false;
                    this.hmdgAEJZYd.Text = "--";
                    this.IQNgpymbM0.Text = "--";
                    this.DNugd0ft63.Text = "--";
                    break;
            }
        }

        /// <summary>
        /// Any text Double.Parse rejects, including "--" or an empty box, yields 0 rather than an
        /// exception.
        /// </summary>
        public double dPrice
        {
            get
            {
                double dPrice = 0;
	
                try
                {
                    dPrice = Double.Parse(Price);
                }
                catch{}

                return dPrice;
            }
        }

        /// <summary>
        /// A price of 0, or one that does not parse, always counts as not fixed, whatever the Fixed
        /// button shows.
        /// </summary>
        public bool bFixedPrice
        {
            get
            {
                if(dPrice == 0)
                    return false;

                return this.TXkSzRdj24.Checked;
            }
            set
            {
                this.TXkSzRdj24.Checked = value;
            }
        }

        #endregion

        /// <summary>
        /// Runs once, before the type is first used: it creates one instance of this form and
        /// stores it in txKgeDgg3X, and keeps the cwData instance in gN8gXG2Zqd.
        /// </summary>
        static formBillProp()
        {
            txKgeDgg3X = new formBillProp();
            gN8gXG2Zqd = cwData.GetInstance();
        }
        
        #region 设置对话框标题和主界面位置

        /// <summary>
        /// 所在的转包或补充分析的Bill行于基础数据表中的Rows
        /// </summary>
        public BillData bd
        {
            get { return FHXgHfS7Vi; }
        }

        public GridControl gcRg
        {
            get {return eW2oew2yg3;}
        }

        public GridControl gcCl
        {
            get {return j3OoXnXL6h;}
        }

        public GridControl gcJx
        {
            get {return C3wo9CMlwJ;}
        }

        public string GLF
        {
            get { return eR5oHy6Vvb.Text; }
            set { eR5oHy6Vvb.Text = value; }
        }

        public string LR
        {
            get { return o7nompW19v.Text; }
            set { o7nompW19v.Text = value; }
        }

        public string SJ
        {
            get { return tq0oN2Nf00.Text; }
            set { tq0oN2Nf00.Text = value; }
        }
        
        /// <summary>
        /// Codes "GCF", "CLF" and "JXF" pick one header label and its grid: gcRg, gcCl or gcJx.
        /// </summary>
        string IZbrBillFxView.Attrib
        {
            get { return onxgZfWKq7; }
            set
            {
                // Setting the current code again returns at once, so the colours are not reset.
                if(onxgZfWKq7 == value)return;
                // The label of the previous code is set back to WhiteSmoke on Black before the new
                // one is highlighted; an unknown code is stored but changes nothing on screen.
                switch(onxgZfWKq7)
                {
                    case "GCF":
                        this.pdMguDreEL.BackColor = System.Drawing.Color.WhiteSmoke;
                        this.pdMguDreEL.ForeColor = System.Drawing.Color.Black;
                        this.eW2oew2yg3.BringToFront();                        
                        break;
                    case "CLF":
                        this.rwngQnXl9A.BackColor = System.Drawing.Color.WhiteSmoke;
                        this.rwngQnXl9A.ForeColor = System.Drawing.Color.Black;
                        this.j3OoXnXL6h.BringToFront();                        
                        break;
                    case "JXF":
                        z1Mg8uTBgV.BackColor = System.Drawing.Color.WhiteSmoke;
                        z1Mg8uTBgV.ForeColor = System.Drawing.Color.Black;
                        this.C3wo9CMlwJ.BringToFront();                        
                        break;
                }
                // The field must be updated between the two switches: the first uses the old code,
                // the second the new one.
                onxgZfWKq7 = value;
                switch(value)
                {
                    case "GCF":
                        this.pdMguDreEL.BackColor = System.Drawing.SystemColors.ActiveCaption;
                        this.pdMguDreEL.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                        this.eW2oew2yg3.BringToFront();                        
                        break;
                    case "CLF":
                        this.rwngQnXl9A.BackColor = System.Drawing.SystemColors.ActiveCaption;
                        this.rwngQnXl9A.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                        this.j3OoXnXL6h.BringToFront();                        
                        break;
                    case "JXF":
                        z1Mg8uTBgV.BackColor = System.Drawing.SystemColors.ActiveCaption;
                        z1Mg8uTBgV.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                        this.C3wo9CMlwJ.BringToFront();                        
                        break;
                }
            }
        }
        
        public bool bNeedFx
        {
            get{ return this.y2OgrMQ6tM.Checked; }
            set{ this.y2OgrMQ6tM.Checked = value; }
        }

        /// <summary>
        /// The setter stores the row even when it is null; only a non-null row updates the caption,
        /// built from its iCRIndex, ProjCode and ProjName columns.
        /// </summary>
        DataRow IZbrBillFxView.BillRow
        {
            get { return UsQgJbRKYI; }
            set
            {
                UsQgJbRKYI = value;
                DataRow billRow = UsQgJbRKYI;
                if(billRow != null)
                {
                    this.TwLoobnpsN.Text = string.Format("分析工程量(序号:{0},编号:{1},项目:{2})",
                        billRow["iCRIndex"],	// 序号
                        billRow["ProjCode"],
                        billRow["ProjName"]);
                }
            }
        }

        #endregion

        private void btnZbrFxRcj_Click(object sender, System.EventArgs e)
        {
            FTHgNK8nd4.Search();
        }

        private void btnFindZbrFxRcj_Click(object sender, System.EventArgs e)
        {
            FTHgNK8nd4.FindDzcl();
        }

        private void txtRcj_TextChanged(object sender, System.EventArgs e)
        {
            FTHgNK8nd4.SelectRcj();
        }

        /// <summary>
        /// Going through the properties means Amount's setter runs: "--" does not parse, so the
        /// per-unit field becomes "--" too, unless the unit-match rule sets it to "1".
        /// </summary>
        private void btnRcjPropClear_Click(object sender, System.EventArgs e)
        {
            this.sName = "";
            this.SpecName = "";
            this.Price = "--";
            this.Amount = "--";
        }

        #region 组织细目的转包分析处理

        // GLFGrid

        private void btnGLFAdd_Click(object sender, System.EventArgs e)
        {
            MRAgTGvL6Z.Add();
        }

        private void btnGLFRemove_Click(object sender, System.EventArgs e)
        {
            MRAgTGvL6Z.Remove();
        }

        private void btnGLFAutoFill_Click(object sender, System.EventArgs e)
        {
            MRAgTGvL6Z.AutoFill();
        }

        // ZCFGrid

        private void chkSTGF_CheckedChanged(object sender, System.EventArgs e)
        {
            // Reads the item code from the bill row; earth items, as judged by Utils.IsEarthItem,
            // may never need analysis, so the box is cleared for them.
            string drBill_itemCode = wFxS87noRn()[sItemCode.AttrValue].ToString();
            if (Bid.Common.Helper.Utils.IsEarthItem(drBill_itemCode))
            {
                this.y2OgrMQ6tM.Checked = false; 
            }
            this.bNeedFx = this.y2OgrMQ6tM.Checked;
            this.y2OgrMQ6tM.Checked = this.bNeedFx;
        }
        
        /// <summary>
        /// The clicked label's text is used as the code, so only labels whose text is exactly
        /// "GCF", "CLF" or "JXF" switch the grid.
        /// </summary>
        private void labelGCF_Click(object sender, System.EventArgs e)
        {
            ((IZbrBillFxView)this).Attrib = (sender as Label).Text;            
        }

        #endregion

        #region ZbGroup

        /// <summary>
        /// Rows whose iMergeState converts to true have default painting turned off in every column
        /// except cLSJ, so only that column shows its content.
        /// </summary>
        private void ZbGridEx_RowCellCustomDraw(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            DataRow currRow = view.GetDataRow(e.RowHandle);
            if(currRow == null)return;
            bool IsMergedRow = ConvertType.Convert2bool(currRow["iMergeState"]);
            if(IsMergedRow)
            {
                if(e.Column.FieldName == "cLSJ")return;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the focused row, which is the row about to be edited, and blocks editing when it
        /// is merged.
        /// </summary>
        private void ZbGridEx_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView view = sender as GridView;
            DataRow currRow = view.GetDataRow(view.FocusedRowHandle);
            if(currRow == null)return;
            bool IsMergedRow = ConvertType.Convert2bool(currRow["iMergeState"]);
            if(IsMergedRow) e.Cancel = true;
        }

        #endregion

        #region 组织综合转包分析处理
        private void zbrBillFx_gc_DoubleClick(object sender, EventArgs e)
        {
            MRAgTGvL6Z.SelectRcj();
        }

        private void rbNeedPrice_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePriceState();
        }
       
        // ZbGrid AddRow
        private void btnZbGridAdd_Click(object sender, EventArgs e)
        {
            MRAgTGvL6Z.Add();
        }

        // ZbGrid RemoveRow
        private void btnZbGridRemove_Click(object sender, EventArgs e)
        {
            MRAgTGvL6Z.RemoveRows();
        }

        // ZbGrid AutoFill		
        private void btnZbGridAutoFill_Click(object sender, EventArgs e)
        {
            MRAgTGvL6Z.AutoFill();
        }

        // 双击选择
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            MRAgTGvL6Z.SelectRcj();
        }

        /// <summary>
        /// The third tab (index 2) refreshes the ZC row through MRAgTGvL6Z each time it is
        /// selected.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.SWFgalHA9I.SelectedIndex == 2)
            {
                this.MRAgTGvL6Z.UpdateZCRow(this);                
            }
        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 自动计算返回 单价
        /// </summary>
        private void txtzhdj_TextChanged(object sender, System.EventArgs e)
        {
            // Despite the summary, nothing is calculated. Outside the Needed state the per-unit
            // field is either locked to "1" when the units match, or enabled and reset to "--".
            if(this.ps != PriceState.ps_Needed)
            {
                if (this.Units.ToLower().Equals(wFxS87noRn()[sArrName.AttrValue].ToString().ToLower()))
                {
                    this.IQNgpymbM0.Enabled = false;
                    this.IQNgpymbM0.Text = "1";
                }
                else
                {
                    this.IQNgpymbM0.Enabled = true;
                    this.IQNgpymbM0.Text = "--";
                }
            }
        }
        /// <summary>
        /// 计算工程量
        /// </summary>
        private void clcamount(object sender, System.EventArgs e)
        {
            // Amount is the product of pYbgDnpZGK and the per-unit value; text that fails to
            // convert counts as 0. Example: "12.5" and "4" give "50", while "--" gives "0".
            double dprice = 0;
            try
            {
                dprice = Convert.ToDouble(pYbgDnpZGK.Text);
            }
            catch
            {
            }
            double iprice = 0;
            try
            {
                iprice = Convert.ToDouble(IQNgpymbM0.Text);
            }
            catch
            {
            }
            // Setting the text box directly skips the Amount setter, so the per-unit value is not
            // divided back.
            this.DNugd0ft63.Text = Convert.ToString(dprice * iprice);
        }
        /// <summary>
        /// 单位（先到数量） 
        /// </summary>
        private void txtUnits_TextChanged(object sender, System.EventArgs e)
        {
            // Focus moves on every text change, so typing one character in the units box sends the
            // caret on.
            this.KWXSfX0cBt.Focus();
        }
        /// <summary>
        /// huiche 到规格型号
        /// </summary>
        private void txtBillQty_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next box and selects its contents so typing replaces them.
            if (e.KeyCode == Keys.Return)
            {
                Qvfgfobi8o.Focus();
                Qvfgfobi8o.SelectAll();
            }
        }
        // 回车到价格
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                pYbgDnpZGK.Focus();
                pYbgDnpZGK.SelectAll();
            }
        }
        // 回车到综合单价
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.gSkgK5PHQC.Focus();
            }
        }
 
        /// <summary>
        /// 计算工程量
        /// </summary>
        private void txtzhdj_Leave(object sender, System.EventArgs e)
        {
            // Same calculation as clcamount, run when the per-unit field loses focus.
            double dprice = 0;
            try
            {
                dprice = Convert.ToDouble(pYbgDnpZGK.Text);
            }
            catch
            {
            }
            double iprice = 0;
            try
            {
                iprice = Convert.ToDouble(IQNgpymbM0.Text);
            }
            catch
            {
            }
            this.DNugd0ft63.Text = Convert.ToString(dprice * iprice);
            
        }
        // 数字及小数
        private void txtBillQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            // The character is cut to a byte and cast to Keys, so Keys.D0 to Keys.D9 (48 to 57)
            // match the characters '0' to '9', and Keys.Back (8) matches backspace.
            Keys keyCode = (Keys)(byte)e.KeyChar;//获取按键按下的值
            // A second decimal point is rejected: with "3.5" already in the box, '.' is swallowed.
            if (e.KeyChar == '.' && sender is TextBox)//按下点，判断其他有没有点
            {
                TextBox txt = sender as TextBox;
                if (txt.Text.IndexOf(".") >= 0)
                    e.Handled = true;
            }
            // Any character that is not a digit, '.', or backspace is swallowed; for example 'a'
            // (97) is dropped.
            if (!((int)keyCode >= (int)Keys.D0 && (int)keyCode <= (int)Keys.D9))//不是数字键
                if (e.KeyChar != '.' && keyCode != Keys.Delete && keyCode != Keys.Back)// 除了小数点与Delete按键
                {
                    e.Handled = true; 
                }
        }
    }
}
