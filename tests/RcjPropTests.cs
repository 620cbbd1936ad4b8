using System;
using System.Data;
using System.Windows.Forms;
using Bid.Common;
using Bid.Common.Ctrls;
using Bid.Common.Ctrls.GUI;
using Bid.Common.Data;
using Bid.Common.DZCL;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Bid.Tests
{
    /// <summary>
    /// 人材机属性：项目人材机列表、按名称查询、调差材料、关闭前检查，确定后写回清单
    /// </summary>
    public class RcjPropTests
    {
        //清单：独立基础，主材商品混凝土 C30
        static DataRow SampleBill()
        {
            DataRow bill = BillDataTests.NewBill("010501003001", "独立基础");
            new RCJInfoParam("0401031", "商品混凝土", "C30", "m3", "主材", 420, 1.015, false).UpdateRow(bill);
            return bill;
        }

        [Fact]
        public void EditRcjProp_PickedResourceAndPriceGoBackIntoTheBill()
        {
            BrowseTests.CopyDataScripts();
            DataRow bill = SampleBill();
            RCJInfoParam[] param = { new RCJInfoParam(bill) };
            Assert.Equal("商品混凝土", param[0].sName);
            int listed = 0;
            bool ok = false;
            Gui.WhileModal(() => ok = formRCJProp.EditRCJProp(ref param[0]), f =>
            {
                GridView gv = (GridView)Gui.Field(f, "gridView");
                while (gv.GetDataRow(listed) != null) listed++;
                gv.FocusedRowHandle = 2;
                Gui.Call(f, "OnClick_SelectRcj", f, EventArgs.Empty);
                ((Control)Gui.Field(f, "tbPrice")).Text = "380";
                ((Button)Gui.Field(f, "btnOK")).PerformClick();
                return true;
            });
            Assert.True(ok);
            Assert.Equal(3, listed);
            param[0].UpdateRow(bill);
            Assert.Equal("混凝土振捣器 插入式", bill[BillData.MajorRCJ_FIELD]);
            Assert.Equal(380.0, bill[BillData.MMatPrice_FIELD]);
            DataRow[] rcj = bill.GetChildRows(BillData.BillMajorRCJ_Relation);
            Assert.Single(rcj);
            Assert.Equal("台班", rcj[0][BillData.MajorRCJUnits_FIELD]);
            Assert.Equal("机械", rcj[0][BillData.MajorRCJAttrib_FIELD]);

            //取消：参数不变
            Gui.WhileModal(() => ok = formRCJProp.EditRCJProp(ref param[0]), f =>
            {
                ((Control)Gui.Field(f, "tbname")).Text = "钢筋";
                ((Button)Gui.Field(f, "btnCancel")).PerformClick();
                return true;
            });
            Assert.False(ok);
            Assert.Equal("混凝土振捣器", param[0].sName);
        }

        [Fact]
        public void RcjProp_NeedsUnitsAndABudgetPriceUnlessUnpriced()
        {
            using (formRCJProp view = new formRCJProp())
            {
                actRcjProp act = new actRcjProp(view);
                bool can = true;
                view.sName = "钢筋";
                view.Units = "";
                Assert.Equal(new[] { "请输入单位！" }, Gui.WhileModal(() => can = act.CheckCanClose(), f => false));
                Assert.False(can);

                view.Units = "t";
                view.ps = PriceState.ps_Fixed;
                view.Price = "0";
                Assert.Equal(new[] { "请输入预算单价！" }, Gui.WhileModal(() => can = act.CheckCanClose(), f => false));
                Assert.False(can);

                //未定价：单价清零，可以关闭，保存为不定价
                view.Price = "4200";
                view.ps = PriceState.ps_Needed;
                Assert.Empty(Gui.WhileModal(() => can = act.CheckCanClose(), f => false));
                Assert.True(can);
                RCJInfoParam p = new RCJInfoParam();
                act.Save(ref p);
                Assert.Equal(0, p.price);
                Assert.Equal(PriceState.ps_Needed, p.PriceState);

                view.ps = PriceState.ps_Fixed;
                view.Price = "4200";
                act.Save(ref p);
                Assert.Equal(PriceState.ps_Fixed, p.PriceState);
            }
        }

        [Fact]
        public void RcjProp_SearchesByNameAndTakesAPriceAdjustedMaterial()
        {
            BrowseTests.CopyDataScripts();
            using (formRCJProp view = new formRCJProp())
            {
                actRcjProp act = new actRcjProp(view);
                view.sName = "商品混凝土";
                act.Search();
                DataTable found = (DataTable)view.gc.DataSource;
                Assert.Equal(new object[] { "C30", "C35" }, new object[] { found.Rows[0]["规格"], found.Rows[1]["规格"] });

                string code = "DZ" + Guid.NewGuid().ToString("N").Substring(0, 6);
                DZCLData.GetInstance().Add(new RCJInfoParam(code, "钢筋", "HRB400", "t", "主材", 4200, 0, true));
                Gui.WhileModal(() => act.FindDzcl(), f =>
                {
                    DataGridView grid = (DataGridView)Gui.Field(f, "gridDzcl");
                    foreach (DataGridViewRow r in grid.Rows)
                        if (code.Equals(r.Cells[DZCLData.Code_FIELD].Value))
                            grid.CurrentCell = r.Cells[0];
                    ((Button)f.AcceptButton).PerformClick();
                    return true;
                });
                Assert.Equal(code, view.Code);
                Assert.Equal("HRB400", view.SpecName);
                Assert.Equal("4200", view.Price);
                Assert.Equal(PriceState.ps_Fixed, view.ps);
                Assert.True(view.bDZCL);
            }
        }
    }
}
