using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Bid.Bidder.Data;
using Bid.Bidder.FileHelper;
using Bid.Bidder.GUI;
using Bid.Common.Helper;
using Xunit;

//窗体和校验结果是静态的，测试依次运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bid.Tests
{
    /// <summary>
    /// 清单文件校验：通过校验对话框 frmBillFileCheck 的“开始检查”运行
    /// </summary>
    [Collection("Bidder")]
    public class BidderCheckTests
    {
        internal static readonly string Samples = Path.Combine(Path.GetDirectoryName(typeof(BidderCheckTests).Assembly.Location), "samples");

        internal static string Sample(string name)
        {
            return Path.Combine(Samples, name);
        }

        //在示例文件中替换文字(依次给出原文和新文字)，另存为临时文件
        internal static string Changed(string name, params string[] fromTo)
        {
            string text = File.ReadAllText(Sample(name));
            for (int i = 0; i < fromTo.Length; i += 2)
            {
                Assert.Contains(fromTo[i], text);
                text = text.Replace(fromTo[i], fromTo[i + 1]);
            }
            string path = Path.Combine(Path.GetTempPath(), "bid-test-" + Guid.NewGuid().ToString("N") + Path.GetExtension(name));
            File.WriteAllText(path, text);
            return path;
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        //像用户一样：选类型、填文件名、点“开始检查”，返回校验信息
        internal static string RunCheck(int type, string zb, string tb)
        {
            using (frmBillFileCheck form = new frmBillFileCheck())
            {
                StringBuilder sb = new StringBuilder();
                typeof(frmBillFileCheck).GetField("SMsg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, sb);
                ((ComboBox)Field(form, "cboType")).SelectedIndex = type;
                ((Control)Field(form, "txtZb")).Text = zb;
                ((Control)Field(form, "txtTb")).Text = tb;
                IntPtr handle = form.Handle;
                frmBillFileCheck.doc = null;
                frmBillFileCheck.boolError = false;
                //“开始检查”按钮的处理
                typeof(frmBillFileCheck).GetMethod("OnCheckStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                return sb.ToString();
            }
        }

        [Theory]
        [InlineData("zb-tybz.mcp", QDType.zbqd)]
        [InlineData("zb-slbz.mcp", QDType.sbqd)]
        public void TenderCheck_PassesAndSplitsTheFile(string tender, QDType kind)
        {
            string msg = RunCheck(0, Sample(tender), "");

            Assert.Contains("通过校验", msg);
            Assert.True(frmBillFileCheck.boolError);
            Assert.Equal(kind, frmBillFileCheck.qdType);
            Assert.Equal("Info", frmBillFileCheck.doc.DocumentElement.Name);
            Assert.Equal("BJ-2026-0", frmBillFileCheck.m_pd.PrjInfoTable.Rows[0][BidderPrjData.PrjCode_FIELD].ToString().Substring(0, 9));
            Assert.True(File.Exists(Path.Combine(BidderFileOpr.dstPath, "S01_U01_B02" + FileConfig.xmlerFile)));
        }

        [Theory]
        [InlineData(1, "zb-tybz.zip", "tb-tybz.BTCP")]
        [InlineData(2, "zb-tybz.zip", "tb-tybz.BTCP")]
        [InlineData(1, "zb-slbz.zip", "tb-slbz.BTCP")]
        [InlineData(2, "zb-slbz.zip", "tb-slbz.BTCP")]
        public void BidCheck_PassesAgainstItsTender(int type, string tender, string bid)
        {
            string msg = RunCheck(type, Sample(tender), Sample(bid));

            Assert.Contains("通过校验", msg);
            Assert.Equal(type, frmBillFileCheck.checkType);
            Assert.NotEmpty(frmBillFileCheck.m_pd.TbInfoTable.Rows);
        }

        //元素之间没有换行和缩进的文件
        [Theory]
        [InlineData(0, "zb-tybz.mcp", "")]
        [InlineData(1, "zb-slbz.zip", "tb-slbz.BTCP")]
        public void Check_PassesOnFilesWrittenOnOneLine(int type, string tender, string bid)
        {
            string msg = type == 0
                ? RunCheck(type, Changed(tender, "\n", "", "  ", ""), "")
                : RunCheck(type, Sample(tender), Changed(bid, "\n", "", "  ", ""));

            Assert.Contains("通过校验", msg);
        }

        [Fact]
        public void TenderCheck_FailsWhereTheSetPriceDiffersFromTheMaterialPrice()
        {
            string msg = RunCheck(0, Changed("zb-tybz.mcp", "<jsclsl>0.02</jsclsl>", "<jsclsl>0.02</jsclsl><fbfsdj>90.0</fbfsdj>"), "");

            Assert.Contains("工程量清单不一致", msg);
            Assert.Null(frmBillFileCheck.doc);
        }

        [Fact]
        public void TenderCheck_FailsOnRepeatedGuidAndWrongRoot()
        {
            string dup = Changed("zb-tybz.mcp", "6f1c2a10-0000-4c1e-9a11-000000000002", "6f1c2a10-0000-4c1e-9a11-000000000001");
            Assert.Contains("定义的UUID不是唯一值", RunCheck(0, dup, ""));
            Assert.Null(frmBillFileCheck.doc);

            string msg = RunCheck(0, Changed("zb-tybz.mcp", "Info>", "Other>"), "");
            Assert.Contains("XML验证失败", msg);
            Assert.Contains("'Other'", msg);
            Assert.Null(frmBillFileCheck.doc);
        }

        [Theory]
        [InlineData("tb-tybz.BTCP", "<total>1200.0</total>", "<total>1300.0</total>", "工程量清单不一致")]
        [InlineData("tb-tybz.BTCP", "zfy=\"", "zfy=\"1", "合计金额与实际合计金额不符")]
        [InlineData("tb-tybz.BTCP", "<modifyjldw>m3</modifyjldw>", "", "漏填写修改计量单位")]
        [InlineData("tb-slbz.BTCP", "<JMXXHJ>", "<JMXXHJ>1", "校核失败到Z")]
        [InlineData("tb-slbz.BTCP", "FBFX>", "FBFX_>", "无单价的可竞争清单")]
        public void BidCheck_FailsWithTheCheckMessage(string bid, string from, string to, string message)
        {
            string tender = bid.Contains("slbz") ? "zb-slbz.zip" : "zb-tybz.zip";
            string msg = RunCheck(1, Sample(tender), Changed(bid, from, to));

            Assert.Contains(message, msg);
            Assert.DoesNotContain("通过校验", msg);
            Assert.Null(frmBillFileCheck.doc);
        }

        [Fact]
        public void Check_WithoutFileNamesDoesNothing()
        {
            frmBillFileCheck.checkType = -1;
            Assert.Equal("", RunCheck(0, "", ""));
            Assert.Equal("", RunCheck(1, Sample("zb-tybz.zip"), ""));
            Assert.Equal(-1, frmBillFileCheck.checkType);
        }

        [Fact]
        public void SignCheck_RefusesTenderWithoutValidSignature()
        {
            string msg;
            QDCheckBase check = new QDCheckBase();
            Assert.True(check.SignCheck(Sample("zb-tybz.mcp"), out msg));

            string tampered = Changed("zb-tybz.mcp", "<syssignature billidx=\"Q001\">1<", "<syssignature billidx=\"Q001\">9<");
            Assert.False(check.SignCheck(tampered, out msg));
            Assert.Contains("不通过文件编码验证", msg);

            Assert.False(check.SignCheck(Changed("zb-tybz.mcp", "signaturevalue>", "othervalue>"), out msg));
            Assert.Contains("文件没有签名", msg);
        }
    }
}
