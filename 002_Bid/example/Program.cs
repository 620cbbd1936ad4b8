using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Bid.Common;
using Bid.Common.Ctrls;
using Bid.Common.Ctrls.Components;
using Bid.Common.Ctrls.Print;
using Bid.Common.Data;
using Bid.Common.Helper;

namespace Bid.Common.Ctrls.Example
{
    /// <summary>
    /// Bid.Common.Ctrls 示例：打开类库中的对话框，结果写到控制台
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "Bid.Common.Ctrls 示例";
            form.ClientSize = new Size(520, 330);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Top;
            buttons.Height = 70;
            form.Controls.Add(buttons);

            AddButton(buttons, "步骤进度", delegate
            {
                StepBase steps = new StepBase();
                formStep view = new formStep();
                steps.AttachToView(view);
                steps.BeginStep("正在汇总清单", 3);
                foreach (string s in new string[] { "分部分项", "措施项目", "其他项目" })
                {
                    steps.Step(s);
                    Application.DoEvents(); //让步骤窗口重绘
                    Thread.Sleep(300);
                }
                steps.FinishStep();
                Console.WriteLine("步骤进度：完成 3 步");
            });
            AddButton(buttons, "文本输入", delegate
            {
                string txt = "工程概况：城南实验学校教学楼";
                bool ok = formInput.InputText(ref txt, "总说明", true);
                Console.WriteLine("文本输入：" + (ok ? txt : "取消"));
            });
            AddButton(buttons, "施工方法模板", delegate
            {
                string[] methods, memoUnits;
                if (formSelMethodTemp.SelectMethodTemp(out methods, out memoUnits))
                    Console.WriteLine("施工方法：" + string.Join("；", methods) + " / " + string.Join("；", memoUnits));
                else
                    Console.WriteLine("施工方法：取消");
            });
            AddButton(buttons, "清单库", delegate
            {
                formBrowse browse = formBrowse.GetInstance();
                browse.BrowseBillList(0, new PrintOwner(form), "", null);
                browse.Show();
            });
            AddButton(buttons, "报表选择", delegate
            {
                formReportSelect f = new formReportSelect(SamplePrj());
                if (f.ShowDialog() == DialogResult.OK)
                    Console.WriteLine("报表选择：清单 " + Join(f.M_SelLst) + "，项目 " + Join(f.MDT_SelLst));
                else
                    Console.WriteLine("报表选择：取消");
            });
            AddButton(buttons, "人材机属性", delegate
            {
                DataRow sample = SampleBill();
                RCJInfoParam param = new RCJInfoParam(sample);
                if (formRCJProp.EditRCJProp(ref param))
                {
                    param.UpdateRow(sample);
                    Console.WriteLine("人材机属性：" + sample[BillData.MajorRCJ_FIELD] + "，单价 " + sample[BillData.MMatPrice_FIELD] + "，数量 " + sample[BillData.MMatAmount_FIELD]);
                }
                else
                    Console.WriteLine("人材机属性：取消");
            });

            //DataGrid 中的下拉列和按钮列
            DataTable dt = new DataTable("RCJ");
            dt.Columns.Add("名称");
            dt.Columns.Add("单位");
            dt.Columns.Add("明细");
            dt.Rows.Add("综合工日", "工日", "");
            dt.Rows.Add("中砂", "m3", "");
            DataGrid grid = new DataGrid();
            grid.Dock = DockStyle.Fill;
            DataGridTableStyle style = new DataGridTableStyle();
            style.MappingName = "RCJ";
            DataGridTextBoxColumn name = new DataGridTextBoxColumn();
            name.MappingName = "名称";
            name.HeaderText = "名称";
            DataGridComboBoxColumn units = new DataGridComboBoxColumn((row, value) => Console.WriteLine("下拉列：第 " + row + " 行改为 " + value));
            units.MappingName = "单位";
            units.HeaderText = "单位";
            units._GetItems = (sender, items) => items.AddRange(new string[] { "工日", "m3", "t", "台班" });
            ColumnButtonOnly detail = new ColumnButtonOnly();
            detail.MappingName = "明细";
            detail.HeaderText = "明细";
            detail.ButtonText = "…";
            detail.ClickButton += (sender, row) => Console.WriteLine("按钮列：" + row["名称"]);
            style.GridColumnStyles.AddRange(new DataGridColumnStyle[] { name, units, detail });
            grid.TableStyles.Add(style);
            grid.DataSource = dt;
            form.Controls.Add(grid);
            grid.BringToFront();

            //清单行按 20 字分行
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
            DataRow bill = bills.Rows.Add("1", "独立基础：C30 商品混凝土，泵送，含模板及支撑", "", "");
            desc.Rows.Add("1", "混凝土制作、运输、浇筑、振捣、养护", "m3");
            feature.Rows.Add("1", "混凝土强度等级C30", "");
            foreach (DataRow r in new BillRowFormator(bills, bill).do_Format())
                Console.WriteLine("分行：" + r[BillTable.Columns.SourceText] + " | " + r[BillTable.Columns.Info2] + " | " + r[BillTable.Columns.FeatureInfo2]);

            Application.Run(form);
        }

        //清单库选中清单后把它交给调用方：这里写到控制台
        class PrintOwner : IBrowseOwner
        {
            private readonly Form m_Form;
            public PrintOwner(Form form) { m_Form = form; }
            public void BringToFront() { m_Form.BringToFront(); }
            public int iMethodMode { get; set; }
            public DataRow UpdateBillByDataRow(DataRow srcRow, string BillCode)
            {
                Console.WriteLine("清单库：" + BillCode + " " + srcRow["BillName"] + " " + srcRow["BillUnit"]);
                foreach (DataRow r in srcRow.GetChildRows("Bill2Cost"))
                    Console.WriteLine("  特征：" + r["CharacterName"] + "=" + r["CharacterValue"]);
                return srcRow;
            }
        }

        static void AddButton(Control parent, string text, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.AutoSize = true;
            b.Click += click;
            parent.Controls.Add(b);
        }

        static string Join(ArrayList list)
        {
            string s = "";
            foreach (object o in list)
                s += (s == "" ? "" : ",") + o;
            return s;
        }

        //清单：独立基础，主材商品混凝土 C30
        static DataRow SampleBill()
        {
            BillData bd = new BillData();
            bd.InitNewBill(30);
            DataRow bill = bd.BillTable.NewRow();
            bill[BillData.PageID_FIELD] = bd.PageTable.Rows[0][BillData.PageID_FIELD];
            bill[BillData.Code_FIELD] = "010501003001";
            bill[BillData.BillName_FIELD] = "独立基础";
            bd.BillTable.Rows.Add(bill);
            new RCJInfoParam("0401031", "商品混凝土", "C30", "m3", "主材", 420, 1.015, false).UpdateRow(bill);
            return bill;
        }

        //项目：两个单体项目，各有清单表
        static PrjData SamplePrj()
        {
            PrjData pd = new PrjData();
            pd.PrjName = "城南实验学校";
            pd.Dtxm.Rows.Add(1, "1#教学楼");
            pd.Dtxm.Rows.Add(2, "2#宿舍楼");
            pd.prjBillData.Rows.Add(11, "分部分项工程量清单", 1);
            pd.prjBillData.Rows.Add(12, "措施项目清单", 1);
            pd.prjBillData.Rows.Add(21, "分部分项工程量清单", 2);
            pd.prjBillData.Rows.Add(30, "工程项目总价表", DBNull.Value);
            return pd;
        }
    }
}
