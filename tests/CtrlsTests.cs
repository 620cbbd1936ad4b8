using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Bid.Common.Ctrls;
using Bid.Common.Ctrls.Print;
using Bid.Common;
using Bid.Common.Data;
using Bid.Common.DZCL;
using Bid.Common.Helper;
using Xunit;

namespace Bid.Tests
{
    public class CtrlsTests
    {
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void StepPopup_CountsItsSteps()
        {
            using (formStep view = new formStep())
            {
                StepBase steps = new StepBase();
                steps.AttachToView(view);
                steps.BeginStep("正在汇总清单", 3);
                steps.Step("分部分项");
                steps.Step("措施项目", 2);
                ProgressBar bar = Field<ProgressBar>(view, "progressPart");
                Assert.Equal(3, bar.Maximum);
                Assert.Equal(3, bar.Value);
                Assert.True(view.Visible);
                steps.FinishStep();
                Assert.False(view.Visible);
            }
        }

        [Fact]
        public void MethodTemplates_ReadFromDefaultValues()
        {
            //模板文件在程序目录(这里是测试运行器的目录)
            string dir = System.IO.Path.GetDirectoryName(typeof(CtrlsTests).Assembly.Location);
            System.IO.File.Copy(System.IO.Path.Combine(dir, "DefaultValues.xml"), System.IO.Path.Combine(Application.StartupPath, "DefaultValues.xml"), true);
            string[] methods = null, memos = null;
            string first = "";
            bool ok = false;
            //勾选两种方法后点“确定”
            Gui.WhileModal(() => ok = formSelMethodTemp.SelectMethodTemp(out methods, out memos), f =>
            {
                if (!(f is formSelMethodTemp))
                    return false;
                TreeView tv = Field<TreeView>(f, "treeView1");
                first = tv.Nodes[0].Text + " " + tv.Nodes[0].Nodes[0].Nodes[0].Text;
                tv.Nodes[1].Nodes[0].Checked = true;
                tv.Nodes[1].Nodes[1].Checked = true;
                Field<Button>(f, "btnOk").PerformClick();
                return true;
            });
            Assert.True(ok);
            Assert.Equal("土石方工程 一、二类土", first);
            Assert.Equal(new string[] { "现浇混凝土基础", "模板" }, methods);
            Assert.Equal(new string[] { "泵送商品混凝土@@m3", "复合木模板@@m2" }, memos);
        }

        [Fact]
        public void ReportSelect_ReturnsCheckedBillsAndProjects()
        {
            PrjData pd = new PrjData();
            pd.PrjName = "城南实验学校";
            pd.Dtxm.Rows.Add(1, "1#教学楼");
            pd.prjBillData.Rows.Add(11, "分部分项工程量清单", 1);
            pd.prjBillData.Rows.Add(12, "措施项目清单", 1);
            pd.prjBillData.Rows.Add(30, "工程项目总价表", DBNull.Value);
            using (formReportSelect f = new formReportSelect(pd))
            {
                TreeView tv = Field<TreeView>(f, "treeView1");
                TreeNode building = tv.Nodes[0].Nodes[0];
                Assert.Equal("1#教学楼", building.Text);
                f.Show();
                building.Checked = true;
                Assert.True(building.Nodes[1].Checked);
                //折叠的分支中勾选的清单也要返回
                building.Collapse();
                f.GetType().GetMethod("btnAccept_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
                Assert.Equal(new object[] { 11, 12 }, f.M_SelLst.ToArray());
                Assert.Equal(new object[] { 1 }, f.MDT_SelLst.ToArray());
            }
        }

        [Fact]
        public void BillRowFormator_SplitsNameDescriptionAndFeatureIntoLines()
        {
            DataSet ds = new DataSet();
            DataTable bills = ds.Tables.Add("Bill");
            foreach (string c in new string[] { "ID", BillTable.Columns.SourceText, BillTable.Columns.Info2, BillTable.Columns.FeatureInfo2 })
                bills.Columns.Add(c);
            DataTable desc = ds.Tables.Add("Desc");
            foreach (string c in new string[] { "ID", BillTable.Columns.Info, BillTable.Columns.Unit })
                desc.Columns.Add(c);
            DataTable feature = ds.Tables.Add("Feature");
            foreach (string c in new string[] { "ID", BillTable.Columns.FeatureInfo, BillTable.Columns.Engine })
                feature.Columns.Add(c);
            ds.Relations.Add(BillTable.Relations.Desc, bills.Columns["ID"], desc.Columns["ID"]);
            ds.Relations.Add(BillTable.Relations.Feature, bills.Columns["ID"], feature.Columns["ID"]);
            DataRow bill = bills.Rows.Add("1", "独立基础C30商品混凝土泵送", "", "");
            desc.Rows.Add("1", "浇筑养护", "m3");
            feature.Rows.Add("1", "C30", "");

            DataRow[] lines = new BillRowFormator(bills, bill).do_Format();

            //每行 20 个字符宽，汉字占 2 个
            Assert.Equal(2, lines.Length);
            Assert.Equal("独立基础C30商品混凝", lines[0][BillTable.Columns.SourceText]);
            Assert.Equal("土泵送", lines[1][BillTable.Columns.SourceText]);
            Assert.Equal("浇筑养护/单位:m3", lines[0][BillTable.Columns.Info2]);
            Assert.Equal("C30", lines[0][BillTable.Columns.FeatureInfo2]);
            Assert.Equal("1", lines[0]["ID"]);
        }
    
        [Fact]
        public void DZCLData_AddsOrUpdatesMaterialAndReadsItBack()
        {
            DZCLData data = new DZCLData();
            string code = "DZ" + Guid.NewGuid().ToString("N").Substring(0, 6);
            data.Add(new RCJInfoParam(code, "钢筋", "HRB400", "t", "材", 4200, 1, true));
            data.Add(new RCJInfoParam(code, "钢筋", "HRB400", "t", "材", 4350, 1, true));

            //程序目录中的 约束清单工料机.xml 重新读出
            DataRow[] rows = new DZCLData().DZCLTable.Select("Code = '" + code + "'");
            Assert.Single(rows);
            Assert.Equal(4350.0, (double)rows[0][DZCLData.Price_FIELD]);
            Assert.True((bool)rows[0][DZCLData.bFixedPrice_FIELD]);
        }
    
        [Fact]
        public void StringPrintDocument_PrintsAllLinesOverPages()
        {
            string[] lines = new string[130];
            for (int i = 0; i < lines.Length; i++)
                lines[i] = "第" + (i + 1) + "行";
            Bid.Common.Ctrls.Print.StringPrintDocument doc = new Bid.Common.Ctrls.Print.StringPrintDocument(string.Join("\n", lines));
            System.Drawing.Printing.PreviewPrintController preview = new System.Drawing.Printing.PreviewPrintController();
            doc.PrintController = preview;

            doc.Print();

            //A4 纵向、12 号字：每页约 50 行
            int pages = preview.GetPreviewPageInfo().Length;
            Assert.InRange(pages, 2, 4);
            Assert.Equal(130, (int)typeof(Bid.Common.Ctrls.Print.StringPrintDocument).GetField("noPrinted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(doc));

            //预览后再打印，仍从第一行起
            doc.Print();
            Assert.Equal(pages, preview.GetPreviewPageInfo().Length);

            //页面只容一行时，最后剩下的一行另起一页
            Bid.Common.Ctrls.Print.StringPrintDocument two = new Bid.Common.Ctrls.Print.StringPrintDocument("第1行\n第2行");
            two.PrintController = preview;
            int height = two.DefaultPageSettings.PaperSize.Height;
            two.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(100, 100, 100, height - 110);
            two.Print();
            Assert.Equal(2, preview.GetPreviewPageInfo().Length);
        }
    }
}
