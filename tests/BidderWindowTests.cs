using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bid.Bidder;
using Bid.Bidder.GUI;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Bid.Tests
{
    /// <summary>
    /// 主窗口：启动时的校验对话框、各数据页、数字签名
    /// </summary>
    [Collection("Bidder")]
    public class BidderWindowTests
    {
        static object Field(object o, string name) { return Gui.Field(o, name); }
        static void Call(object o, string name, params object[] args) { Gui.Call(o, name, args); }
        static List<string> WhileModal(Action run, Func<Form, bool> handler) { return Gui.WhileModal(run, handler); }
        static string AllText(Control c) { return Gui.AllText(c); }

        //在校验对话框中选检查类型和文件
        static void ChooseFiles(Form f, int type, string zb, string tb)
        {
            ((ComboBox)Field(f, "cboType")).SelectedIndex = type;
            ((Control)Field(f, "txtZb")).Text = zb;
            ((Control)Field(f, "txtTb")).Text = tb;
        }

        //启动主窗口：构造时弹出的校验对话框中选择文件并开始检查
        static frmCheckMain OpenMain(int type, string zb, string tb)
        {
            frmCheckMain main = null;
            WhileModal(() => main = new frmCheckMain(), f =>
            {
                if (!(f is frmBillFileCheck))
                    return false;
                ChooseFiles(f, type, zb, tb);
                Call(f, "OnCheckStart", f, EventArgs.Empty);
                return true;
            });
            main.Show();
            Application.DoEvents();
            return main;
        }

        static TreeNode Find(TreeNodeCollection nodes, string prefix)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text.StartsWith(prefix))
                    return n;
                TreeNode found = Find(n.Nodes, prefix);
                if (found != null)
                    return found;
            }
            return null;
        }

        static string Column(DataTable dt, string column)
        {
            string s = "";
            foreach (DataRow r in dt.Rows)
                s += r[column] + "|";
            return s;
        }

        //切换到数据页，点击树节点，返回页面数据表的一列
        static string Select(TreeView tv, string prefix, Control uc, string table, string column)
        {
            TabPage page = (TabPage)uc.Parent;
            ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
            tv.SelectedNode = Find(tv.Nodes, prefix);
            Application.DoEvents();
            return Column((DataTable)Field(uc, table), column);
        }

        [Fact]
        public void Tabs_ShowTheCheckedFile()
        {
            using (frmCheckMain main = OpenMain(0, BidderCheckTests.Sample("zb-slbz.mcp"), ""))
            {
                Assert.Contains("通过校验", ((TextBox)Field(main, "tbx_VALIDATE_INFORMATION_Msg")).Text);
                string overview = "";
                foreach (ListViewItem item in ((ListView)Field(Field(main, "uC_ProjectOverview1"), "lvInfo")).Items)
                    overview += item.SubItems[1].Text + "|";
                Assert.Contains("城北体育馆设备安装工程", overview);
                Assert.Contains("招标控制价", Column((DataTable)Field(Field(main, "uC_ProjectCost1"), "mydt"), "Name"));

                Bid.Bidder.UC.UC_Fbfx fbfx = (Bid.Bidder.UC.UC_Fbfx)Field(main, "uC_Fbfx_1");
                Assert.Contains("独立基础", Select(fbfx.TvBill, "010501003001", fbfx, "dtBill", "LOCTEXT"));
                Assert.Contains("块料楼地面", Select(fbfx.TvBill, "011102003001", fbfx, "dtBill", "LOCTEXT"));

                Bid.Bidder.UC.UC_Csxm csxm = (Bid.Bidder.UC.UC_Csxm)Field(main, "uC_Csxm_SBGL_TvBill");
                Assert.Contains("基础模板", Select(csxm.TvBill, "010501003001", csxm, "dtGzGL", "LOCTEXT"));

                Bid.Bidder.UC.UC_OtherProjects other = (Bid.Bidder.UC.UC_OtherProjects)Field(main, "uC_Qtxm_SBGL_TvBill");
                Assert.Contains("qtxm", Select(other.TvOther, "建筑工程", other, "table", "NodeName"));

                Bid.Bidder.UC.UC_Fees fees = (Bid.Bidder.UC.UC_Fees)Field(main, "uC_Gfdj_SBGL_TvBill");
                Assert.Contains("3200.00", Select(fees.TvGF, "建筑工程", fees, "m_dtData", "fyamount"));
                Assert.Contains("1800.00", Select(fees.TvGF, "装饰工程", fees, "m_dtData", "fyamount"));

                Bid.Bidder.UC.UC_Taxes taxes = (Bid.Bidder.UC.UC_Taxes)Field(main, "uC_SJ_SBGL_TvBill");
                Assert.Contains("11250.00", Select(taxes.TvSJ, "建筑工程", taxes, "m_dtData", "金额"));

                Bid.Bidder.UC.UC_Gcsb gcsb = (Bid.Bidder.UC.UC_Gcsb)Field(main, "uC_Gcsb_TvSbqd");
                Assert.Contains("离心水泵", Select(gcsb.TvSbqd, "建筑工程", gcsb, "m_dtData", "设备名称"));
                Assert.Same(Field(main, "tabControl1"), ((Control)Field(main, "tabPage_GCSB_SBQD")).Parent);
            }
        }

        //空的工程量、金额和自闭合的造价元素
        [Fact]
        public void Tabs_ShowEmptyAmountsAndSelfClosingTotals()
        {
            string tender = BidderCheckTests.Changed("zb-slbz.mcp", "<工程量>56</工程量>", "<工程量></工程量>",
                "<QUANTITY>96</QUANTITY>", "<QUANTITY></QUANTITY>", "<金额>1400.00</金额>", "<金额></金额>",
                "></Column_COLUMNPROJECT>", " />");
            using (frmCheckMain main = OpenMain(0, tender, ""))
            {
                Assert.Contains("420000.00", Column((DataTable)Field(Field(main, "uC_ProjectCost1"), "mydt"), "Total"));

                Bid.Bidder.UC.UC_Fbfx fbfx = (Bid.Bidder.UC.UC_Fbfx)Field(main, "uC_Fbfx_1");
                Assert.Contains("独立基础", Select(fbfx.TvBill, "010501003001", fbfx, "dtBill", "LOCTEXT"));

                Bid.Bidder.UC.UC_Csxm csxm = (Bid.Bidder.UC.UC_Csxm)Field(main, "uC_Csxm_SBGL_TvBill");
                Assert.Contains("基础模板", Select(csxm.TvBill, "010501003001", csxm, "dtGzGL", "LOCTEXT"));

                Bid.Bidder.UC.UC_Fees fees = (Bid.Bidder.UC.UC_Fees)Field(main, "uC_Gfdj_SBGL_TvBill");
                Assert.Equal("|1800.00|", Select(fees.TvGF, "装饰工程", fees, "m_dtData", "fyamount"));
            }
        }

        [Fact]
        public void WrongFile_LeavesTheWindowEmptyAndOpenChecksAnother()
        {
            //程序启动时的状态
            frmBillFileCheck.doc = new System.Xml.XmlDocument();
            frmBillFileCheck.m_pd = new Bid.Bidder.Data.BidderPrjData();
            frmCheckMain main = null;
            Exception error = null;
            WhileModal(() => main = new frmCheckMain(), f =>
            {
                if (!(f is frmBillFileCheck))
                    return false;
                ChooseFiles(f, 0, BidderCheckTests.Sample("zb-tybz.zip"), "");
                //开始检查：压缩包不是 XML，GetQdType 抛出异常，Mono 随即关闭对话框
                try { Call(f, "OnCheckStart", f, EventArgs.Empty); }
                catch (TargetInvocationException e) { error = e.InnerException; }
                f.Close();
                return true;
            });
            Assert.IsType<System.Xml.XmlException>(error);
            //Mono 处理事件中的异常时还释放了对话框
            ((Form)typeof(frmBillFileCheck).GetField("form", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Dispose();
            using (main)
            {
                main.Show();
                Application.DoEvents();
                Bid.Bidder.UC.UC_Taxes taxes = (Bid.Bidder.UC.UC_Taxes)Field(main, "uC_SJ_SBGL_TvBill");
                Assert.Equal(0, ((DataTable)Field(taxes, "m_dtData")).Rows.Count);

                //文件操作 → 打开工程量清单
                WhileModal(() => Call(main, "tsmi_OpenFile_Click", main, EventArgs.Empty), f =>
                {
                    if (!(f is frmBillFileCheck))
                        return false;
                    ChooseFiles(f, 0, BidderCheckTests.Sample("zb-tybz.mcp"), "");
                    Call(f, "OnCheckStart", f, EventArgs.Empty);
                    return true;
                });
                Assert.Contains("通过校验", ((TextBox)Field(main, "tbx_VALIDATE_INFORMATION_Msg")).Text);
                Assert.Contains("增值税", Select(taxes.TvSJ, "建筑工程", taxes, "m_dtData", "费用名称"));
            }
        }

        [Fact]
        public void Signing_WritesZipWithSignatureAndRefusesWrongPin()
        {
            string zip = Path.Combine(Path.GetTempPath(), "bid-test-signed.gcg");
            File.Delete(zip);
            using (frmCheckMain main = OpenMain(0, BidderCheckTests.Sample("zb-tybz.mcp"), ""))
            {
                foreach (string pin in new string[] { "000000", SAFEENGINECOMLib.SafeEngineCtlClass.TestPin })
                {
                    List<string> messages = WhileModal(() => Call(main, "全屏校验程序ToolStripMenuItem_Click", main, EventArgs.Empty), f =>
                    {
                        if (!(f is frmFileSigning))
                            return false;
                        ((TextBox)Field(f, "txtFileName")).Text = zip;
                        ((TextBox)Field(f, "txtCertPwd")).Text = pin;
                        //点“签名”：放到消息循环中，以便消息框出现时计时器仍能处理
                        f.BeginInvoke((MethodInvoker)delegate
                        {
                            Call(f, "btnFileConfirm_Click", f, EventArgs.Empty);
                            f.Close();
                        });
                        return true;
                    });
                    if (pin == "000000")
                    {
                        Assert.Contains("口令不正确", string.Join(" ", messages));
                        Assert.False(File.Exists(zip));
                    }
                    else
                        Assert.Contains("文件签名成功", string.Join(" ", messages));
                }
            }

            using (ZipFile z = new ZipFile(zip))
            {
                Assert.Equal(1, (int)z.Count);
                string signed = new StreamReader(z.GetInputStream(z[0])).ReadToEnd();
                Assert.Matches("<value>[A-Za-z0-9+/=]{100,}</value>", signed);
                Assert.Contains("<sn>5A3C0001</sn>", signed);
                Assert.Contains("城南实验学校教学楼工程", signed);
            }
        }

        [Fact]
        public void Signing_BeforeAPassedCheckShowsNotice()
        {
            frmCheckMain main = null;
            WhileModal(() => main = new frmCheckMain(), f =>
            {
                if (!(f is frmBillFileCheck))
                    return false;
                Call(f, "btnOK_Click", f, EventArgs.Empty);
                return true;
            });
            using (main)
            {
                Bid.Bidder.GUI.frmBillFileCheck.boolError = false;
                List<string> messages = WhileModal(() => Call(main, "全屏校验程序ToolStripMenuItem_Click", main, EventArgs.Empty), f => false);
                Assert.Contains("未通过校验", string.Join(" ", messages));
            }
        }
    }
}
