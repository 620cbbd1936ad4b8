/*
 * Loads one bill row and its child rows into a separate editing dataset on the view, binds five
 * grids to filtered views of those copies, and lets the user add or remove entries while totals
 * are recomputed. UpdateUI must run first because it sets BillRow and BillRowEditing, which every
 * other method reads. All edits go to the copies in _view.bd. ValueChanged compares those copies
 * with the source rows, and Save replaces the source child rows with the copies and writes the
 * totals and rates back onto BillRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace Bid.Common.Ctrls.GUI
{
    public class actBillFx
    {
        /// <summary>
        /// The view carries both the source row (BillRow) and the editing dataset (bd), so all
        /// state shared between the methods lives there.
        /// </summary>
        IBillFxView _view;

        public actBillFx(IBillFxView v)
        {
            _view = v;
        }

        /// <summary>
        /// Rebuilds the editing dataset from one bill row: the parent page row, the bill row itself
        /// and both kinds of child rows are copied through ItemArray, so edits in the grids do not
        /// touch the source dataset until Save.
        /// </summary>
        public void UpdateUI(DataRow br)
        {
            _view.BillRow = br;
            // Clearing first keeps rows from a previously shown bill out of the copies.
            _view.bd.Clear();
           
            //获得BillRow的父行
            DataRow rpage = _view.BillRow.GetParentRow("PageParent");
            //作单行更改，因为有分录
            DataRow rNewPage = _view.bd.PageTable.NewRow();
            rNewPage.ItemArray = rpage.ItemArray;
            _view.bd.PageTable.Rows.Add(rNewPage);
            
            
            // BillRowEditing is the copy inside bd, so UpdatePrice reaches the copied BillRCJ rows
            // through the BillParent relation of bd rather than the source rows.
            _view.BillRowEditing = _view.bd.BillTable.NewRow();
            //将传进来的BillRow的值复制到_view.BllRowEditing中去
            _view.BillRowEditing.ItemArray = _view.BillRow.ItemArray;
            _view.bd.BillTable.Rows.Add(_view.BillRowEditing);
           //获得Bill行的子行
            foreach (DataRow r in _view.BillRow.GetChildRows("BillParent"))
            {   //添加一行新的工料行
                DataRow r1 = _view.bd.BillRCJ.NewRow();
                r1.ItemArray = r.ItemArray;
                _view.bd.BillRCJ.Rows.Add(r1);
            }

            foreach (DataRow r in _view.BillRow.GetChildRows("BillDe"))
            {
                DataRow r1 = _view.bd.BillDe.NewRow();
                r1.ItemArray = r.ItemArray;
                _view.bd.BillDe.Rows.Add(r1);
            }
            
            // Marks every copied row Unchanged, so HasChanges in ValueChanged only reports edits
            // made after loading.
            _view.bd.AcceptChanges();

            // DataMember is reset to empty, which is the same key the BindingContext lookups below
            // use with each DataView source.
            _view.gcRg.DataMember = "";
            _view.gcCl.DataMember = "";
            _view.gcJx.DataMember = "";
            _view.gcSb.DataMember = "";
            _view.gcDe.DataMember = "";

            // Each grid gets its own DataView, so four grids can share BillRCJ yet each carry a
            // different RowFilter.
            _view.gcRg.DataSource = _view.bd.DefaultViewManager.CreateDataView(_view.bd.BillRCJ);
            _view.gcCl.DataSource = _view.bd.DefaultViewManager.CreateDataView(_view.bd.BillRCJ);
            _view.gcJx.DataSource = _view.bd.DefaultViewManager.CreateDataView(_view.bd.BillRCJ);
            _view.gcSb.DataSource = _view.bd.DefaultViewManager.CreateDataView(_view.bd.BillRCJ);
            _view.gcDe.DataSource = _view.bd.DefaultViewManager.CreateDataView(_view.bd.BillDe);

            
            // Filters select BillRCJ rows by their 类别 value; the empty filter for the 额外工程 grid
            // shows every BillDe row.
            string sRG = @"类别='人'";
            string sCL = @"类别='材'";
            string sJX = @"类别='机'";
            string sSB = @"类别='设'";
            string sDE = @"";

            ((DataView)_view.gcRg.BindingContext[_view.gcRg.DataSource, _view.gcRg.DataMember].List).RowFilter = sRG;
            ((DataView)_view.gcCl.BindingContext[_view.gcCl.DataSource, _view.gcCl.DataMember].List).RowFilter = sCL;
            ((DataView)_view.gcJx.BindingContext[_view.gcJx.DataSource, _view.gcJx.DataMember].List).RowFilter = sJX;
            ((DataView)_view.gcJx.BindingContext[_view.gcSb.DataSource, _view.gcJx.DataMember].List).RowFilter = sSB;
            ((DataView)_view.gcDe.BindingContext[_view.gcDe.DataSource, _view.gcDe.DataMember].List).RowFilter = sDE;


            // The "{0:f}" format gives fixed-point text such as 5 becoming "5.00"; ValueChanged
            // formats the stored values the same way, so an untouched rate compares equal.
            _view.GLF = string.Format("{0:f}", _view.BillRow["管理费率"]);
            _view.LR = string.Format("{0:f}", _view.BillRow["利润率"]);
            _view.SJ = string.Format("{0:f}", _view.BillRow["税金"]);

            _view.bNeedFx = Bid.Common.Helper.ConvertType.Convert2bool(_view.BillRow["需要分析"]);
            _view.Sgff = _view.BillRow["施工方法"].ToString();

            // Fills Sum and Price from the freshly copied rows.
            this.UpdatePrice();
        }

        /// <summary>
        /// Does nothing when Attrib is empty or 全部; 额外工程 adds a BillDe row, any other value adds a
        /// BillRCJ row whose 类别 is Attrib. Each new row takes the bill's 清单号 so it stays linked to
        /// the bill. Totals are not recomputed here.
        /// </summary>
        public void Add() //增加分录
        {
            string sAttrib = _view.Attrib;
            if (sAttrib != "" && sAttrib != "全部")
            {
                if (sAttrib == "额外工程")//按类别增加分录
                {
                    DataRow r1 = _view.bd.BillDe.NewRow();
                    r1["清单号"] = _view.BillRow["清单号"];
                    _view.bd.BillDe.Rows.Add(r1);
                    _view.bNeedFx = true;
                }
                else
                {
                    DataRow r1 = _view.bd.BillRCJ.NewRow();
                    r1["清单号"] = _view.BillRow["清单号"];
                    r1["类别"] = sAttrib;
                    // New rows start with 计价 false, which is what lets Remove delete them later.
                    r1["计价"] = false;
                    r1["暂估"] = false;
                    r1["取费方式"] = false;
                    _view.bd.BillRCJ.Rows.Add(r1);
                    _view.bNeedFx = true;
                }
            }
        }

        /// <summary>
        /// Chooses the grid from Attrib; an unmatched value removes nothing and skips the price
        /// update. In BillRCJ grids rows whose 计价 converts to true are kept, while BillDe rows are
        /// removed unconditionally.
        /// </summary>
        public void Remove()
        {
            DevExpress.XtraGrid.GridControl g = null;
            DevExpress.XtraGrid.Views.Grid.GridView gv = null;

            switch (_view.Attrib)
            {
                case "人": g = _view.gcRg; break;
                case "材": g = _view.gcCl; break;
                case "机": g = _view.gcJx; break;
                case "设": g = _view.gcSb; break;
                case "额外工程": g = _view.gcDe; break;
                default: break;
            }

            if (g != null)
            {
                //不是额外工程，计价的行不能删除
                if (_view.Attrib != "额外工程")
                {
                    gv = g.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                    // Selected handles are turned into DataRow references before any removal,
                    // because removing rows shifts the handles of the rows after them.
                    int[] iii = gv.GetSelectedRows();
                    //有选择行
                    if (iii != null)
                    {
                        List<DataRow> rows = new List<DataRow>();
                        foreach (int i in iii)
                            rows.Add(gv.GetDataRow(i));
                        foreach (DataRow r in rows)
                        {
                            bool bImport = Bid.Common.Helper.ConvertType.Convert2bool(r["计价"]);
                            if (!bImport)
                                _view.bd.BillRCJ.Rows.Remove(r);
                        }
                    }
                    else//无选择行
                    {
                        // Fallback to the single focused row; a null row means nothing is focused.
                        DataRow r = gv.GetDataRow(gv.FocusedRowHandle);
                        if (r != null)
                        {
                            bool bImport = Bid.Common.Helper.ConvertType.Convert2bool(r["计价"]);
                            if (!bImport)
                                _view.bd.BillRCJ.Rows.Remove(r);
                        }
                    }

                }
                else
                {
                    gv = g.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
                    int[] ii = gv.GetSelectedRows();
                    //有选择行
                    if (ii != null)
                    {
                        List<DataRow> rows = new List<DataRow>();
                        foreach (int i in ii)
                            rows.Add(gv.GetDataRow(i));
                        foreach (DataRow r in rows)
                        {
                            _view.bd.BillDe.Rows.Remove(r);
                        }
                    }
                    else//无选择行
                    {
                        DataRow r = gv.GetDataRow(gv.FocusedRowHandle);
                        if (r != null)
                            _view.bd.BillDe.Rows.Remove(r);
                    }
                }

                this.UpdatePrice();
            }
        }


        /// <summary>
        /// Removes the selected rows of the given view from BillRCJ without the 计价 check that
        /// Remove applies, then recomputes the totals.
        /// </summary>
        public void RemoveRows(GridView gv)
        {
            int[] ii = gv.GetSelectedRows();
            List<DataRow> rows = new List<DataRow>();
            foreach (int i in ii)
                rows.Add(gv.GetDataRow(i));
            foreach (DataRow r in rows)
            {
                _view.bd.BillRCJ.Rows.Remove(r);
            }

            this.UpdatePrice();
        }
        /// <summary>
        /// 需要保存或带回
        /// </summary>
        public bool ValueChanged()
        {
            // True when any copied row was added, modified or deleted, or when the number of
            // copies differs from the source children of the bill row.
            if (_view.bd.HasChanges(DataRowState.Modified)
                || _view.bd.HasChanges(DataRowState.Deleted)
                || _view.bd.HasChanges(DataRowState.Added)
                || _view.bd.BillRCJ.Rows.Count != _view.BillRow.GetChildRows("BillParent").Length
                || _view.bd.BillDe.Rows.Count != _view.BillRow.GetChildRows("BillDe").Length
                )
                return true;

            // Rates are compared as formatted text, so a difference that the "f" format rounds
            // away does not count as a change.
            string sGLF = string.Format("{0:f}", _view.BillRow["管理费率"]);
            string sLR = string.Format("{0:f}", _view.BillRow["利润率"]);
            string sSJ = string.Format("{0:f}", _view.BillRow["税金"]);
            if (sGLF != _view.GLF || sLR != _view.LR || sSJ != _view.SJ)
                return true;

            return false;
        }

        /// <summary>
        /// Replaces the source children of the bill with the edited copies, then writes the totals
        /// and rates onto BillRow. The child arrays are snapshots taken before removal, so removing
        /// from the table does not disturb the loops.
        /// </summary>
        public void Save()
        {
            DataRow[] childs = _view.BillRow.GetChildRows("BillParent");
            DataTable Table = (_view.BillRow.Table.DataSet as Bid.Common.Data.BillData).BillRCJ;
            for (int i = childs.Length - 1; i >= 0; i--)
            {
                DataRow ri = childs[i];
                Table.Rows.Remove(ri);
            }

            // With no BillRCJ copies the cost columns keep their previous values; only the child
            // rows are cleared.
            if (_view.bd.BillRCJ.Rows.Count > 0)
            {
                double f人工费 = 0;
                double f材料费 = 0;
                double f设备费 = 0;
                double f机械费 = 0;
                double f暂估价 = 0;
                double fCLFR = 0;

                foreach (DataRow r in _view.bd.BillRCJ.Rows)
                {
                    DataRow newRow = Table.NewRow();
                    newRow.ItemArray = r.ItemArray;
                    Table.Rows.Add(newRow);
                    // 消耗量 is summed per 类别; for example two 材 rows of 2 and 3 plus one 设 row of 1
                    // give 直接材料费 = 6.
                    double xhl = Bid.Common.Helper.ConvertType.Convert2Double(newRow["消耗量"]);
                    double scj = Bid.Common.Helper.ConvertType.Convert2Double(newRow["市场单价"]);
                    double xxscj = Bid.Common.Helper.ConvertType.Convert2Double(newRow["限制市场价"]);
                    string ss = newRow["调整人工"].ToString();

                    string lb = (string)newRow["类别"];
                    switch (lb)
                    {
                        case "人":
                            f人工费 += xhl;
                            // ss is the text of the 调整人工 value, and "True" is how a boolean true
                            // prints. For such 人 rows fCLFR sums 限制市场价 × 市场单价 and f暂估价 sums 限制市场价,
                            // so the division below is a weighted average: rows (2, 100) and (3,
                            // 120) give (200 + 360) / 5 = 112.
                            if (ss == "True")
                            {
                                fCLFR += xxscj*scj;
                                f暂估价 += xxscj;
                            }
                            break;
                        case "材":
                            f材料费 += xhl;
                            break;
                        case "机":
                            f机械费 += xhl;                            
                            break;
                        case "设":
                            f设备费 += xhl;
                            break;
                    }
                }

                _view.BillRow["人工费"] = f人工费;
                _view.BillRow["直接材料费"] = f材料费 + f设备费;
                _view.BillRow["折旧燃料动力"] = f机械费;


                if (_view.ModiRgf)
                {
                 _view.BillRow["市场单价"] = fCLFR / f暂估价;
                 }


            }

            // BillDe rows are replaced the same way, whether or not there were BillRCJ copies.
            DataRow[] deChilds = _view.BillRow.GetChildRows("BillDe");
            DataTable deTable = (_view.BillRow.Table.DataSet as Bid.Common.Data.BillData).BillDe;
            for (int i = deChilds.Length -1;i >=0 ;i--)
            {
                DataRow ri = deChilds[i];
                deTable.Rows.Remove(ri);
            }

            foreach (DataRow de in _view.bd.BillDe.Rows)
            {
                DataRow newde = deTable.NewRow();
                newde.ItemArray = de.ItemArray;
                deTable.Rows.Add(newde);
            }

            // Rates are parsed back from the view's text; 单价 takes the view's TotalPrice and 税金 is
            // written as 0.
            _view.BillRow["管理费率"] = Bid.Common.Helper.ConvertType.Convert2Double(_view.GLF);
            _view.BillRow["利润率"] = Bid.Common.Helper.ConvertType.Convert2Double(_view.LR);
            _view.BillRow["税金"] = 0;
            _view.BillRow["需要分析"] = _view.bNeedFx;
            _view.BillRow["单价"] = _view.TotalPrice;
            _view.BillRow["施工方法"] = _view.Sgff;
        }

        /// <summary>
        /// Sums Multi36 of 市场单价 and 限制市场价 over the copied BillRCJ rows; rows flagged 暂估 also go
        /// into f计算, which becomes Price, while Sum is the full total plus the three rates.
        /// </summary>
        public void UpdatePrice()
        {
            double f计算 = 0;
            double f总额 = 0;

            foreach (DataRow r in _view.BillRowEditing.GetChildRows("BillParent"))
            {
                double d = (double)Bid.Common.Helper.CalcHlp.Multi36(Bid.Common.Helper.ConvertType.Convert2Double(r["市场单价"]), Bid.Common.Helper.ConvertType.Convert2Double(r["限制市场价"]));
                f总额 += d;
                if (Bid.Common.Helper.ConvertType.Convert2bool(r["暂估"]))
                    f计算 += d;
            }

            double fGLF = 0;
            double fLR = 0;
            double fSJ = 0;

            // Each rate is parsed in its own try, so unparsable text makes only that rate 0: GLF
            // "abc" with LR "5" and SJ "0" adds 5 to the total.
            try
            {
                fGLF = System.Convert.ToDouble(_view.GLF);
            }
            catch
            {
            }
            try
            {
                fLR = System.Convert.ToDouble(_view.LR);
            }
            catch
            {
            }
            try
            {
                fSJ = System.Convert.ToDouble(_view.SJ);
            }
            catch
            {
            }
            // The rates are added to the total as plain amounts, not applied as percentages.
            f总额 = f总额 + fGLF + fLR + fSJ;
            _view.Sum = f总额.ToString("f2");
            _view.Price = f计算.ToString("f2");

        }



    }
}
