using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Bid.Common.Data;
using Bid.Common.Helper;
using Bid.Common.Net;

namespace Bid.Common.Example
{
    /// <summary>
    /// Bid.Common 示例：清单数据集的规则与计算、费用计算树、金额大写、清单文件拆分合并、分块传输
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string work = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "BillLibsExample");
            Directory.CreateDirectory(work);
            Directory.SetCurrentDirectory(work);

            BillData bd = BuildBill();
            Console.WriteLine("清单序号：" + Column(bd, BillData.Idx_FIELD));
            Console.WriteLine("平整场地工程量(长×宽)：" + bd.BillTable.Rows[2][BillData.Amount_FIELD]);
            Console.WriteLine("标题合价：" + bd.BillTable.Rows[1][BillData.Total_FIELD] + "，页合计：" + bd.PageTable.Rows[0][BillData.PageSum_FIELD]);

            //按工料机重新计算单价
            bd.FullReCalc();
            Console.WriteLine("独立基础按工料机重新计算的单价：" + bd.BillTable.Rows[3][BillData.Price_FIELD]);

            //压缩后读回
            BillData copy = new BillData();
            copy.ZipXmlData = bd.ZipXmlData;
            Console.WriteLine("压缩往返后相同：" + (copy.XmlData == bd.XmlData));

            BillData.Main();
            Console.WriteLine("数据集结构：" + File.Exists("BillData.xsd") + " " + File.Exists("PrjData.xsd"));

            Console.WriteLine("定额单价：" + PriceQuota());
            Console.WriteLine("123.45 大写：" + ConvertType.CastToLarge(123.45));

            //单位工程文件拆分、合并
            string src = Path.Combine(work, "计算书.GCCM");
            File.WriteAllText(src, "<GCCM>\n  <DWGC>\n    <DTXM_ID>1</DTXM_ID>\n    <DTGC_ID>2</DTGC_ID>\n    <ID>3</ID>\n    <Name>建筑工程</Name>\n    <Bills>" + bd.ZipXmlData + "</Bills>\n  </DWGC>\n</GCCM>\n", System.Text.Encoding.GetEncoding("GB2312"));
            string split = Path.Combine(work, "temp") + "/";
            FileOpr.FileSplit(src, split);
            string merged = Path.Combine(work, "合并.GCCM");
            FileOpr.FileMerge(split, merged);
            Console.WriteLine("拆分文件：" + string.Join(" ", Directory.GetFiles(Path.Combine(split, "Detail"))).Replace(split, ""));
            Console.WriteLine("合并后与原文件相同：" + (Normalize(src) == Normalize(merged)));

            //分块传输，第二块从偏移处续传
            string big = Path.Combine(work, "big.dat");
            byte[] data = new byte[100000];
            new Random(1).NextBytes(data);
            File.WriteAllBytes(big, data);
            Console.WriteLine("分块复制：" + Copy(big, Path.Combine(work, "big.copy")));
        }

        //一页清单：标题、两条清单，工程量来自明细，单价来自工料机
        static BillData BuildBill()
        {
            BillData bd = new BillData();
            bd.InitNewBill(10);
            DataRow[] rows = bd.PageTable.Rows[0].GetChildRows(BillData.PageBill_Relation);
            SetBill(rows[1], "", "土石方及基础工程", 0, 0);

            //工程量明细：长×宽
            DataRow a = bd.AmountTable.NewRow();
            a[BillData.BillID_FIELD] = rows[2][BillData.BillID_FIELD];
            a[BillData.Factor_FIELD] = 1;
            a[BillData.Length_FIELD] = 40;
            a[BillData.Width_FIELD] = 30;
            a[BillData.Height_FIELD] = 1;
            a[BillData.Negative_FIELD] = false;
            bd.AmountTable.Rows.Add(a);
            SetBill(rows[2], "010101001001", "平整场地", (double)rows[2][BillData.Amount_FIELD], 3.5);
            SetBill(rows[3], "010501003001", "独立基础", 56, 520);

            //设置单位后清单编号，汇总到标题和页合计
            rows[1][BillData.Units_FIELD] = "1";
            rows[2][BillData.Units_FIELD] = "m2";
            rows[3][BillData.Units_FIELD] = "m3";

            //工料机：人工与材料
            AddRcj(bd, rows[3], "00010101", "综合工日", "工日", 1.2, 120);
            AddRcj(bd, rows[3], "80210101", "预拌混凝土C30", "m3", 1.01, 460);
            return bd;
        }

        static void SetBill(DataRow r, string code, string name, double amount, double price)
        {
            r[BillData.Code_FIELD] = code;
            r[BillData.BillName_FIELD] = name;
            r[BillData.Amount_FIELD] = amount;
            r[BillData.Price_FIELD] = price;
            r[BillData.Total_FIELD] = amount * price;
        }

        static void AddRcj(BillData bd, DataRow bill, string code, string name, string unit, double amount, double price)
        {
            DataRow r = bd.BillRCJ.NewRow();
            r[BillData.BillID_FIELD] = bill[BillData.BillID_FIELD];
            r[BillData.BillRCJCode_FIELD] = code;
            r[BillData.BillRCJName_FIELD] = name;
            r[BillData.BillRCJUnits_FIELD] = unit;
            r[BillData.BillRCJAmount_FIELD] = amount;
            r[BillData.BillRCJPrice_FIELD] = price;
            bd.BillRCJ.Rows.Add(r);
        }

        static string Column(BillData bd, string column)
        {
            List<string> s = new List<string>();
            foreach (DataRow r in bd.BillTable.Rows)
                if (r[column].ToString() != "")
                    s.Add(r[BillData.BillName_FIELD] + "=" + r[column]);
            return string.Join("，", s);
        }

        //定额：人工、材料、机械及按人工费计的百分比项，管理费和利润以人工费为基数
        static double PriceQuota()
        {
            Dictionary<CalcItem, List<CalcItem>> childs = new Dictionary<CalcItem, List<CalcItem>>();
            Dictionary<CalcItem, CalcItem> parents = new Dictionary<CalcItem, CalcItem>();
            CalcItem quota = NewItem(EnumClass.DataTypes.Quota, EnumClass.SubDataTypes.Quota, 0, 1, "", childs, parents);
            quota.Params.GlFeeBase = EnumClass.CalcBaseTypes.RgfBase;
            quota.Params.GlRate = 0.2;
            quota.Params.LrBase = EnumClass.CalcBaseTypes.RgfBase;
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
            return quota.Price;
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

        static string Normalize(string file)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            using (StreamReader sr = new StreamReader(file, System.Text.Encoding.GetEncoding("GB2312")))
                doc.Load(sr);
            return doc.DocumentElement.OuterXml;
        }

        static string Copy(string src, string dst)
        {
            Transfer t = new Transfer();
            Transfer.FileTransInfo send;
            t.GetTransInfo(src, out send);
            Transfer.FileTransInfo recv = new Transfer.FileTransInfo { fileName = dst, Length = send.Length, bFirst = true };
            int chunks = 0;
            while (recv.Offset < recv.Length)
            {
                byte[] bytes;
                send.Offset = recv.Offset;
                t.SendBigFile(send, out bytes);
                t.RecvBigFile(ref recv, bytes);
                chunks++;
            }
            return chunks + " 块，" + (Convert.ToBase64String(File.ReadAllBytes(src)) == Convert.ToBase64String(File.ReadAllBytes(dst)) ? "内容相同" : "内容不同");
        }
    }
}
