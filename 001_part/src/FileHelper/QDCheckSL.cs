/*
 * Runs four bill-of-quantities checks on tender (招标) and bid (投标) files and reports each result
 * through a bool and the caller's StringBuilder. CheckZBVsTB cleans both files into fixed temp
 * files and compares them line by line. CheckQDCL, CheckTotal and CheckZGCL each make one forward
 * pass over an XML file with XmlTextReader; flags set on a start tag and cleared on its end tag
 * decide where each child element's value goes. CheckZBYQGLJ compares the lists that
 * BidderFileOpr.GetQdGLJList builds from both files, in three filtered passes. Every method
 * returns false at its first failing check, and when Common.SpecEdition is true it also appends
 * the offending rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Linq;
using System.IO;

using Bid.Bidder.Helper;
using Bid.Bidder.Data;

using Bid.Common.Helper;

namespace Bid.Bidder.FileHelper {
    /// <summary>
    /// 清单校核
    /// </summary>
    public class QDCheckSL : QDCheckBase {
        /// <summary>
        /// 校核招标与投标单项指标是否一致
        /// </summary>
        /// <param name="zb">招标书-签标过的文件名</param>
        /// <param name="tb">投标书-签标过的文件名</param>
        /// <param name="sb">返回信息</param>
        /// <returns>true:一致，false:不一致</returns>
        public override bool CheckZBVsTB(string zb, string tb, StringBuilder sb) {
            // isCorrect stays true unless the comparison below finds at least one differing line.
            bool isCorrect = true;

            //清理一些下装入库时的自动生成的东西
            string[] oldStr = { "<?xml version=\"1.0\" encoding=\"GB2312\"?>", "<%", "%>", "<!--", "-->", "<Check xmlns=\"http://tempuri.org/XmlSchema.xsd\">", "</Check>" };
            // replaceStr has a single empty-string entry for the seven oldStr entries; how the two
            // arrays are paired is decided inside FileClean.
            string[] replaceStr = { "" };
            // Both cleaned copies are read back from BidderFileOpr.dstPathTemp under these names,
            // so the two FileClean calls must finish before the ReadAllLines calls. Every run
            // reuses the same two temp names.
            BidderFileOpr.FileClean(zb, "tmp1.xml", oldStr, replaceStr);
            BidderFileOpr.FileClean(tb, "tmp2.xml", oldStr, replaceStr);

            //源文件
            string[] tmp1 = File.ReadAllLines(Path.Combine(BidderFileOpr.dstPathTemp, "tmp1.xml"));

            //校核文件
            string[] tmp2 = File.ReadAllLines(Path.Combine(BidderFileOpr.dstPathTemp, "tmp2.xml"));

            //比较2个文件
            string[] tmp3 = Bid.Bidder.Helper.Common.GetNewItems(tmp1, tmp2);

            //校验是否一致
            if (tmp3.LongCount() > 0) {
                // The failure header is always written first, before any detail lines.
                sb.AppendLine("校验失败!");
                // SpecEdition lists every differing line; otherwise only tmp3[0] is shown, which
                // is safe to index because the count was checked above.
                if (Bid.Bidder.Helper.Common.SpecEdition) {
                    foreach (string s in tmp3) {
                        sb.AppendLine(s);
                    }
                } else {
                    sb.AppendLine(tmp3[0]);
                }
                isCorrect = false;
            }
            return isCorrect;
        }

        /// <summary>
        /// 校核工程量清单正确合法
        /// </summary>
        /// <param name="srcName">招标书-去签标名，当校核投标书时，该文件名应同时得到tmp1.xml文件</param>
        /// <param name="sb">返回信息</param>
        /// <returns>true:通过，false:没通过</returns>
        public override bool CheckQDCL(string srcName, StringBuilder sb) {
            // Holds one Zgcl per non-empty Zgcl/ZGCL element, in document order. haveRCJ and
            // haveDE start false on each row and only become true when ZGRCJName or FBFX appears
            // inside that block.
            List<Zgcl> lstZgcl = new List<Zgcl>();
            Zgcl drow = null;
            // ismarket is true only between a non-empty Zgcl start tag and its end tag. It is set
            // together with drow, so whenever ismarket is true, drow is a live row.
            bool ismarket = false;
            // These three locals are copied onto drow as soon as they are read. The end-tag
            // handler resets them, so nothing carries over to the next block.
            string billGuid = "";
            string billIdx = "";
            string billCode = "";
            string strAttr = "Guid";
            string strZgcl = "Zgcl";
            // The reader and stream are closed in the finally block, so they are released even
            // when parsing throws.
            StreamReader sr = new StreamReader(srcName);
            XmlTextReader r = new XmlTextReader(sr);
            try {
                r.ResetState();
                while (r.Read()) {
                    switch (r.NodeType) {
                        case XmlNodeType.Element:
                            // The start tag is accepted under both spellings, Zgcl and ZGCL.
                            if (r.LocalName == strZgcl || r.LocalName == "ZGCL") {
                                // An empty <Zgcl/> produces no EndElement node. Skipping it means
                                // it never opens a block and never adds a row.
                                if (!r.IsEmptyElement) {
                                    ismarket = true;
                                    drow = new Bid.Bidder.Data.Zgcl();
                                    drow.haveRCJ = false;
                                    drow.haveDE = false;
                                    lstZgcl.Add(drow);
                                }
                            } else if (ismarket && r.LocalName == "ZGBillIdx") {
                                // The Guid attribute is taken first, while the reader is still
                                // positioned on the element start and before GetCurrElementValue
                                // reads the element's value.
                                billGuid = r.GetAttribute(strAttr);
                                billIdx = GetCurrElementValue(r);
                                // No null check is needed here because ismarket is only true while
                                // drow is set.
                                drow.BillIdx = billIdx;
                                drow.BillGuid = billGuid;
                            } else if (ismarket && r.LocalName == "ZGBillCode") {
                                billCode = GetCurrElementValue(r);
                                drow.BillCode = billCode;
                            } else if (ismarket && r.LocalName == "ZGBillName") {
                                drow.BillName = GetCurrElementValue(r);
                            } else if (ismarket && drow != null && r.LocalName == "ZGRCJName") {
                                drow.RCJName = GetCurrElementValue(r);
                                drow.haveRCJ = true;
                            } else if (ismarket && drow != null && r.LocalName == "FBFX") {
                                // Only the presence of FBFX matters; its contents are not read.
                                drow.haveDE = true;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            // Leaving the block clears drow and ismarket, so later ZGBill* or
                            // ZGRCJName elements outside any block are ignored.
                            if (r.LocalName == strZgcl) {
                                drow = null;
                                billGuid = "";
                                billIdx = "";
                                billCode = "";
                                ismarket = false;

                            }
                            break;
                    }
                }
            } finally {
                r.Close();
                sr.Close();
                sr.Dispose();
            }

            // First rule: every block must contain a ZGRCJName. A file that fails this rule
            // returns here, so its FBFX problems are never reported. A file with no blocks at all
            // passes both rules.
            var query0 = (from v0 in lstZgcl
                          where !v0.haveRCJ
                          select v0).ToList();
            if (query0.Count > 0) {
                sb.AppendLine("该文件的清单内容被修改!");
                if (Bid.Bidder.Helper.Common.SpecEdition) {
                    foreach (Zgcl item0 in query0) {
                        sb.AppendLine(item0.BillIdx + "  " + item0.BillCode + "  " + item0.BillName);
                    }
                }
                return false;
            }

            // Second rule: every block must contain an FBFX element. For example, two blocks where
            // only the first has FBFX gives query1.Count = 1, and the check fails.
            var query1 = (from v1 in lstZgcl
                          where !v1.haveDE
                          select v1).ToList();
            if (query1.Count > 0) {
                sb.AppendLine("该文件存在无单价的可竞争清单，具体错误见报告文件!");
                if (Bid.Bidder.Helper.Common.SpecEdition) {
                    foreach (Zgcl item0 in query1) {
                        sb.AppendLine(item0.BillIdx + "  " + item0.BillCode + "  " + item0.BillName);
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 校核工程量清单总价合法
        /// </summary>
        /// <param name="srcName">招标书-去签标名，当校核投标书时，该文件名应同时得到tmp1.xml文件</param>
        /// <param name="sb">返回信息</param>
        /// <returns>true:通过，false:没通过</returns>
        public override bool CheckTotal(string srcName, StringBuilder sb) {
            IDictionary<string, double> dictZB = new Dictionary<string, double>();
            dictZB.Add("B", 0);
            dictZB.Add("C", 0);
            dictZB.Add("D", 0);
            dictZB.Add("E", 0);
            dictZB.Add("F", 0);
            dictZB.Add("G", 0);
            dictZB.Add("H", 0);
            dictZB.Add("I", 0);
            dictZB.Add("Z", 0);

            // dictTB collects totals computed from the detail nodes. FBXJH and the per-option keys
            // added during the pass are never compared, because the check at the end walks
            // dictZB's keys only.
            IDictionary<string, double> dictTB = new Dictionary<string, double>();
            dictTB.Add("B", 0);
            dictTB.Add("C", 0);
            dictTB.Add("D", 0);
            dictTB.Add("E", 0);
            dictTB.Add("FBXJH", 0);
            dictTB.Add("F", 0);
            dictTB.Add("G", 0);
            dictTB.Add("H", 0);
            dictTB.Add("I", 0);
            dictTB.Add("Z", 0);

            // inQD is true inside a non-empty XH, inOption inside DWGC, inBackwardOption inside
            // ZSJH and inForwardOption inside BSJH. Each flag is cleared on the matching end tag.
            bool inQD = false;
            bool inOption = false;
            bool inForwardOption = false;
            bool inBackwardOption = false;
            string forwardBillIdx = "";
            string backwardBillIdx = "";
            // ReadOuterXml and XNode.ReadFrom leave the reader on the node after the consumed
            // element. Setting advanced makes the next loop turn handle that node without calling
            // Read, which would otherwise skip it.
            bool advanced = false;
            StreamReader sr = new StreamReader(srcName);
            XmlTextReader r = new XmlTextReader(sr);
            try {
                r.ResetState();
                // Short-circuit: when advanced is true, Read is not called.
                while (advanced || r.Read()) {
                    advanced = false;
                    switch (r.NodeType) {
                        case XmlNodeType.Element:
                            //项目信息
                            if (r.LocalName == "JMXXHJ") {
                                // JMXXHJ and JPZE both write Z, so whichever appears later in the
                                // file wins.
                                dictZB["Z"] = ConvertType.Convert2Double(r.ReadString());
                            } else if (r.LocalName == "JPZE") {
                                dictZB["Z"] = ConvertType.Convert2Double(r.ReadString());
                            } else if (r.LocalName == "XMXX") {
                                dictZB["B"] = ConvertType.Convert2Double(r.GetAttribute("B"));
                                dictZB["C"] = ConvertType.Convert2Double(r.GetAttribute("C"));
                                dictZB["D"] = ConvertType.Convert2Double(r.GetAttribute("D"));
                                dictZB["E"] = ConvertType.Convert2Double(r.GetAttribute("E"));
                                dictZB["F"] = ConvertType.Convert2Double(r.GetAttribute("F"));
                                dictZB["G"] = ConvertType.Convert2Double(r.GetAttribute("G"));
                                dictZB["H"] = ConvertType.Convert2Double(r.GetAttribute("H"));
                                dictZB["I"] = ConvertType.Convert2Double(r.GetAttribute("I"));
                            }
                            //正选
                            else if (r.LocalName == "ZSJH") {
                                // Per the existing labels, ZSJH (正选) sets inBackwardOption and
                                // BSJH (备选) sets inForwardOption.
                                inBackwardOption = true;
                            }
                            //备选
                            else if (r.LocalName == "BSJH") {
                                inForwardOption = true;
                            }
                            //正选
                            else if (inBackwardOption && r.LocalName == "ZSKey") {
                                // This key names the accumulator that receives QD totals while
                                // this ZSJH block stays open.
                                backwardBillIdx = r.ReadString();
                            }
                            //备选
                            else if (inForwardOption && r.LocalName == "BSKey") {
                                forwardBillIdx = r.ReadString();
                            } else if (r.LocalName == "DWGC") {
                                inOption = true;
                            }
                            //分部节点总计
                            else if (r.LocalName == "FBFXXJ") {
                                double a1 = 0, a2 = 0;
                                // CalcZJCS fills its first out value into a2, which goes to D, and
                                // its second into a1, which goes to E. ReadOuterXml has consumed
                                // FBFXXJ, hence advanced.
                                CalcZJCS(r.ReadOuterXml(), out a2, out a1);
                                advanced = true;
                                dictTB["E"] = dictTB["E"] + a1;
                                dictTB["D"] = dictTB["D"] + a2;
                            }
                            //循环节点
                            else if (r.LocalName == "XH") {
                                // Only a non-empty XH turns on inQD; an empty one has no end tag
                                // to turn it off.
                                if (!r.IsEmptyElement) {
                                    inQD = true;
                                }
                            } else if (r.LocalName == "QD1") {
                                if (!r.IsEmptyElement) {
                                    XElement xele;
                                    // ReadFrom consumes all of QD1 into an XElement. Each direct
                                    // child that has a GCLJE element adds that value to F;
                                    // children without GCLJE are skipped. For example, rows
                                    // holding GCLJE 100 and 250.5 add 350.5 to F.
                                    xele = System.Xml.Linq.XNode.ReadFrom(r) as XElement;
                                    advanced = true;
                                    IEnumerable<XElement> nodes = xele.Elements();
                                    foreach (XElement item in nodes) {
                                        if (item.Element("GCLJE") != null) {
                                            dictTB["F"] = dictTB["F"] + ConvertType.Convert2Double(item.Element("GCLJE").Value);
                                        }
                                    }
                                }
                            }

                            else if (r.LocalName == "QD2") {
                                if (!r.IsEmptyElement) {
                                    XElement xele;
                                    // QD2 is summed exactly like QD1: GCLJE of each direct child
                                    // goes into F.
                                    xele = System.Xml.Linq.XNode.ReadFrom(r) as XElement;
                                    advanced = true;
                                    IEnumerable<XElement> nodes = xele.Elements();
                                    foreach (XElement item in nodes) {
                                        if (item.Element("GCLJE") != null) {
                                            dictTB["F"] = dictTB["F"] + ConvertType.Convert2Double(item.Element("GCLJE").Value);
                                        }
                                    }
                                }
                            }

                            else if (r.LocalName == "QD3") {
                                if (!r.IsEmptyElement) {
                                    XElement xele;
                                    // QD3 also goes into F, but reads each row's HJ element
                                    // instead of GCLJE.
                                    xele = System.Xml.Linq.XNode.ReadFrom(r) as XElement;
                                    advanced = true;
                                    IEnumerable<XElement> nodes = xele.Elements();
                                    foreach (XElement item in nodes) {
                                        if (item.Element("HJ") != null) {
                                            dictTB["F"] = dictTB["F"] + ConvertType.Convert2Double(item.Element("HJ").Value);
                                        }
                                    }
                                }
                            }

                            else if (r.LocalName == "QD4" || r.LocalName == "QD5" || r.LocalName == "QD6") {
                                if (!r.IsEmptyElement) {
                                    XElement xele;
                                    // QD4, QD5 and QD6 add each row's ZJCS into G.
                                    xele = System.Xml.Linq.XNode.ReadFrom(r) as XElement;
                                    advanced = true;
                                    IEnumerable<XElement> nodes = xele.Elements();
                                    foreach (XElement item in nodes) {
                                        if (item.Element("ZJCS") != null) {
                                            dictTB["G"] = dictTB["G"] + ConvertType.Convert2Double(item.Element("ZJCS").Value);
                                        }
                                    }
                                }
                            }

                            else if (r.LocalName == "QD7" || r.LocalName == "QD8" || r.LocalName == "QD9") {
                                if (!r.IsEmptyElement) {
                                    XElement xele;
                                    // QD7, QD8 and QD9 add each row's JE into H.
                                    xele = System.Xml.Linq.XNode.ReadFrom(r) as XElement;
                                    advanced = true;
                                    IEnumerable<XElement> nodes = xele.Elements();
                                    foreach (XElement item in nodes) {
                                        if (item.Element("JE") != null) {
                                            dictTB["H"] = dictTB["H"] + ConvertType.Convert2Double(item.Element("JE").Value);
                                        }
                                    }
                                }
                            }

                            else if (r.LocalName == "QD10") {
                                if (!r.IsEmptyElement) {
                                    XElement xele;
                                    // QD10 adds each row's CSJE into C, the only source of C in
                                    // the computed totals.
                                    xele = System.Xml.Linq.XNode.ReadFrom(r) as XElement;
                                    advanced = true;
                                    IEnumerable<XElement> nodes = xele.Elements();
                                    foreach (XElement item in nodes) {
                                        if (item.Element("CSJE") != null) {
                                            dictTB["C"] = dictTB["C"] + ConvertType.Convert2Double(item.Element("CSJE").Value);
                                        }
                                    }
                                }
                            }

                            else if (r.LocalName == "QD") {//清单内容
                                // CalcQDXHJ reduces the whole QD subtree to one amount. This
                                // branch matches only the exact name QD, so the QD1 to QD10
                                // branches above never fall into it.
                                double qdsxhj = CalcQDXHJ(r.ReadOuterXml());
                                advanced = true;
                                // One QD can count in more than one total. A QD worth 500 that
                                // sits inside both DWGC and XH adds 500 to B and 500 to D, which
                                // puts 1000 into I.
                                if (inOption) {
                                    dictTB["B"] = dictTB["B"] + qdsxhj;
                                }

                                // FBXJH receives the same sums as the QD part of D, but it is kept
                                // only for reporting.
                                if (inQD) {
                                    dictTB["FBXJH"] = dictTB["FBXJH"] + qdsxhj;
                                    dictTB["D"] = dictTB["D"] + qdsxhj;
                                }

                                // Inside a BSJH, each QD in an XH is added to a key built from the
                                // option's key. For example, forwardBillIdx "3" gives
                                // "3BSFBFXXJH", which is created at 0 on first use.
                                if (inForwardOption) {//如果是备选
                                    if (inQD) {
                                        if (!dictTB.ContainsKey(forwardBillIdx + "BSFBFXXJH")) {
                                            dictTB[forwardBillIdx + "BSFBFXXJH"] = 0;
                                        }
                                        dictTB[forwardBillIdx + "BSFBFXXJH"] += qdsxhj;
                                    }
                                }
                                // When both option flags are set, only the 备选 accumulator is
                                // updated, because of the !inForwardOption test.
                                if (inBackwardOption && !inForwardOption) {//如果是正选
                                    if (inQD) {
                                        if (!dictTB.ContainsKey(backwardBillIdx + "ZSFBFXXJH")) {
                                            dictTB[backwardBillIdx + "ZSFBFXXJH"] = 0;
                                        }
                                        dictTB[backwardBillIdx + "ZSFBFXXJH"] += qdsxhj;
                                    }
                                }
                            }

                            break;
                        case XmlNodeType.EndElement:
                            // Closing an option block clears its flag and its key, so a QD after
                            // the block goes to no option accumulator.
                            if (r.LocalName == "ZSJH") {
                                inBackwardOption = false;
                                backwardBillIdx = "";
                            } else if (r.LocalName == "BSJH") {
                                inForwardOption = false;
                                forwardBillIdx = "";
                            }

                            // DWGC and XH are tested separately from the option tags, since one
                            // end tag can belong to either group.
                            if (r.LocalName == "DWGC") {
                                inOption = false;
                            } else if (r.LocalName == "XH") {
                                inQD = false;
                            }
                            break;
                        case XmlNodeType.EndEntity:
                            break;
                        case XmlNodeType.XmlDeclaration:
                            break;
                    }
                }
                dictTB["I"] = dictTB["B"] + dictTB["C"] + dictTB["D"] + dictTB["F"] + dictTB["G"] + dictTB["H"];
                dictTB["Z"] = dictTB["I"];

                // Each header key is compared after passing both values through CalcHlp.Dot2. The
                // first key that differs ends the check, and the message names that key, for
                // example 校核失败到D!.
                foreach (string key in dictZB.Keys) {
                    if (Bid.Common.Helper.CalcHlp.Dot2(dictTB[key]) != Bid.Common.Helper.CalcHlp.Dot2(dictZB[key])) {
                        sb.AppendLine("校核失败到" + key + "!");
                        if (Bid.Bidder.Helper.Common.SpecEdition) {
                            // PrintTotal runs before the return, so it sees both dictionaries
                            // before the finally block clears them.
                            PrintTotal(dictTB, dictZB, sb);
                        }
                        return false;
                    }
                }

            } finally {
                r.Close();
                sr.Close();
                sr.Dispose();
                // The dictionaries are cleared on every exit, including the early return false.
                dictZB.Clear();
                dictTB.Clear();
            }
            return true;
        }

        /// <summary>
        /// 校核子目材料
        /// </summary>
        /// <param name="srcName">招标书-去签标名，当校核投标书时，该文件名应同时得到tmp1.xml文件</param>
        /// <param name="sb">返回信息</param>
        /// <returns>true:通过，false:没通过</returns>
        public override bool CheckZGCL(string srcName, StringBuilder sb) {
            // lstZGCL_1 gathers the ZGCL1 rows found inside ZGCL blocks; each row takes its bill
            // Guid, index and code from the block. lstZGCL_2 gathers the ZGCL2 rows wherever they
            // appear, and each takes its bill fields from its own ZGCLC/ZGCLH children.
            List<Zgcl> lstZGCL_1 = new List<Zgcl>();
            List<Zgcl> lstZGCL_2 = new List<Zgcl>();
            Zgcl drow1 = null;//招标文件中
            Zgcl drow2 = null;//投标文件中
            bool inQDNode = false;

            string billIdx = "";
            string billGuid = "";
            string billCode = "";
            // workLoad scales amounts and totals at the moment they are read, so DDGCL must come
            // before them in the block. The end handler does not reset workLoad, so it keeps its
            // last value across blocks and starts at 0.
            double workLoad = 0;
            string strAttr = "Guid";
            string strZgcl = "ZGCL";
            // complyQD is cleared when any ZGCL1 row fails the price test at its end tag, and it
            // is never set back to true.
            bool complyQD = true;//子目材料单价是否符合清单单价

            StreamReader sr = new StreamReader(srcName);
            XmlTextReader r = new XmlTextReader(sr);
            try {
                r.ResetState();
                while (r.Read()) {
                    switch (r.NodeType) {
                        case XmlNodeType.Element:
                            if (r.LocalName == strZgcl) {
                                if (!r.IsEmptyElement) {
                                    inQDNode = true;
                                }
                            } else if (inQDNode && r.LocalName == "ZGBillIdx") {
                                billGuid = r.GetAttribute(strAttr);
                                billIdx = GetCurrElementValue(r);
                            } else if (inQDNode && r.LocalName == "ZGBillCode") {
                                billCode = GetCurrElementValue(r);
                            } else if (inQDNode && r.LocalName == "DDGCL") {
                                workLoad = ConvertType.Convert2Double(GetCurrElementValue(r));
                            } else if (inQDNode && r.LocalName == "ZGCL1") {
                                if (!r.IsEmptyElement) {
                                    drow1 = new Bid.Bidder.Data.Zgcl();
                                    // The bill fields are copied from the locals at creation, so
                                    // ZGBillIdx and ZGBillCode must come before ZGCL1 within the
                                    // block.
                                    drow1.BillCode = billCode;
                                    drow1.BillGuid = billGuid;
                                    drow1.BillIdx = billIdx;
                                    lstZGCL_1.Add(drow1);
                                }
                            } else if (inQDNode && drow1 != null && r.LocalName == "ZGRCJName") {
                                drow1.RCJName = GetCurrElementValue(r);
                            } else if (inQDNode && drow1 != null && r.LocalName == "ZGRCJSpec") {
                                drow1.RCJSpec = GetCurrElementValue(r);
                            } else if (inQDNode && drow1 != null && r.LocalName == "ZGRCJUnit") {
                                drow1.RCJUnit = GetCurrElementValue(r);
                            } else if (inQDNode && drow1 != null && r.LocalName == "ZGRCJPrice") {
                                drow1.RCJPrice = ConvertType.Convert2Double(GetCurrElementValue(r));
                            } else if (inQDNode && drow1 != null && r.LocalName == "ZGRCJAmount") {
                                // For example, ZGRCJAmount 0.25 with DDGCL 12 gives 3 after Dot3,
                                // and ZGRCJTotal 4.5 gives 54 after Dot2. RCJPrice and ZGPrice are
                                // stored unscaled.
                                drow1.RCJAmount = CalcHlp.Dot3(ConvertType.Convert2Double(GetCurrElementValue(r)) * workLoad);
                            } else if (inQDNode && drow1 != null && r.LocalName == "ZGRCJTotal") {
                                drow1.RCJTotal = CalcHlp.Dot2(ConvertType.Convert2Double(GetCurrElementValue(r)) * workLoad);
                            } else if (inQDNode && drow1 != null && r.LocalName == "ZGPrice") {
                                drow1.ZGPrice = ConvertType.Convert2Double(GetCurrElementValue(r));
                            } else if (inQDNode && drow1 != null && r.LocalName == "ZGTotal") {
                                drow1.ZGTotal = CalcHlp.Dot2(ConvertType.Convert2Double(GetCurrElementValue(r)) * workLoad);
                            } else if (r.LocalName == "ZGCL2") {
                                if (!r.IsEmptyElement) {
                                    drow2 = new Bid.Bidder.Data.Zgcl();
                                    drow2.BillGuid = "";
                                    drow2.BillIdx = "";
                                    drow2.BillCode = "";
                                    lstZGCL_2.Add(drow2);
                                }
                            } else if (drow2 != null && r.LocalName == "ZGCLMC") {
                                drow2.RCJName = GetCurrElementValue(r);
                            } else if (drow2 != null && r.LocalName == "ZGCLGGXH") {
                                drow2.RCJSpec = GetCurrElementValue(r);
                            } else if (drow2 != null && r.LocalName == "ZGCLDW") {
                                drow2.RCJUnit = GetCurrElementValue(r);
                            } else if (drow2 != null && r.LocalName == "ZGCLDJ") {
                                drow2.RCJPrice = ConvertType.Convert2Double(GetCurrElementValue(r));
                            } else if (drow2 != null && r.LocalName == "ZGCLSLXish") {
                                drow2.RCJAmount = ConvertType.Convert2Double(GetCurrElementValue(r));
                            } else if (drow2 != null && r.LocalName == "ZGCLHJ") {
                                drow2.RCJTotal = ConvertType.Convert2Double(GetCurrElementValue(r));
                            } else if (drow2 != null && r.LocalName == "ZGCLC") {
                                // The Guid attribute is read before GetCurrElementValue, as with
                                // ZGBillIdx.
                                drow2.BillGuid = r.GetAttribute(strAttr);
                                drow2.BillIdx = GetCurrElementValue(r);
                            } else if (drow2 != null && r.LocalName == "ZGCLH") {
                                drow2.BillCode = GetCurrElementValue(r);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (r.LocalName == "ZGCL2") {
                                drow2 = null;
                            } else if (r.LocalName == "ZGCL1") {
                                // Because && binds tighter than ||, a row fails when ZGPrice is
                                // nonzero and differs from RCJPrice, or when ZGTotal is nonzero
                                // and differs from RCJTotal. A zero ZGPrice or ZGTotal skips its
                                // half of the test. For example, ZGPrice 10 against RCJPrice 9.5
                                // fails.
                                if (drow1.ZGPrice != 0 && drow1.RCJPrice != drow1.ZGPrice || drow1.ZGTotal != 0 && drow1.RCJTotal != drow1.ZGTotal) {
                                    complyQD = false;
                                }
                                drow1 = null;
                            } else if (r.LocalName == strZgcl) {
                                billIdx = "";
                                billGuid = "";
                                billCode = "";
                                inQDNode = false;
                            }
                            break;
                    }
                }
            } finally {
                r.Close();
                sr.Close();
                sr.Dispose();
            }

            //校验子目材料单价是否符合清单单价
            if (!complyQD) {
                sb.AppendLine("该文件存在不符合清单要求的材料单价，具体错误见报告文件!");
                if (Bid.Bidder.Helper.Common.SpecEdition) {
                    foreach (Zgcl item0 in lstZGCL_1) {
                        if (item0.ZGPrice != 0 && item0.ZGPrice != item0.RCJPrice || item0.ZGTotal != 0 && item0.ZGTotal != item0.RCJTotal) {
                            sb.AppendLine("子目材料单价=" + item0.ZGPrice + " <> 清单材料单价=" + item0.RCJPrice + " <> 子目材料总价=" + item0.ZGTotal + " <> 清单材料总价=" + item0.RCJTotal);
                        }
                    }
                }
                return false;
            } else {
                //去除无效数据
                for (int i = lstZGCL_1.Count - 1; i >= 0; i--) {
                    Zgcl item = lstZGCL_1[i];
                    if (item.ZGPrice == 0 && item.ZGTotal == 0) {
                        lstZGCL_1.Remove(item);
                    }
                }

                //校核子目材料 - 重点检查在清单材料表中出现的子目材料，在投标文件中的数据完整性和准确性
                var query = (from v0 in lstZGCL_2
                             select v0).Except(lstZGCL_1, new ZgclListEquality()).ToList();

                if (query.Count > 0) {
                    sb.AppendLine("该文件有清单材料不在子目材料中!");
                    if (Bid.Bidder.Helper.Common.SpecEdition) {
                        foreach (Zgcl item0 in query) {
                            sb.AppendLine(item0.BillGuid + "  " + item0.BillIdx + "  " + item0.RCJName + "  " + item0.BillCode + "  " + item0.RCJSpec + "  " + item0.RCJUnit + "  " + item0.RCJPrice + "  " + item0.RCJAmount);
                        }
                    }
                    return false;
                }

                // The reverse direction catches ZGCL1 rows missing from ZGCL2. Both directions
                // must pass, and each failure appends the same message.
                query = (from v1 in lstZGCL_1
                         select v1).Except(lstZGCL_2, new ZgclListEquality()).ToList();

                if (query.Count > 0) {
                    sb.AppendLine("该文件有清单材料不在子目材料中!");
                    if (Bid.Bidder.Helper.Common.SpecEdition) {
                        foreach (Zgcl item0 in query) {
                            sb.AppendLine(item0.BillGuid + "  " + item0.BillIdx + "  " + item0.RCJName + "  " + item0.BillCode + "  " + item0.RCJSpec + "  " + item0.RCJUnit + "  " + item0.RCJPrice + "  " + item0.RCJAmount);
                        }
                    }
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 校核招标与投标清单数量 工程量 材料数量
        /// </summary>
        /// <param name="zb">招标书-签标过的文件名</param>
        /// <param name="tb">投标书-签标过的文件名</param>
        /// <param name="sb">返回信息</param>
        /// <returns>true:一致，false:不一致</returns>
        public override bool CheckZBYQGLJ(string zb, string tb, StringBuilder sb) {
            // Both lists come from GetQdGLJList, the tender file first and the bid file second.
            List<Zgcl> lstZGCL_1 = BidderFileOpr.GetQdGLJList(zb);
            List<Zgcl> lstZGCL_2 = BidderFileOpr.GetQdGLJList(tb);

            // Pass one covers priced rows (ZGPrice ≠ 0) and compares them with ZgclEquality. Like
            // the two passes after it, it only looks one way: a tender row missing from the bid
            // fails, but extra bid rows do not.
            var query1 = (from v0 in lstZGCL_1
                          where v0.ZGPrice != 0
                          select v0).ToList();
            var query2 = (from v0 in lstZGCL_2
                          where v0.ZGPrice != 0
                          select v0).ToList();

            // query3 holds the distinct tender rows with no ZgclEquality match among the bid's
            // priced rows.
            var query3 = query1.Except(query2, new ZgclEquality()).ToList();
            if (query3.Count > 0) {
                sb.AppendLine("子目工料机校验失败!");
                if (Bid.Bidder.Helper.Common.SpecEdition) {
                    foreach (Zgcl item in query3) {
                        sb.AppendLine(item.BillGuid + "  " + item.BillIdx + "  " + item.RCJName + "  " + item.BillCode + "  " + item.RCJSpec + "  " + item.RCJUnit + "  " + item.RCJPrice + "  " + item.RCJAmount);
                    }
                }
                return false;
            }

            //非共用-清单中的非共用与子目中的非共用相比较
            //左侧
            query1 = (from v0 in lstZGCL_1
                      where v0.ZGPrice == 0 && v0.RCJAttr != "共用"
                      select v0).ToList();
            //右侧
            query2 = (from v0 in lstZGCL_2
                      where v0.ZGPrice == 0 && v0.RCJAttr != "共用"
                      select v0).ToList();

            // Reaching this line means pass one succeeded, since any mismatch there has already
            // returned false.
            var query4 = query1.Except(query2, new GLJEquality()).ToList();

            if (query4.Count > 0) {
                sb.AppendLine("子目工料机校验失败!");
                if (Bid.Bidder.Helper.Common.SpecEdition) {
                    foreach (Zgcl item in query4) {
                        sb.AppendLine(item.BillGuid + "  " + item.BillIdx + "  " + item.RCJName + "  " + item.BillCode + "  " + item.RCJSpec + "  " + item.RCJUnit + "  " + item.RCJPrice + "  " + item.RCJAmount);
                    }
                }
                return false;
            }

            //共用-清单中的共用与子目中的共用相比较
            //左侧
            query1 = (from v0 in lstZGCL_1
                      where v0.ZGPrice == 0 && v0.RCJAttr == "共用"
                      select v0).ToList();
            //右侧
            query2 = (from v0 in lstZGCL_2
                      where v0.ZGPrice == 0 && v0.RCJAttr == "共用" && v0.haveEcfx
                      select v0).ToList();

            // If this last pass finds nothing, all three passes have passed and the method returns
            // true.
            query4 = query1.Except(query2, new GLJEquality()).ToList();

            if (query4.Count > 0) {
                sb.AppendLine("子目工料机校验失败!");
                if (Bid.Bidder.Helper.Common.SpecEdition) {
                    foreach (Zgcl item in query4) {
                        sb.AppendLine(item.BillGuid + "  " + item.BillIdx + "  " + item.RCJName + "  " + item.BillCode + "  " + item.RCJSpec + "  " + item.RCJUnit + "  " + item.RCJPrice + "  " + item.RCJAmount);
                    }
                }
                return false;
            }
            return true;
        }
    }
}
