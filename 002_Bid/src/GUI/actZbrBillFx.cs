/*
 * Edits the cost breakdown of one bill row in a working copy and writes it back. UpdateUI copies
 * the bill's parent page row, the bill row and its "bill-rcj" child rows into the view's dataset
 * bd. It binds three grids to filtered views of the copied child table and loads GLF, LR, Taxrate
 * and bNeedFx into view properties. The toolbar actions change only that copy; ValueChanged and
 * CheckCanClose judge it, and Save pushes it back into the source dataset. UpdateUI must run
 * first, because every other method reads _view.BillRow or _view.bd.
 */
using System;
using System.Collections.Generic;
using Bid.Common.Ctrls.GUI;
using Bid.Common.Data.Table;
using Bid.Common.Helper;
using System.Windows.Forms;
using System.Data;

namespace Bid.Common.Ctrls.GUI
{
    /// <summary>
    /// Has no state of its own beyond the view reference; all data lives in the view's BillRow and
    /// bd.
    /// </summary>
    public class actZbrBillFx
    {
        //***********变量*****************************************
        IZbrBillFxView _view;
        //**********初始化****************************************
        public actZbrBillFx(IZbrBillFxView v)
        {
            
            _view =v;
        }
        public void UpdateUI(DataRow br)
        {


            // BillRow is assigned first because every later step, and every other method, reads
            // the bill through _view.BillRow.
            _view.BillRow =br;

            //数据准备
            _view.bd.Clear();
            //复制当前报价(子报价项目构造主报价行和汇总行)
            DataRow pgRow =_view.BillRow .GetParentRow("pg-bill_ToBase");
            // The bill row must have a parent through "pg-bill_ToBase"; its values are copied by
            // ItemArray, so the working PageTable must have the same column order.
            DataRow inPageRow = _view.bd.PageTable.NewRow();
            inPageRow.ItemArray = pgRow.ItemArray;
            _view.bd.PageTable.Rows.Add(inPageRow);
            //构造当前报价行
            DataRow copyRow = _view.bd.BillTable.NewRow();
            // ItemArray copies values into a new row, so edits in the working tables never touch
            // the source rows until Save.
            copyRow.ItemArray = _view.BillRow.ItemArray;
            _view.bd.BillTable.Rows.Add(copyRow);
            //构造 收费单行
            foreach (DataRow item in  _view.BillRow.GetChildRows("bill-rcj"))
            {
                DataRow icj = _view.bd.BillRCJ.NewRow();
                icj.ItemArray = item.ItemArray;
                _view.bd.BillRCJ.Rows.Add(icj);
            }
            // Marks every copied row Unchanged, so ValueChanged's HasChanges reports only edits
            // made after loading.
            _view.bd.AcceptChanges();
            //参数2 DataGridView
            _view.gcRg.DataMember = "";
            _view.gcCl.DataMember = "";
            _view.gcJx.DataMember = "";
            //参数1 数据集
            _view.gcRg.DataSource = _view.bd. DefaultViewManager.CreateDataView(_view.bd.BillRCJ);
            _view.gcCl.DataSource = _view.bd. DefaultViewManager.CreateDataView(_view.bd.BillRCJ);
            _view.gcJx.DataSource = _view.bd.DefaultViewManager.CreateDataView(_view.bd.BillRCJ);

            //参数3 显示
            string  sqlRG=string.Format("{0}='{1}'","sName","人工费");
            // This filter keeps every row whose sName is not "人工费", so rows with sName "机械费"
            // appear both here and in gcJx.
            string  sqlCL=string.Format("{0}<>'{1}'", "sName","人工费");
            string sqlJX = string.Format("{0}='{1}'", "sName", "机械费");

            (_view.gcRg.BindingContext[_view.gcRg.DataSource,
                   _view.gcRg.DataMember].List as DataView).RowFilter = sqlRG;
            (_view.gcCl.BindingContext[_view.gcCl.DataSource,
                _view.gcCl.DataMember].List as DataView).RowFilter = sqlCL;
            (_view.gcJx.BindingContext[_view.gcJx.DataSource,
                _view.gcJx.DataMember].List as DataView).RowFilter = sqlJX;
            //参数4 管理企业管理费 利润
            _view.GLF = string.Format("{0:F2}", _view.BillRow["GLF"]);
            _view.LR = string.Format("{0:F2}", _view.BillRow["LR"]);
            _view.SJ = string.Format("{0:F2}", _view.BillRow["Taxrate"]);
            //是否动价格
            _view.bNeedFx = ConvertType.Convert2bool(_view.BillRow["bNeedFx"]);



        }

        //***以下 响应工具条动作**********************************************************
        DataRow Add0(string nameType)
        {
            
            // Every row made here belongs to the current bill through bid and has bManual and bNew
            // true, which FindAutoRow, DeleteZcRows and RemoveRows0 test. The row is added at
            // once, so it shows in any grid whose filter its sName passes.
            DataRow r = _view.bd.BillRCJ.NewRow();
            r["bid"] = _view.BillRow["bid"];
            r["sName"] = nameType;
            r["bManual"] = true;
            r["bNew"] = true;
            r["bDelete"] = false;
            _view.bd.BillRCJ.Rows.Add(r);
            return r;
        }
        public void Add()
        {
            //当前属性
            string attrib=_view.Attrib   ;
            // An empty attribute or "匿名" adds nothing.
            if (attrib != "" && attrib != "匿名")
            {

                Add0(attrib);
            }
        }

        string FirstXX(string sCode)
        {
            // Turns a raw code into the rcjID that is stored and looked up by FindCode, through
            // sat_EC with two fixed arguments.
            return Bid.Utils.Libs.sat_EC("11001020301", "A1B1",sCode );
        }
        //选择设备
        public void SelectRcj()
        {


            string code = "";
            string sName = "";
            string spec = "";
            string units = "";
            string attrib = "";
            string cat = _view.BillRow["cat"].ToString();
            // The dialog fills the ref strings; when it returns false nothing is added.
            if (formBrowseRCJ.SelectRCJ(cat, ref code, ref sName, ref spec, ref units, ref attrib))
            {
                //准备编码
                string newCode = FirstXX(code);
                DataRow findRow = FindCode(newCode);
                if(findRow !=null)
                {
                    if (MessageBox.Show("当前项目中已存在数据，是否重新添加？"
                        , "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No)
                    {
                        return;
                    }
                    // Appends a counter to the raw code before converting it. For raw code "X",
                    // when the converted "X" and "X1" already exist, the loop tries "X1" and then
                    // "X2", stopping at the first unused one.
                    int iXX=0;
                    while (findRow != null)
                    {
                        iXX++;
                        newCode = string.Format("{0}{1}", code, iXX);
                        newCode =FirstXX(newCode );
                        findRow = FindCode(newCode);
                    }
                }
                //准备项目
                DataRow mRow = Add0(attrib);
                mRow["rcjID"] = newCode;
                mRow["sName"] = sName;
                mRow["spec"] = spec;
                mRow["units"] = units;

               

            }

        }
        DataRow FindCode(string code)
        {
            // Returns the first row whose rcjID equals code, or null.
            DataRow[] findrows = _view.bd.BillRCJ.Select(
                string.Format("{0}='{1}'", "rcjID", code), "");
            if(findrows.Length >0)
            {
                return findrows[0];
            }
            return null ;
        }

        public void AutoFill()
        {
            string cat = _view.BillRow["cat"].ToString();
            if (cat == "") return;
            // Codes of 12 or more characters lose their last three, so the query matches siblings.
            // A 12-character cat becomes a 9-character prefix plus "%"; shorter codes are used
            // whole.
            if (cat.Length >= 12)
                cat = cat.Substring(0, cat.Length - 3);
            DataSet ds = new DataSet();
            System.Data.OleDb.OleDbConnection conn= formBrowse.da.GetConnectionByID(0);
            string sql=@"Select rcjCat,sName,spec,units,attrib From rcj selExec Where rcjCat like ?  order by attrib,rcjcat  ";
            using(System.Data.OleDb.OleDbDataAdapter da =new System.Data.OleDb.OleDbDataAdapter (sql,conn))
            {
                // OleDb binds "?" parameters by position, so the name "@cat" is not used for
                // matching.
                da.SelectCommand.Parameters.AddWithValue("@cat", cat + "%");
                da.Fill(ds, "rcj");
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string code = FirstXX(dr["rcjCat"].ToString());
                DataRow mRow = FindCode(code );
                // Rows whose converted code already exists are skipped, so running AutoFill again
                // adds no duplicates.
                if (mRow == null)
                {
                    mRow = Add0(RCJAttrib.GetAttribName(Bid.Common.Helper.ConvertType.Convert2Int(dr["attrib"])));
                    mRow["rcjID"] = code;
                    mRow["sName"] = dr["sName"].ToString();
                    mRow["spec"] = dr["spec"].ToString();
                    mRow["units"] = dr["units"].ToString();

                }


            }

        }

        public void UpdateZCRow(IRcjView rv)
        {
            // A blank name deletes the rows with both bNew and bManual set and adds nothing.
            if (rv.sName.Trim() == "")
            {
                DeleteZcRows();
                return;
            }
            //找已有 自采数据
            DataRow mRow = FindAutoRow();
            if (mRow != null)
            {
                mRow["bManual"] = false;
            }
            // Without such a row, a new one is made with the view's attribute; either way the
            // fields below are overwritten.
            if (mRow == null)
            {
                mRow = Add0(rv.Attrib );
            }
            mRow["bManual"] = true;
            mRow["rcjID"] = rv.Code;
            mRow["sName"] = rv.sName;
            mRow["spec"] = rv.SpecName;
            mRow["units"] = rv.Units;
            mRow["price"] = rv.Price;
            mRow["sumPrice"] = rv.Amount;
            

        }
        DataRow FindAutoRow()
        {
            // Add0 sets both flags on every row it makes, so any row added in this session
            // matches, not only one made by UpdateZCRow.
            DataRow[] findrows = _view.bd.BillRCJ.Select(
                string.Format("{0}=1 and {1}=1", "bNew", "bManual"), "");
            if (findrows.Length != 0) return findrows[0];
            return null;
        }
        void DeleteZcRows()
        {
            DataRow[] findrows = _view.bd.BillRCJ.Select(
                string.Format("{0}=1 and {1}=1", "bNew","bManual"), "");
            if (findrows.Length != 0)
            {
                for (int i = findrows.Length - 1; i >= 0; i--)
                {
                    // Rows.Remove takes the row out of the table instead of marking it Deleted.
                    _view.bd.BillRCJ.Rows.Remove(findrows[i]);
                }

            }


        }
        public void Remove()
        {
            RemoveRows();
        }
        void RemoveRows0(DevExpress.XtraGrid.Views.Grid.GridView gview, int[] dataRows)
        {
            // Row handles are turned into DataRows before any removal, because removing a row
            // shifts the handles of the rows after it.
            DataRow[] rows = new DataRow[dataRows.Length];
            int i = 0;
            foreach (int item in dataRows)
            {
                rows[i] = gview.GetDataRow(item);
                i++;
            }
            bool bManual;
            foreach (DataRow r in rows)
            {
                // GetDataRow gives null for handles without a data row, such as an invalid focused
                // handle; those are skipped.
                if (r != null)
                {

                    // Only rows with bManual true are removed; rows copied from the bill with
                    // bManual false stay.
                    bManual = ConvertType.Convert2bool(r["bManual"]);
                    //只删除 人为增加账目
                    if (bManual == true)
                        _view.bd.BillRCJ.Rows.Remove(r);
                }
            }//end for

        }
        public void RemoveRows()
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = null;
            DevExpress.XtraGrid.GridControl gc = null;
            switch (_view.Attrib)
            {
                case "人工费": gc = _view.gcRg; break;
                case "材料费": gc = _view.gcCl; break;
                case "机械费": gc = _view.gcJx; break;
                default: break;
            }
            // Any attribute other than the three cost names removes nothing.
            if (gc == null) return;
            gv = gc.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
            int[] ar = gv.GetSelectedRows();
            // With no selection, the focused row is used instead.
            if (ar == null || ar.Length == 0)
            {
                ar = new int[1];
                ar[0] = gv.FocusedRowHandle;
            }

            RemoveRows0(gv, ar);
            
        }
        public bool ValueChanged()
        {
            // Any row added, modified or marked deleted in bd since UpdateUI's AcceptChanges
            // counts as a change.
            if (_view.bd.HasChanges(DataRowState.Modified ) 
                || _view.bd.HasChanges(DataRowState.Deleted ) 
                || _view.bd.HasChanges (DataRowState.Added ) 
                )
                return true;
            // Uses the same two-decimal format as UpdateUI, so unchanged values compare equal as
            // strings.
            string glf = string.Format("{0:F2}", _view.BillRow["GLF"]);
            string lr = string.Format("{0:F2}", _view.BillRow["LR"]);
            string sj = string.Format("{0:F2}", _view.BillRow["Taxrate"]);
            if (glf != _view.GLF || lr != _view.LR || sj != _view.SJ)
                return true;
            return false ;
        }

        public bool CheckCanClose()
        {
            //检查价格对调
            if (_view.bNeedFx == true && _view.bd.BillRCJ.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("请项目部分退出，保存项目后再作价格分析",
                    "提示");
                return false;

            }
            return true;

        }

        public void Save()
        {
            //准备数据
            //revert 工料机集合
            DataRow[] rows = _view.BillRow.GetChildRows("bill-rcj");
            // The bill row's DataSet must be a BillData, or this cast throws.
            Bid.Common.Data.BillData dt = (Bid.Common.Data.BillData)_view.BillRow.Table.DataSet;
            DataTable destRCJTable = dt.BillRCJ;
            int iX;
            // Every original child row of the bill is removed before the working rows are copied
            // in, so the result holds exactly the working set.
            for (iX = rows.Length - 1; iX >= 0; iX--)
            {
                DataRow r = rows[iX];
                destRCJTable.Rows.Remove(r);
            }
            foreach (DataRow fx in _view.bd.BillRCJ.Rows)
            {
                DataRow rc = destRCJTable.NewRow();
                // The copied values include bid, so the new rows stay linked to this bill.
                rc.ItemArray = fx.ItemArray;
                destRCJTable.Rows.Add(rc);
            }
            // The text fields are converted back to numbers with Convert2Double.
            _view.BillRow["GLF"] = Bid.Common.Helper.ConvertType.Convert2Double(_view.GLF);
            _view.BillRow["LR"] = Bid.Common.Helper.ConvertType.Convert2Double(_view.LR);
            _view.BillRow["Taxrate"] = Bid.Common.Helper.ConvertType.Convert2Double(_view.SJ);
            _view.BillRow["bNeedFx"] = _view.bNeedFx;
            
        }

    }
}
