/*
 * Validates quantity-list XML files and returns pass or fail, appending report lines to a
 * caller-supplied StringBuilder; SignCheck reports through an out string instead.
 * Bid.Bidder.Helper.Common.SpecEdition decides whether a report carries details, such as every
 * differing line or both sets of totals, or only the headline message. CheckTotal streams the file
 * with XmlTextReader and hands fragments cut out with ReadOuterXml to the protected helpers
 * CalcQDXHJ, CalcZJCS and CalcZJCSNode. Those helpers re-parse each fragment with a fresh reader,
 * and CalcZJCSNode calls itself for nested rows. The class holds no fields, so each call stands
 * alone apart from the temporary files written by CheckZBVsTB and SignCheck.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using log4net;
using Bid.Common.Helper;
using Bid.Bidder.Helper;
using Bid.Bidder.Data;
using System.Xml.Linq;
using System.Linq;
using System.Security.Cryptography;

namespace Bid.Bidder.FileHelper
{
    /// <summary>
    /// 清单数据检查基类
    /// </summary>
    public class QDCheckBase
    {
        /// <summary>
        /// 检查招标文件跟投标文件工程量清单是否一致
        /// </summary>
        /// <param name="zb">招标文件路径</param>
        /// <param name="tb">投标文件路径</param>
        /// <param name="sb">报告字符</param>
        /// <returns>是否通过</returns>
        public virtual bool CheckZBVsTB(string zb, string tb, StringBuilder sb)
        {
            // Starts as a pass and turns false only when GetNewItems returns at least one line for
            // the two cleaned line sets.
            bool isOk = true;
            // Both files are cleaned with the same two tag lists, so whatever FileClean does to
            // one file it also does to the other before the lines are compared.
            string[] CleanTags = { "zjxm", "zjs", "ffje", "ffpje", "dffy", "amount", "totalprice", "totalprice",
                                   "xmmc", "AJLNAME", "xmbh", "AJLCODE","MBGJXMMC","MBGJXMBM",
                                   "gljbm","gljmc","ggxh","jldw","sgdj","zghj"};
            string[] CleanTagsSeid = { "zgjsnd", "zgrgs", "zgrgzj", "ljzg", "jldzj", "jlds", "zghj",
                                    "zfy", "bzfy" };

            // The output names passed here are the same names read back from
            // BidderFileOpr.dstPathTemp two lines below, so changing one without the other breaks
            // the read. Both cleanings must finish before either file is read.
            BidderFileOpr.FileClean(zb, "zb-qd.txt", CleanTags, CleanTagsSeid);
            BidderFileOpr.FileClean(tb, "tb-qd.txt", CleanTags, CleanTagsSeid);
            string[] zbLines = System.IO.File.ReadAllLines(Path.Combine(BidderFileOpr.dstPathTemp, "zb-qd.txt"));
            string[] tbLines = System.IO.File.ReadAllLines(Path.Combine(BidderFileOpr.dstPathTemp, "tb-qd.txt"));

            // The tender lines are passed first and the bid lines second, and any line that comes
            // back counts as a mismatch.
            string[] diffLines = Bid.Bidder.Helper.Common.GetNewItems(zbLines, tbLines);
            if (diffLines.LongCount() > 0)
            {
                sb.AppendLine("工程量清单不一致");
                // With SpecEdition every returned line is reported. Otherwise only the first is
                // reported, so three differing lines give the headline plus one line.
                if (Bid.Bidder.Helper.Common.SpecEdition)
                {
                    foreach (string s in diffLines)
                    {
                        sb.AppendLine(s);
                    }
                }
                else
                {
                    sb.AppendLine(diffLines[0]);
                }

                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// 检查清单合计量是否正确
        /// </summary>
        /// <param name="srcName">路径</param>
        /// <param name="sb">报告字符</param>
        /// <returns>是否通过</returns>
        public virtual bool CheckTotal(string srcName, StringBuilder sb)
        {
            // Holds totals stated in the file itself, taken from totalrow attributes and from zs
            // or totalprice text. Only these eight keys are compared at the end, and dicTotal must
            // contain each of them by then.
            IDictionary<string, double> dicOrgTotal = new Dictionary<string, double>();

            dicOrgTotal.Add("zgrgs", 0);
            dicOrgTotal.Add("zgrgzj", 0);
            dicOrgTotal.Add("ljzg", 0);
            dicOrgTotal.Add("jldzj", 0);
            dicOrgTotal.Add("jlds", 0);
            dicOrgTotal.Add("zghj", 0);
            dicOrgTotal.Add("zfy", 0);
            dicOrgTotal.Add("quantitytotal", 0);

            //计算金额
            IDictionary<string, double> dicTotal = new Dictionary<string, double>();
            // Holds totals rebuilt from the detail nodes. zzj and any per-bill "sl" keys added
            // later are only printed by PrintTotal and never compared, because dicOrgTotal has no
            // such keys.
            dicTotal.Add("zgrgs", 0);
            dicTotal.Add("zgrgzj", 0);
            dicTotal.Add("ljzg", 0);
            dicTotal.Add("zzj", 0);
            dicTotal.Add("jldzj", 0);
            dicTotal.Add("jlds", 0);
            dicTotal.Add("zghj", 0);
            dicTotal.Add("zfy", 0);

            // These scope flags are true while the reader sits between the start and end tags of
            // gljgs, bomitem, bill or tree. They decide which running totals a qdgcfbhj amount
            // feeds.
            bool hastotal = false;
            bool hasbom = false;
            bool haszb = false;
            bool hastb = false;
            // Holds the text of the latest billnum or treenum read inside the open bill or tree.
            // It becomes the key prefix for per-bill sums and is cleared at the matching end tag.
            string billNum = "";
            string treeNum = "";

            StreamReader readstream = new StreamReader(srcName);
            XmlTextReader reader = new XmlTextReader(readstream);
            // With no resolver, the reader does not fetch external DTDs or entities named in the
            // file.
            reader.XmlResolver = null;
            try
            {
                reader.ResetState();

                bool advanced = false; //ReadOuterXml、ReadFrom后读取器已指向下一节点
                // Without skipping Read after ReadOuterXml or XNode.ReadFrom, the node that
                // follows a consumed subtree would be passed over. For example, a qdgcfbhj
                // directly after a jj block would never be counted.
                while (advanced || reader.Read())
                {
                    advanced = false;
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:

                            if (reader.LocalName == "zs")
                            {
                                // zs and totalprice both set the stated grand total, so whichever
                                // of them appears last in the document wins.
                                dicOrgTotal["quantitytotal"] = ConvertType.Convert2Double(reader.ReadString());
                            }
                            else if (reader.LocalName == "totalprice")
                            {
                                dicOrgTotal["quantitytotal"] = ConvertType.Convert2Double(reader.ReadString());
                            }
                            else if (reader.LocalName == "totalrow")
                            {
                                // The attributes are read while the reader is still on the
                                // totalrow start tag. A missing attribute goes to Convert2Double
                                // as a null value.
                                dicOrgTotal["zgrgs"] = ConvertType.Convert2Double(reader.GetAttribute("zgrgs"));
                                dicOrgTotal["zgrgzj"] = ConvertType.Convert2Double(reader.GetAttribute("zgrgzj"));
                                dicOrgTotal["ljzg"] = ConvertType.Convert2Double(reader.GetAttribute("ljzg"));
                                dicOrgTotal["jldzj"] = ConvertType.Convert2Double(reader.GetAttribute("jldzj"));
                                dicOrgTotal["jlds"] = ConvertType.Convert2Double(reader.GetAttribute("jlds"));
                                dicOrgTotal["zghj"] = ConvertType.Convert2Double(reader.GetAttribute("zghj"));
                                dicOrgTotal["zfy"] = ConvertType.Convert2Double(reader.GetAttribute("zfy"));
                            }
                            else if (reader.LocalName == "bill")
                            {
                                // haszb enables billnum capture and, when no tree is open, routes
                                // qdgcfbhj amounts into the bill's "sl" bucket.
                                haszb = true;
                            }
                            else if (reader.LocalName == "tree")
                            {
                                hastb = true;
                            }
                            else if (haszb && reader.LocalName == "billnum")
                            {
                                // Because of the else-if chain, a billnum outside any bill matches
                                // no branch and is ignored.
                                billNum = reader.ReadString();
                            }
                            else if (hastb && reader.LocalName == "treenum")
                            {
                                treeNum = reader.ReadString();
                            }
                            else if (reader.LocalName == "gljgs")
                            {
                                hastotal = true;
                            }
                            else if (reader.LocalName == "gljtreerow")
                            {
                                // CalcZJCS returns the overall subtree sum first and the part
                                // under aqwmfytreerow second. So the whole sum goes to zgrgzj and
                                // the aqwmfytreerow share goes to ljzg; for example, 300 overall
                                // with 40 under aqwmfytreerow adds 300 and 40.
                                double curAmount = 0;
                                double curTotalProce = 0;
                                CalcZJCS(reader.ReadOuterXml(), out curTotalProce, out curAmount);
                                advanced = true;

                                dicTotal["ljzg"] = dicTotal["ljzg"] + curAmount;
                                dicTotal["zgrgzj"] = dicTotal["zgrgzj"] + curTotalProce;
                            }
                            else if (reader.LocalName == "bomitem")
                            {
                                // A self-closing bomitem produces no end tag that could clear
                                // hasbom again, so only a non-empty bomitem sets the flag.
                                if (!reader.IsEmptyElement)
                                {
                                    hasbom = true;
                                }
                            }
                            else if (reader.LocalName == "jj")
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    // XNode.ReadFrom consumes the whole jj subtree. For each
                                    // direct child, the first hjxz child's value is added to
                                    // jldzj, and a child without hjxz adds nothing.
                                    XElement xbills = XNode.ReadFrom(reader) as XElement;
                                    advanced = true;
                                    foreach (XElement xjj in xbills.Elements())
                                    {
                                        if (xjj.Element("hjxz") != null)
                                        {
                                            dicTotal["jldzj"] = dicTotal["jldzj"] + ConvertType.Convert2Double(xjj.Element("hjxz").Value);
                                        }
                                    }
                                }
                            }
                            else if (reader.LocalName == "jjtree")
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    // jjtree is handled the same way as jj and adds its hjxz
                                    // values into the same jldzj total.
                                    XElement xbills = XNode.ReadFrom(reader) as XElement;
                                    advanced = true;
                                    foreach (XElement xjj in xbills.Elements())
                                    {
                                        if (xjj.Element("hjxz") != null)
                                        {
                                            dicTotal["jldzj"] = dicTotal["jldzj"] + ConvertType.Convert2Double(xjj.Element("hjxz").Value);
                                        }
                                    }
                                }
                            }
                            else if (reader.LocalName == "rcj")
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    // Each direct child's first AJLNAME value is added to jldzj,
                                    // so jj, jjtree, rcj and cljj all feed one total.
                                    XElement xbills = XNode.ReadFrom(reader) as XElement;
                                    advanced = true;
                                    foreach (XElement xjj in xbills.Elements())
                                    {
                                        if (xjj.Element("AJLNAME") != null)
                                        {
                                            dicTotal["jldzj"] = dicTotal["jldzj"] + ConvertType.Convert2Double(xjj.Element("AJLNAME").Value);
                                        }
                                    }
                                }
                            }
                            else if (reader.LocalName == "cljj")
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    // Each direct child's first MBGJXMBM value also goes into
                                    // jldzj. Only direct children are visited, so deeper
                                    // descendants are not counted.
                                    XElement xbills = XNode.ReadFrom(reader) as XElement;
                                    advanced = true;
                                    foreach (XElement xjj in xbills.Elements())
                                    {
                                        if (xjj.Element("MBGJXMBM") != null)
                                        {
                                            dicTotal["jldzj"] = dicTotal["jldzj"] + ConvertType.Convert2Double(xjj.Element("MBGJXMBM").Value);
                                        }
                                    }
                                }
                            }
                            else if (reader.LocalName == "fltj" || reader.LocalName == "wmzflfy" || reader.LocalName == "yjzflfy")
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    // All three container names feed jlds from the first gljmc
                                    // child of each direct child. An empty container adds nothing
                                    // and is left to the normal Read.
                                    XElement xbills = XNode.ReadFrom(reader) as XElement;
                                    advanced = true;
                                    foreach (XElement flitem in xbills.Elements())
                                    {
                                        if (flitem.Element("gljmc") != null)
                                        {
                                            dicTotal["jlds"] = dicTotal["jlds"] + ConvertType.Convert2Double(flitem.Element("gljmc").Value);
                                        }
                                    }
                                }
                            }
                            else if (reader.LocalName == "qtxm" || reader.LocalName == "qtxmfy" || reader.LocalName == "dsfw")
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    // All three container names feed zghj from the first jldw
                                    // child of each direct child.
                                    XElement xbills = XNode.ReadFrom(reader) as XElement;
                                    advanced = true;
                                    foreach (XElement qtxmitem in xbills.Elements())
                                    {
                                        if (qtxmitem.Element("jldw") != null)
                                        {
                                            dicTotal["zghj"] = dicTotal["zghj"] + ConvertType.Convert2Double(qtxmitem.Element("jldw").Value);
                                        }
                                    }
                                }
                            }
                            else if (reader.LocalName == "qdgcfbhj")
                            {
                                // One qdgcfbhj amount can feed several totals at once: zgrgs
                                // inside gljgs, zzj and zgrgzj inside bomitem, and a per-tree or
                                // per-bill "sl" bucket.
                                double tempQDGCFBHJForZBF = CalcQDXHJ(reader.ReadOuterXml());
                                advanced = true;
                                if (hastotal)
                                {
                                    dicTotal["zgrgs"] = dicTotal["zgrgs"] + tempQDGCFBHJForZBF;
                                }

                                if (hasbom)
                                {
                                    dicTotal["zzj"] = dicTotal["zzj"] + tempQDGCFBHJForZBF;
                                    dicTotal["zgrgzj"] = dicTotal["zgrgzj"] + tempQDGCFBHJForZBF;
                                }

                                if (hastb)
                                {
                                    if (hasbom)
                                    {
                                        // The bucket key is the treenum text plus "sl", so treenum
                                        // "T1" gives "T1sl". The bucket starts at 0 the first time
                                        // it is used.
                                        if (!dicTotal.ContainsKey(treeNum + "sl"))
                                        {
                                            dicTotal[treeNum + "sl"] = 0;
                                        }

                                        dicTotal[treeNum + "sl"] = dicTotal[treeNum + "sl"] + tempQDGCFBHJForZBF;
                                    }
                                }

                                // A qdgcfbhj inside both a tree and a bill goes only to the tree
                                // bucket, because the bill bucket requires hastb to be false.
                                if (haszb && !hastb)
                                {
                                    if (hasbom)
                                    {
                                        if (!dicTotal.ContainsKey(billNum + "sl"))
                                        {
                                            dicTotal[billNum + "sl"] = 0;
                                        }

                                        dicTotal[billNum + "sl"] = dicTotal[billNum + "sl"] + tempQDGCFBHJForZBF;
                                    }
                                }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            // Clearing billNum and treeNum here stops a later block from adding
                            // into the previous bill's or tree's bucket.
                            if (reader.LocalName == "bill")
                            {
                                haszb = false;
                                billNum = "";
                            }
                            else if (reader.LocalName == "tree")
                            {
                                hastb = false;
                                treeNum = "";
                            }
                            // This separate if chain clears the gljgs and bomitem flags
                            // independently of the bill and tree pair above.
                            if (reader.LocalName == "gljgs")
                            {
                                hastotal = false;
                            }
                            else if (reader.LocalName == "bomitem")
                            {
                                hasbom = false;
                            }
                            break;
                    }
                }

                // zfy is the sum of five parts and leaves out ljzg and zzj. For example, zgrgs
                // 100, zgrgzj 20, jldzj 5, jlds 3 and zghj 2 give 130. quantitytotal copies that
                // sum, so the stated zs or totalprice must also be 130.
                dicTotal["zfy"] = dicTotal["zgrgs"] + dicTotal["zgrgzj"] + dicTotal["jldzj"] + dicTotal["jlds"] + dicTotal["zghj"];
                dicTotal["quantitytotal"] = dicTotal["zfy"];

                foreach (string key in dicOrgTotal.Keys)
                {
                    // Both sides pass through CalcHlp.Dot2 before comparing. The first differing
                    // key fails the check, and the message names that key.
                    if (CalcHlp.Dot2(dicTotal[key]) != CalcHlp.Dot2(dicOrgTotal[key]))
                    {
                        sb.AppendLine(@"清单数据合计金额与实际合计金额不符，统计结果：" + key + "统计金额：");
                        if (Bid.Bidder.Helper.Common.SpecEdition)
                        {
                            // PrintTotal must run here, before the finally block clears both
                            // dictionaries.
                            PrintTotal(dicTotal, dicOrgTotal, sb);
                        }

                        return false;
                    }
                }
            }
            finally
            {
                // The finally block closes the reader and stream on every exit, including the
                // early return false above.
                reader.Close();
                readstream.Close();
                readstream.Dispose();
                dicOrgTotal.Clear();
                dicTotal.Clear();
            }

            return true;
        }

        /// <summary>
        /// 检查定义的UUID是否一致
        /// </summary>
        /// <param name="srcName">路径</param>
        /// <param name="sb">报告字符</param>
        /// <returns>是否通过</returns>
        public virtual bool CheckSameGUID(string srcName, StringBuilder sb)
        {
            // Holds every billguid text and non-empty billidx attribute seen so far in one shared
            // set, so a billguid text equal to some billidx value also counts as a repeat.
            IDictionary<string, int> uuitems = new Dictionary<string, int>();
            string strbillidx = "billidx";
            string strbillguid = "billguid";
            string strsyssignature = "syssignature";

            StreamReader readstream = new StreamReader(srcName);
            XmlTextReader reader = new XmlTextReader(readstream);
            reader.XmlResolver = null;
            try
            {
                reader.ResetState();

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // Only the syssignature element itself is skipped. Elements nested
                            // inside it are still checked.
                            if (reader.LocalName != strsyssignature)
                            {
                                if (reader.LocalName == strbillguid)
                                {
                                    // ReadInnerXml returns the element's content, markup included,
                                    // and moves the reader past the element's end tag.
                                    string guidvalue = reader.ReadInnerXml();
                                    // The first repeated value fails the check at once, so at most
                                    // one duplicate is reported.
                                    if (uuitems.ContainsKey(guidvalue))
                                    {
                                        uuitems[guidvalue] = uuitems[guidvalue] + 1;
                                        sb.AppendLine("定义的UUID不是唯一值");
                                        if (Bid.Bidder.Helper.Common.SpecEdition)
                                        {
                                            sb.AppendLine("重复的guid：" + guidvalue);
                                        }

                                        return false;
                                    }
                                    else
                                    {
                                        uuitems.Add(guidvalue, 1);
                                    }
                                }

                                if (reader.HasAttributes)
                                {
                                    // Missing or empty billidx attributes are skipped, so many
                                    // elements without a billidx never collide.
                                    if (!string.IsNullOrEmpty(reader.GetAttribute(strbillidx)))
                                    {
                                        string guidvalue = reader.GetAttribute(strbillidx);
                                        if (uuitems.ContainsKey(guidvalue))
                                        {
                                            uuitems[guidvalue] = uuitems[guidvalue] + 1;
                                            sb.AppendLine("定义的UUID不是唯一值");
                                            if (Bid.Bidder.Helper.Common.SpecEdition)
                                            {
                                                sb.AppendLine("重复的billidx :" + guidvalue);
                                            }

                                            return false;
                                        }
                                        else
                                        {
                                            uuitems.Add(guidvalue, 1);
                                        }
                                    }
                                }
                            }

                            break;
                        // Every non-element node type is ignored, and these cases only end the
                        // switch.
                        case XmlNodeType.Attribute:
                            break;
                        case XmlNodeType.Text:
                            break;
                        case XmlNodeType.CDATA:
                            break;
                        case XmlNodeType.EntityReference:
                            break;
                        case XmlNodeType.Entity:
                            break;
                        case XmlNodeType.ProcessingInstruction:
                            break;
                        case XmlNodeType.Comment:
                            break;
                        case XmlNodeType.Document:
                            break;
                        case XmlNodeType.DocumentType:
                            break;
                        case XmlNodeType.DocumentFragment:
                            break;
                        case XmlNodeType.Notation:
                            break;
                        case XmlNodeType.Whitespace:
                            break;
                        case XmlNodeType.SignificantWhitespace:
                            break;
                        case XmlNodeType.EndElement:
                            break;
                        case XmlNodeType.EndEntity:
                            break;
                        case XmlNodeType.XmlDeclaration:
                            break;
                    }
                }
            }
            finally
            {
                reader.Close();
                readstream.Close();
                readstream.Dispose();
                uuitems.Clear();
            }

            return true;
        }

        /// <summary>
        /// 检查生成器生成的工程量清单是否一致
        /// </summary>
        /// <param name="srcName">路径</param>
        /// <param name="sb">报告字符</param>
        /// <returns>是否通过</returns>
        public virtual bool CheckZGCL(string srcName, StringBuilder sb)
        {
            // Holds items gathered from clitem elements inside non-empty qdgcfbhj blocks, with
            // amounts scaled by that block's total quantity.
            List<Zgcl> curCheckClD = new List<Zgcl>();
            // Holds items gathered from clitem elements outside any qdgcfbhj block, taken as
            // written with no scaling. The two lists must match in both directions for the check
            // to pass.
            List<Zgcl> tempCheckClD = new List<Zgcl>();
            Zgcl curCheckCl = null;
            Zgcl curTempCheckCl = null;
            bool startcheck = false;
            string curBillIdx = "";
            string curClbil = "";
            string curClsl = "";
            // Holds the latest total value in the current block. Values are multiplied when they
            // are read, so total must come before the clitem children it scales; otherwise the
            // previous or zero quantity is used.
            double curQdsl = 0;
            string strbillidx = "billidx";
            string strqdnode = "qdgcfbhj";
            bool checkok = true;

            StreamReader readstream = new StreamReader(srcName);
            XmlTextReader reader = new XmlTextReader(readstream);
            reader.XmlResolver = null;
            try
            {
                reader.ResetState();

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (reader.LocalName == strqdnode)
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    startcheck = true;
                                }
                            }
                            else if (startcheck && reader.LocalName == "bill")
                            {
                                // The billidx attribute is read before GetCurrElementValue,
                                // because ReadString moves the reader off the start tag and its
                                // attributes.
                                curClbil = reader.GetAttribute(strbillidx);
                                curBillIdx = GetCurrElementValue(reader);
                            }
                            else if (startcheck && reader.LocalName == "billguid")
                            {
                                curClsl = GetCurrElementValue(reader);
                            }
                            else if (startcheck && reader.LocalName == "total")
                            {
                                curQdsl = ConvertType.Convert2Double(GetCurrElementValue(reader));
                            }
                            else if (startcheck && reader.LocalName == "clitem")
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    // The new item copies the current bill context: BillCode gets
                                    // the billguid text, BillGuid gets the billidx attribute and
                                    // BillIdx gets the bill text. Later children fill in the rest
                                    // until the clitem end tag.
                                    curCheckCl = new Zgcl();
                                    curCheckCl.BillCode = curClsl;
                                    curCheckCl.BillGuid = curClbil;
                                    curCheckCl.BillIdx = curBillIdx;
                                    curCheckClD.Add(curCheckCl);
                                }
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "jsclmc")
                            {
                                curCheckCl.RCJName = GetCurrElementValue(reader);
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "jsclggxh")
                            {
                                curCheckCl.RCJSpec = GetCurrElementValue(reader);
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "jscldw")
                            {
                                curCheckCl.RCJUnit = GetCurrElementValue(reader);
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "jscldj")
                            {
                                curCheckCl.RCJPrice = ConvertType.Convert2Double(GetCurrElementValue(reader));
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "jsclsl")
                            {
                                // The per-unit amount is multiplied by the block quantity and
                                // passed through CalcHlp.Dot3. For example, jsclsl 0.5 with total
                                // 4 gives 2.
                                curCheckCl.RCJAmount = CalcHlp.Dot3(ConvertType.Convert2Double(GetCurrElementValue(reader)) * curQdsl);
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "clhj")
                            {
                                // The line total is scaled the same way and passed through
                                // CalcHlp.Dot2, so it can be compared with the scaled fbfsdjhj
                                // total below.
                                curCheckCl.RCJTotal = CalcHlp.Dot2(ConvertType.Convert2Double(GetCurrElementValue(reader)) * curQdsl);
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "fbfsdj")
                            {
                                // The unit price is not scaled and is compared later with the
                                // unscaled jscldj price.
                                curCheckCl.ZGPrice = ConvertType.Convert2Double(GetCurrElementValue(reader));
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "fbfsdjhj")
                            {
                                curCheckCl.ZGTotal = CalcHlp.Dot2(ConvertType.Convert2Double(GetCurrElementValue(reader)) * curQdsl);
                            }
                            else if (reader.LocalName == "clitem")
                            {
                                // This branch is reached only when no qdgcfbhj block is open,
                                // because the clitem branch above takes clitem elements inside a
                                // block.
                                if (!reader.IsEmptyElement)
                                {
                                    curTempCheckCl = new Zgcl();
                                    curTempCheckCl.BillGuid = "";
                                    curTempCheckCl.BillIdx = "";
                                    curTempCheckCl.BillCode = "";
                                    tempCheckClD.Add(curTempCheckCl);
                                }
                            }
                            else if (curTempCheckCl != null && reader.LocalName == "jsclmc")
                            {
                                curTempCheckCl.RCJName = GetCurrElementValue(reader);
                            }
                            else if (curTempCheckCl != null && reader.LocalName == "jsclggxh")
                            {
                                curTempCheckCl.RCJSpec = GetCurrElementValue(reader);
                            }
                            else if (curTempCheckCl != null && reader.LocalName == "jscldw")
                            {
                                curTempCheckCl.RCJUnit = GetCurrElementValue(reader);
                            }
                            else if (curTempCheckCl != null && reader.LocalName == "jscldj")
                            {
                                curTempCheckCl.RCJPrice = ConvertType.Convert2Double(GetCurrElementValue(reader));
                            }
                            else if (curTempCheckCl != null && reader.LocalName == "sgdj")
                            {
                                // Outside blocks, RCJAmount and RCJTotal come from sgdj and zghj
                                // rather than from jsclsl and clhj.
                                curTempCheckCl.RCJAmount = ConvertType.Convert2Double(GetCurrElementValue(reader));
                            }
                            else if (curTempCheckCl != null && reader.LocalName == "zghj")
                            {
                                curTempCheckCl.RCJTotal = ConvertType.Convert2Double(GetCurrElementValue(reader));
                            }
                            else if (curTempCheckCl != null && reader.LocalName == "syssignature")
                            {
                                // Inside an outside clitem, the syssignature billidx attribute and
                                // text supply the bill keys, with the attribute read before the
                                // text.
                                curTempCheckCl.BillGuid = reader.GetAttribute(strbillidx);
                                curTempCheckCl.BillIdx = GetCurrElementValue(reader);
                            }
                            else if (curTempCheckCl != null && reader.LocalName == "clje")
                            {
                                curTempCheckCl.BillCode = GetCurrElementValue(reader);
                            }

                            break;
                        case XmlNodeType.EndElement:
                            if (!startcheck && reader.LocalName == "clitem")
                            {
                                // Clearing the item stops stray jsclmc and similar elements after
                                // this clitem from overwriting it.
                                curTempCheckCl = null;
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "clitem")
                            {
                                //比较数据
                                if (curCheckCl.ZGPrice != 0 && curCheckCl.ZGPrice != curCheckCl.RCJPrice || curCheckCl.ZGTotal != 0 && curCheckCl.ZGTotal != curCheckCl.RCJTotal)
                                {
                                    // The test reads as (ZGPrice nonzero and differing) or
                                    // (ZGTotal nonzero and differing), so a zero figure skips its
                                    // half. For example, fbfsdjhj 12.5 and clhj 12.5 with total 2
                                    // both scale to 25 and pass.
                                    checkok = false;
                                }

                                curCheckCl = null;
                            }
                            else if (reader.LocalName == strqdnode)
                            {
                                // The end of the block clears the bill context so the next block
                                // starts empty.
                                curBillIdx = "";
                                curClbil = "";
                                curClsl = "";
                                startcheck = false;
                            }
                            break;
                    }
                }
            }
            finally
            {
                reader.Close();
                readstream.Close();
                readstream.Dispose();
            }

            // A price mismatch is reported alone, and the two item lists are then not compared.
            if (!checkok)
            {
                sb.AppendLine("工程量清单不一致");
                if (Bid.Bidder.Helper.Common.SpecEdition)
                {
                    // With SpecEdition, the listing shows each collected item whose unit prices or
                    // totals differ.
                    foreach (Zgcl zg in curCheckClD)
                    {
                        if (zg.ZGPrice != zg.RCJPrice || zg.ZGTotal != zg.RCJTotal)
                        {
                            sb.AppendLine(@"政府函定价：" + zg.ZGPrice + "，软件计算价格：" + zg.RCJPrice
                                        + "，政府函定总价：" + zg.ZGTotal + "，软件计算总价：" + zg.RCJTotal);
                        }
                    }
                }

                return false;
            }
            else
            {
                //如果查询出来的多于比对的清单数

                List<Zgcl> extraCl = tempCheckClD.Except(curCheckClD, new ZgclListEquality()).ToList();
                // Except keeps the distinct items of the first list that have no equal in the
                // second, as judged by ZgclListEquality. So a duplicate on one side alone does not
                // fail the check.
                if (extraCl.Count > 0)
                {
                    sb.AppendLine(@"工程量清单不一致");
                    if (Bid.Bidder.Helper.Common.SpecEdition)
                    {
                        foreach (Zgcl ex in extraCl)
                        {
                            // The fields are joined with empty strings, so they appear back to
                            // back with no separator.
                            sb.AppendLine(ex.BillGuid + @"" + ex.BillIdx + @"" + ex.RCJName + @"" + ex.BillCode + @""
                                + ex.RCJSpec + @"" + ex.RCJUnit + @"" + ex.RCJPrice);
                        }
                    }

                    return false;
                }

                //如果查询出来的小于比对的清单数
                extraCl = curCheckClD.Except(tempCheckClD, new ZgclListEquality()).ToList();
                // The reverse difference catches block items that have no match among the items
                // outside blocks.
                if (extraCl.Count > 0)
                {
                    sb.AppendLine(@"工程量清单不一致");
                    if (Bid.Bidder.Helper.Common.SpecEdition)
                    {
                        foreach (Zgcl ex in extraCl)
                        {
                            sb.AppendLine(ex.BillGuid + @"" + ex.BillIdx + @"" + ex.RCJName + @"" + ex.BillCode + @""
                                + ex.RCJSpec + @"" + ex.RCJUnit + @"" + ex.RCJPrice);
                        }
                    }

                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 检查招标文件引用关联的工程量清单是否完整
        /// </summary>
        /// <param name="zb">招标文件路径</param>
        /// <param name="tb">投标文件路径</param>
        /// <param name="sb">报告字符</param>
        /// <returns>是否通过</returns>
        public virtual bool CheckZBYQGLJ(string zb, string tb, StringBuilder sb)
        {
            // Passes for any input without reading either file or writing to sb.
            return true;
        }

        /// <summary>
        /// 检查清单数据项目是否漏填写修改内容
        /// </summary>
        /// <param name="srcName">路径</param>
        /// <param name="sb">报告字符</param>
        /// <returns>是否通过</returns>
        public virtual bool CheckQDCL(string srcName, StringBuilder sb)
        {
            // Holds one item for each non-empty qdgcfbhj block. Each item records whether a jsclmc
            // and a modifyjldw element appeared inside that block.
            List<Zgcl> checkClD = new List<Zgcl>();
            Zgcl curCheckCl = null;
            bool startcheck = false;
            string curBillIdx = "";
            string curClbil = "";
            string curCl = "";
            string strbillidx = "billidx";
            string strqdnode = "qdgcfbhj";

            StreamReader readstream = new StreamReader(srcName);
            XmlTextReader reader = new XmlTextReader(readstream);
            reader.XmlResolver = null;
            try
            {
                reader.ResetState();

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (reader.LocalName == strqdnode)
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    // startcheck and curCheckCl are set together here and cleared
                                    // together at the end tag. This is why the bill, billguid and
                                    // name branches use curCheckCl without a null test.
                                    startcheck = true;
                                    curCheckCl = new Zgcl();
                                    curCheckCl.haveRCJ = false;
                                    curCheckCl.haveDE = false;
                                    checkClD.Add(curCheckCl);
                                }
                            }
                            else if (startcheck && reader.LocalName == "bill")
                            {
                                // The attribute is read before GetCurrElementValue moves the
                                // reader off the bill start tag.
                                curClbil = reader.GetAttribute(strbillidx);
                                curBillIdx = GetCurrElementValue(reader);
                                curCheckCl.BillIdx = curBillIdx;
                                curCheckCl.BillGuid = curClbil;
                            }
                            else if (startcheck && reader.LocalName == "billguid")
                            {
                                curCl = GetCurrElementValue(reader);
                                curCheckCl.BillCode = curCl;
                            }
                            else if (startcheck && reader.LocalName == "name")
                            {
                                curCheckCl.BillName = GetCurrElementValue(reader);
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "jsclmc")
                            {
                                curCheckCl.RCJName = GetCurrElementValue(reader);
                                // The mere presence of a jsclmc element marks the block as having
                                // material content, even when its text is empty.
                                curCheckCl.haveRCJ = true;
                            }
                            else if (startcheck && curCheckCl != null && reader.LocalName == "modifyjldw")
                            {
                                // Only the presence of modifyjldw is recorded; its content is
                                // never read.
                                curCheckCl.haveDE = true;
                            }

                            break;
                        case XmlNodeType.EndElement:
                            if (reader.LocalName == strqdnode)
                            {
                                curCheckCl = null;
                                curBillIdx = "";
                                curClbil = "";
                                curCl = "";
                                startcheck = false;
                            }
                            break;
                    }
                }
            }
            finally
            {
                reader.Close();
                readstream.Close();
                readstream.Dispose();
            }

            //工程量清单项目漏填写修改工料内容
            List<Zgcl> extraCl = checkClD.Where(e => !e.haveRCJ).ToList();
            // The missing-material test runs first and returns on failure.
            if (extraCl.Count > 0)
            {
                sb.AppendLine(@"工程量清单项目漏填写修改工料内容");
                if (Bid.Bidder.Helper.Common.SpecEdition)
                {
                    foreach (Zgcl ex in extraCl)
                    {
                        sb.AppendLine(ex.BillIdx + @"" + ex.BillCode + @"" + ex.BillName);
                    }
                }

                return false;
            }

            //工程量清单项目漏填写修改计量单位
            extraCl = checkClD.Where(e => !e.haveDE).ToList();
            // This test runs only when every block has jsclmc, so a block lacking both elements is
            // reported only under the first message.
            if (extraCl.Count > 0)
            {
                sb.AppendLine(@"工程量清单项目漏填写修改计量单位");
                if (Bid.Bidder.Helper.Common.SpecEdition)
                {
                    foreach (Zgcl ex in extraCl)
                    {
                        sb.AppendLine(ex.BillIdx + @"" + ex.BillCode + @"" + ex.BillName);
                    }
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查文件签名
        /// </summary>
        /// <param name="zb">招标文件路径</param>
        /// <param name="errMsg">错误原因</param>
        /// <returns>是否通过</returns>
        public virtual bool SignCheck(string zb, out string errMsg)
        {
            // Copies the syssignature subtree into a temporary file, takes a key text and a
            // signature text from the source, and verifies the MD5 hash of the copy against them.
            // The readers and writers are declared here so the finally block can close whichever
            // of them were opened.
            XmlTextReader reader = null;
            XmlTextWriter writer = null;
            StreamReader rd = null;
            StreamWriter wr = null;

            bool signOk = false;
            errMsg = String.Empty;

            try
            {
                // The file name starts with an eight-digit year-month-day stamp, so calls on the
                // same day reuse the name and delete the earlier copy first.
                string newFilePath = Path.Combine(Path.GetTempPath(), DateTime.Now.ToString("yyyyMMdd") + @"gcqdnewTemp.xml");
                if (System.IO.File.Exists(newFilePath))
                {
                    System.IO.File.Delete(newFilePath);
                }

                //创建新的文件
                System.IO.File.CreateText(newFilePath).Close();

                rd = new StreamReader(zb, Encoding.UTF8);
                // The source is read as UTF-8 and the copy is written as gb2312, and the hash
                // below is taken over these re-encoded bytes.
                wr = new StreamWriter(newFilePath, false, Encoding.GetEncoding("gb2312"));

                reader = new XmlTextReader(rd);
                reader.XmlResolver = null;
                writer = new XmlTextWriter(wr);

                bool syssignaturestart = false; //签名信息
                // The indentation settings shape the bytes of the copy and so the MD5 hash;
                // changing them changes what is verified.
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.IndentChar = ' ';

                reader.ResetState();
                string signValue = string.Empty;
                string pubPassWord = string.Empty;
                bool isCheckSign = false;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // syssignaturestart is set before the write so that the opening
                            // syssignature element is copied too, along with every element after
                            // it until its end tag.
                            if ((reader.Name == "syssignature") || (syssignaturestart))
                            {
                                if (!syssignaturestart)
                                {
                                    syssignaturestart = true;
                                }

                                Bid.Bidder.Helper.Common.SteXmlWriter(reader, writer, null);
                            }

                            // Seeing signaturevalue or certNum arms the capture of the next text
                            // node, whichever element that text belongs to.
                            if (reader.Name == "signaturevalue")
                            {
                                isCheckSign = true;
                            }

                            if (reader.Name == "certNum")
                            {
                                isCheckSign = true;
                            }

                            break;
                        case XmlNodeType.Text:
                            // Inside the copied block, text goes to the copy. Text nodes have an
                            // empty Name, so only the flag decides here.
                            if (syssignaturestart || reader.Name == "syssignature")
                            {
                                writer.WriteString(reader.Value);
                            }
                            else
                            {
                                // Outside the block, the first armed text becomes pubPassWord, and
                                // arming again then lets a later text become signValue.
                                if (isCheckSign && string.IsNullOrEmpty(pubPassWord))
                                {
                                    isCheckSign = false;
                                    pubPassWord = reader.Value;
                                }
                            }
                            // This check runs for text both inside and outside the block. It fills
                            // signValue only while it is still empty.
                            if(isCheckSign && string.IsNullOrEmpty(signValue))
                            {
                                isCheckSign = false;
                                signValue = reader.Value;
                            }                                                        
                            break;
                        case XmlNodeType.EndElement:
                            // The flag is cleared first, and the name test then still writes the
                            // closing syssignature tag.
                            if (reader.Name == "syssignature")
                            {
                                syssignaturestart = false;
                            }

                            if (syssignaturestart || reader.Name == "syssignature")
                            {
                                writer.WriteEndElement();
                            }

                            break;
                    }
                }

                // Closing the writer flushes the copy to disk before it is hashed. Setting it to
                // null keeps the finally block from closing it a second time.
                writer.Close();
                writer = null;
                // An empty key or signature text fails the check before any hashing happens.
                if (pubPassWord.Length == 0 || signValue.Length == 0)
                {
                    errMsg = "文件没有签名，对文件写入签名文件.";
                    return false;
                }

                // The MD5 hash of the copy, the key text and the signature text go to
                // CertHelper.VerifySignData, which also sets errMsg.
                signOk = CertHelper.VerifySignData(
                    HelperHash.GetFileHash(newFilePath, HashType.MD5),
                    pubPassWord,
                    CertHelper.SignMethod.MD5,
                    signValue,
                    out errMsg);
                return signOk;
            }
            catch (System.Exception ex)
            {
                // signOk is assigned only from VerifySignData's result, so any exception thrown
                // earlier or inside that call is logged and returns false.
                Bid.Common.Helper.LogHelper.WriteLog("Sign Verification", ex);
                return signOk;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

                if (writer != null)
                {
                    writer.Close();
                }

                if (rd != null)
                {
                    rd.Close();
                }

                if (wr != null)
                {
                    wr.Close();
                }
            }           
        }

        /// <summary>
        /// 计算清单数据项目合价
        /// </summary>
        /// <param name="strXML">当前xml内容</param>
        /// <returns>数量 * 单价</returns>
        protected virtual double CalcQDXHJ(string strXML)
        {
            // Reads one qdgcfbhj fragment. It takes the text under ffje as the unit price, under
            // total as the quantity and under ffpje as the stated amount; for each, the last text
            // seen wins.
            double total = 0;
            double junit = 0;

            double quantity = 0;
            double zzj = 0;
            string strNode = "";

            XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(strXML));
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // strNode keeps the most recent start tag name, and text nodes are attributed
                    // to it.
                    strNode = reader.LocalName;
                }

                if (reader.NodeType == XmlNodeType.Text && strNode == "ffje")
                {
                    junit = ConvertType.Convert2Double(reader.Value);
                }

                if (reader.NodeType == XmlNodeType.Text && strNode == "total")
                {
                    quantity = ConvertType.Convert2Double(reader.Value);
                }

                if (reader.NodeType == XmlNodeType.Text && strNode == "ffpje")
                {
                    zzj = ConvertType.Convert2Double(reader.Value);
                }
            }

            // The computed product is returned when it matches ffpje, and ffpje itself otherwise,
            // so the result equals the ffpje figure in either case. For example, total 3 and ffje
            // 2.5 give 7.5, and an ffpje of 7.6 returns 7.6.
            total = CalcHlp.Dot2(quantity * junit);
            if (total != zzj)
            {
                return zzj;
            }

            return total;
        }

        /// <summary>
        /// 计算章节数量
        /// </summary>
        /// <param name="strXML">当前xml内容</param>
        /// <param name="ZJCSTotal">章节总数（包括措施）</param>
        /// <param name="AQWMCSTotal">章节总数（措施）</param>
        protected virtual void CalcZJCS(string strXML, out double ZJCSTotal, out double AQWMCSTotal)
        {
            // Sums CalcZJCSNode over each outermost jltreerow or jlbomitem in the fragment. A row
            // inside a non-empty aqwmfytreerow also counts toward the second output.
            ZJCSTotal = 0;
            AQWMCSTotal = 0;
            double zjcs = 0;
            bool isaqwmbase = false;
            bool advanced = false;
            XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(strXML));
            while (advanced || reader.Read())
            {
                advanced = false;
                // A self-closing aqwmfytreerow has no end tag that would clear the flag, so it is
                // ignored.
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "aqwmfytreerow" && !reader.IsEmptyElement)
                {
                    isaqwmbase = true;
                }

                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.LocalName == "jltreerow" || reader.LocalName == "jlbomitem")
                    {
                        // ReadOuterXml consumes the row's whole subtree, so nested rows are summed
                        // inside CalcZJCSNode and not counted again here.
                        zjcs = CalcZJCSNode(reader.ReadOuterXml());
                        advanced = true;
                        ZJCSTotal = ZJCSTotal + zjcs;
                        if (isaqwmbase)
                        {
                            AQWMCSTotal = AQWMCSTotal + zjcs;
                        }
                    }
                }

                if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "aqwmfytreerow")
                {
                    isaqwmbase = false;
                }
            }
        }

        /// <summary>
        /// 计算章节数量
        /// </summary>
        /// <param name="strXML">当前xml内容</param>
        /// <returns>计算值</returns>
        protected virtual double CalcZJCSNode(string strXML)
        {
            // The first jltreerow or jlbomitem in the fragment is the row itself, and any later
            // one is a descendant handled by a recursive call. A row with children returns the sum
            // of those children; a leaf returns its own totalprice text.
            double billquantity = 0;
            double totalquantity = 0;
            bool childs = false;
            string firstTreenode = "";
            string strNode = "";
            bool advanced = false;
            XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(strXML));
            while (advanced || reader.Read())
            {
                advanced = false;
                if (reader.NodeType == XmlNodeType.Element)
                {
                    strNode = reader.LocalName;
                }

                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.LocalName == "jltreerow" || reader.LocalName == "jlbomitem")
                    {
                        if (firstTreenode == "")
                        {
                            // Only the first matching start tag is recorded, and no recursion
                            // happens for it, so the row is never passed back to itself.
                            firstTreenode = reader.LocalName;
                        }
                        else
                        {
                            childs = true;
                            // The recursive call consumes the child's subtree, so the child's
                            // totalprice never overwrites this row's billquantity. For example, a
                            // parent with totalprice 100 and children of 40 and 50 returns 90.
                            totalquantity += CalcZJCSNode(reader.ReadOuterXml());
                            advanced = true;
                        }
                    }
                }

                // The last totalprice text read at this level is taken, and it is ignored whenever
                // the row has children.
                if (reader.NodeType == XmlNodeType.Text && strNode == "totalprice")
                {
                    billquantity = ConvertType.Convert2Double(reader.Value);
                }
            }

            if (childs)
            {
                return totalquantity;
            }

            return billquantity;
        }
       
        /// <summary>
        /// 打印对比数据
        /// </summary>
        /// <param name="dicTotal">正确比率</param>
        /// <param name="dicOrgTotal">里的比率</param>
        /// <param name="sb">打印字符</param>
        protected void PrintTotal(IDictionary<string, double> dicTotal, IDictionary<string, double> dicOrgTotal, StringBuilder sb)
        {
            // The stated values are printed first and the recomputed values second, one
            // "key=value" line each, including zzj and any "sl" buckets.
            sb.AppendLine("data in XML Data File:");
            foreach (KeyValuePair<string, double> kvp in dicOrgTotal)
            {
                sb.AppendLine(kvp.Key + "=" + kvp.Value);
            }

            sb.AppendLine("Right data:");
            foreach (KeyValuePair<string, double> kvp in dicTotal)
            {
                sb.AppendLine(kvp.Key + "=" + kvp.Value);
            }
        }

        /// <summary>
        /// 获取当前节点的值
        /// </summary>
        /// <param name="reader">当前节点</param>
        /// <returns>换回信息</returns>
        protected string GetCurrElementValue(XmlReader reader)
        {
            // Returns "" for a self-closing element. Otherwise ReadString gathers the text and
            // moves the reader, so callers must read any attributes before calling this.
            if (reader.IsEmptyElement)
            {
                return "";
            }
            else
            {
                return reader.ReadString();
            }
        }
    }
}
