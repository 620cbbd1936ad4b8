using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Bid.Common.Data;
using Bid.Common.Helper;
using Bid.Common.Net;
using Xunit;

namespace Bid.Tests
{
    public class BillLibsTests
    {
        static DataRow[] NewPage(BillData bd)
        {
            bd.InitNewBill(10);
            return bd.PageTable.Rows[0].GetChildRows(BillData.PageBill_Relation);
        }

        static void SetBill(DataRow r, string code, string name, double amount, double price, string units)
        {
            r[BillData.Code_FIELD] = code;
            r[BillData.BillName_FIELD] = name;
            r[BillData.Amount_FIELD] = amount;
            r[BillData.Price_FIELD] = price;
            r[BillData.Total_FIELD] = amount * price;
            r[BillData.Units_FIELD] = units;
        }

        [Fact]
        public void BillData_NumbersBillsAndSumsHeaderAndPage()
        {
            BillData bd = new BillData();
            DataRow[] rows = NewPage(bd);
            SetBill(rows[1], "", "土石方工程", 0, 0, "1");
            SetBill(rows[2], "010101001001", "平整场地", 1200, 3.5, "m2");
            SetBill(rows[3], "010501003001", "独立基础", 56, 520, "m3");
            SetBill(rows[4], "", "装饰工程", 0, 0, "1");
            SetBill(rows[5], "011102003001", "块料楼地面", 10, 128, "m2");

            Assert.Equal("2", rows[2][BillData.Idx_FIELD]);
            Assert.Equal("3", rows[3][BillData.Idx_FIELD]);
            Assert.Equal("", rows[4][BillData.Idx_FIELD]);
            Assert.Equal("4", rows[5][BillData.Idx_FIELD]);
            Assert.Equal(4200.0 + 29120.0, (double)rows[1][BillData.Total_FIELD]);
            Assert.Equal(1280.0, (double)rows[4][BillData.Total_FIELD]);
            Assert.Equal(4200.0 + 29120.0 + 1280.0, (double)bd.PageTable.Rows[0][BillData.PageSum_FIELD]);

            //清单变为标题后不再编号
            rows[3][BillData.Units_FIELD] = "2";
            Assert.Equal("", rows[3][BillData.Idx_FIELD]);
            Assert.Equal("3", rows[5][BillData.Idx_FIELD]);
        }

        [Fact]
        public void BillData_AmountDetailAndRecalcFromResources()
        {
            BillData bd = new BillData();
            DataRow[] rows = NewPage(bd);
            SetBill(rows[2], "010501003001", "独立基础", 0, 0, "m3");
            foreach (double[] d in new double[][] { new double[] { 0, 4, 3, 2 }, new double[] { 2, 1, 1, 1.5 } })
            {
                DataRow a = bd.AmountTable.NewRow();
                a[BillData.BillID_FIELD] = rows[2][BillData.BillID_FIELD];
                a[BillData.Factor_FIELD] = d[0];
                a[BillData.Length_FIELD] = d[1];
                a[BillData.Width_FIELD] = d[2];
                a[BillData.Height_FIELD] = d[3];
                a[BillData.Negative_FIELD] = false;
                bd.AmountTable.Rows.Add(a);
            }
            //无系数时为 长×高，有系数时为 系数×长×宽×高：4×2 + 2×1×1×1.5
            Assert.Equal(11.0, (double)rows[2][BillData.Amount_FIELD]);
            //还未填写的明细行没有合计，其它行改动后清单工程量照样更新
            DataRow blank = bd.AmountTable.NewRow();
            blank[BillData.BillID_FIELD] = rows[2][BillData.BillID_FIELD];
            bd.AmountTable.Rows.Add(blank);
            bd.AmountTable.Rows[0][BillData.Height_FIELD] = 3;
            Assert.Equal(15.0, (double)rows[2][BillData.Amount_FIELD]);

            foreach (object[] rcj in new object[][] { new object[] { "综合工日", 1.2, 120.0 }, new object[] { "预拌混凝土C30", 1.01, 460.0 } })
            {
                DataRow r = bd.BillRCJ.NewRow();
                r[BillData.BillID_FIELD] = rows[2][BillData.BillID_FIELD];
                r[BillData.BillRCJName_FIELD] = rcj[0];
                r[BillData.BillRCJAmount_FIELD] = rcj[1];
                r[BillData.BillRCJPrice_FIELD] = rcj[2];
                bd.BillRCJ.Rows.Add(r);
            }
            bd.FullReCalc();
            Assert.Equal(608.6, (double)rows[2][BillData.Price_FIELD], 6);

            //土方清单不按工料机分析
            SetBill(rows[3], "010101001001", "平整场地", 10, 3.5, "m2");
            bd.FullReCalc();
            Assert.False((bool)rows[3][BillData.bFx_FIELD]);
            Assert.Equal(3.5, (double)rows[3][BillData.Price_FIELD]);
        }

        [Fact]
        public void BillData_MainWritesSchemas()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bid-schema-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            try
            {
                BillData.Main();
            }
            finally
            {
                Directory.SetCurrentDirectory(old);
            }
            Assert.Contains("name=\"" + BillData.BillData_TABLE + "\"", File.ReadAllText(Path.Combine(dir, "BillData.xsd")));
            Assert.Contains("name=\"prjBillData\"", File.ReadAllText(Path.Combine(dir, "PrjData.xsd")));
        }

        static CalcItem NewItem(EnumClass.DataTypes type, EnumClass.SubDataTypes sub, double price, double amount, string tag,
            Dictionary<CalcItem, List<CalcItem>> childs, Dictionary<CalcItem, CalcItem> parents)
        {
            CalcItem item = new CalcItem();
            item.ItemType = type;
            item.SubType = sub;
            item.Price = price;
            item.Amount = amount;
            item.Tag = tag;
            item.NodeData = item;
            item.getChilds = i => childs.ContainsKey(i) ? childs[i] : new List<CalcItem>();
            item.getParent = i => parents.ContainsKey(i) ? parents[i] : null;
            item.saveCalcItem = i => true;
            return item;
        }

        [Theory]
        [InlineData(EnumClass.CalcBaseTypes.RgfBase, 211.2)]
        [InlineData(EnumClass.CalcBaseTypes.ZjfBase, 251.16)]
        public void CalcItem_PricesQuotaWithFeesAndPercentRow(EnumClass.CalcBaseTypes feeBase, double price)
        {
            Dictionary<CalcItem, List<CalcItem>> childs = new Dictionary<CalcItem, List<CalcItem>>();
            Dictionary<CalcItem, CalcItem> parents = new Dictionary<CalcItem, CalcItem>();
            CalcItem quota = NewItem(EnumClass.DataTypes.Quota, EnumClass.SubDataTypes.Quota, 0, 1, "", childs, parents);
            quota.Params.GlFeeBase = feeBase;
            quota.Params.GlRate = 0.2;
            quota.Params.LrBase = feeBase;
            quota.Params.LrRate = 0.1;
            childs[quota] = new List<CalcItem>();
            foreach (CalcItem item in new CalcItem[] {
                NewItem(EnumClass.DataTypes.ManagementFee, EnumClass.SubDataTypes.Labor, 120, 0.5, "", childs, parents),
                NewItem(EnumClass.DataTypes.ManagementFee, EnumClass.SubDataTypes.Material, 85, 1.2, "", childs, parents),
                NewItem(EnumClass.DataTypes.ManagementFee, EnumClass.SubDataTypes.Machine, 300, 0.1, "", childs, parents),
                NewItem(EnumClass.DataTypes.ManagementFee, EnumClass.SubDataTypes.Machine, 0, 2, CalcItem.TAG_PercentRG, childs, parents) })
            {
                childs[quota].Add(item);
                parents[item] = quota;
            }

            quota.ItemCalc(EnumClass.CalcMode.CAll);

            //百分比项：人工费 60 的 1% × 2
            Assert.Equal(1.2, childs[quota][3].TotalFee, 6);
            Assert.Equal(60, quota.Rgf, 6);
            Assert.Equal(31.2, quota.Jxf, 6);
            Assert.Equal(price, quota.Price, 6);
        }

        [Theory]
        [InlineData(123.45, "壹佰贰拾叁元肆角伍分")]
        [InlineData(-123.45, "负壹佰贰拾叁元肆角伍分")]
        [InlineData(20030, "贰万零叁拾元整")]
        [InlineData(123.4, "壹佰贰拾叁元肆角整")]
        public void CastToLarge_WritesAmountInCapitals(double amount, string capitals)
        {
            Assert.Equal(capitals, ConvertType.CastToLarge(amount));
        }

        [Fact]
        public void FileOpr_SplitAndMergeGiveTheSameData()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bid-fileopr-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string src = Path.Combine(dir, "计算书.GCCM");
            string xml = "<?xml version=\"1.0\"?>\n<GCCM>\n  <DWGC>\n    <DTXM_ID>1</DTXM_ID>\n    <DTGC_ID>2</DTGC_ID>\n    <ID>3</ID>\n    <Name>建筑工程</Name>\n    <Bills>清单数据ABC</Bills>\n  </DWGC>\n</GCCM>\n";
            File.WriteAllText(src, xml, Encoding.GetEncoding("GB2312"));
            string split = Path.Combine(dir, "temp") + "/";

            FileOpr.FileSplit(src, split);
            Assert.Equal("清单数据ABC", FileOpr.ReadBillData(split, "1", "2", "3"));
            Assert.DoesNotContain("清单数据", File.ReadAllText(Path.Combine(split, "工程文件.GDFX"), Encoding.GetEncoding("GB2312")));

            string merged = Path.Combine(dir, "合并.GCCM");
            FileOpr.FileMerge(split, merged);
            System.Xml.XmlDocument a = new System.Xml.XmlDocument(), b = new System.Xml.XmlDocument();
            a.LoadXml(xml.Substring(xml.IndexOf('<', 1)));
            using (StreamReader sr = new StreamReader(merged, Encoding.GetEncoding("GB2312")))
                b.Load(sr);
            Assert.Equal(a.DocumentElement.OuterXml, b.DocumentElement.OuterXml);
        }

        [Fact]
        public void Transfer_CopiesInChunksAndResumesFromOffset()
        {
            string src = Path.GetTempFileName(), dst = Path.GetTempFileName();
            byte[] data = new byte[Transfer.BlockSize + 1000];
            new Random(7).NextBytes(data);
            File.WriteAllBytes(src, data);

            Transfer t = new Transfer();
            Transfer.FileTransInfo send;
            Assert.True(t.GetTransInfo(src, out send));
            Transfer.FileTransInfo recv = new Transfer.FileTransInfo { fileName = dst, Length = send.Length, bFirst = true };
            byte[] bytes;
            Assert.Equal(Transfer.BlockSize, t.SendBigFile(send, out bytes));
            t.RecvBigFile(ref recv, bytes);

            //第二块从已收到的偏移处续传
            send.Offset = recv.Offset;
            Assert.Equal(1000, t.SendBigFile(send, out bytes));
            t.RecvBigFile(ref recv, bytes);

            Assert.Equal(data, File.ReadAllBytes(dst));
            Transfer.FileTransInfo missing;
            Assert.False(t.GetTransInfo(src + ".none", out missing));
        }
    }
}
