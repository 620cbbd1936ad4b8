/*
 * Splits a GB2312 project XML file into a skeleton file plus detail files holding the text of each
 * Bills element, and merges them back. FileSplit copies nodes into 工程文件.GDFX and hands each Bills
 * to FileMerging1, which saves its text through WriteBillData under a name built from the DTXM_ID,
 * DTGC_ID and ID texts of the enclosing DWGC. FileMerge copies the skeleton the same way and, at
 * each DWGC end tag, has FileMerging2 rebuild Bills from ReadBillData. Split must run first, into
 * the directory later given to merge.
 */
using System;
using System.Xml;
using System.IO;

namespace Bid.Common.Helper
{
    public class FileOpr
    {
        /// <summary>
        /// Computed once, when the class is first used, from the current directory at that moment;
        /// later directory changes do not move it.
        /// </summary>
        public static readonly string dstPath = Environment.CurrentDirectory + "/ZFiles/";
        public static readonly string dstPathTemp = dstPath + "temp/";
        /// <summary>
        /// 将拆分后的工程文件和清单数据合并为一个单位工程文件
        /// </summary>
        /// <param name="srcPath">拆分后数据存储的路径，如Environment.CurrentDirectory + "/ZFiles/temp/";</param>
        /// <param name="dstName">合并后的单位工程文件路径，如Environment.CurrentDirectory + "/ZFiles/计算书.GCCM"</param>
        public static bool FileMerge(string srcPath, string dstName)
        {
            // The three IDs carry over from one DWGC to the next and change only when new ID texts
            // are read, so a DWGC lacking one reuses the previous value.
            string dtxmID = "";
            string dwgcID = "";
            string dtgcID = "";
            string elementName = "";
            bool dwgcIDFinded = false;

            StreamReader sr = new StreamReader(srcPath + "工程文件.GDFX", System.Text.Encoding.GetEncoding("GB2312"));
            StreamWriter sw = new StreamWriter(dstName, false, System.Text.Encoding.GetEncoding("GB2312"));

            XmlTextReader reader = new XmlTextReader(sr);
            // A null XmlResolver keeps the reader from fetching external resources such as a
            // referenced DTD.
            reader.XmlResolver = null;
            XmlTextWriter writer = new XmlTextWriter(sw);

            try
            {
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.IndentChar = ' ';

                reader.ResetState();

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element: // The node is an element.
                            {
                                // Remembered so the following Text node knows which element it
                                // belongs to.
                                elementName = reader.LocalName;
                                if (elementName == "DWGC")
                                {
                                    dwgcIDFinded = true;
                                }

                                if (reader.LocalName == "Bills")
                                {
                                    // Bills elements already in the skeleton are read past without
                                    // output, so the only Bills in the result are those added at
                                    // DWGC end tags.
                                    FileMerging1(srcPath, reader, dtxmID, dtgcID, dwgcID, false);
                                }
                                else if (reader.IsEmptyElement && !reader.HasAttributes)
                                {
                                    writer.WriteElementString(reader.LocalName, reader.NamespaceURI, reader.Value);
                                }
                                else
                                {
                                    // Saved before the attribute loop because IsEmptyElement reads
                                    // false once the reader sits on an attribute. An empty element
                                    // with attributes produces no EndElement node, so it is closed
                                    // right after its attributes.
                                    bool isEmpty = reader.IsEmptyElement;
                                    string curns = reader.NamespaceURI;
                                    writer.WriteStartElement(reader.Prefix, reader.LocalName, curns);
                                    if (reader.HasAttributes)
                                    {
                                        int nCount = reader.AttributeCount;

                                        for (int i = 0; i < nCount; i++)
                                        {
                                            reader.MoveToAttribute(i);
                                            string aName = reader.Name;
                                            string sns = reader.Value;

                                            // An attribute whose value equals the element
                                            // namespace, typically its xmlns declaration, is
                                            // skipped because WriteStartElement already emitted
                                            // that namespace.
                                            if (curns == "" || curns != sns)
                                            {
                                                writer.WriteAttributeString(aName, sns);
                                            }

                                        }
                                    }
                                    if (isEmpty)
                                    {
                                        writer.WriteEndElement();
                                    }


                                }
                                break;
                            }

                        case XmlNodeType.Text:
                            {
                                // IDs are captured only inside a DWGC. For elements named ID, the
                                // last text read before the DWGC closes becomes dwgcID.
                                if (dwgcIDFinded)
                                {
                                    if (elementName == "DTXM_ID")
                                    {
                                        dtxmID = reader.Value;
                                    }
                                    if (elementName == "DTGC_ID")
                                    {
                                        dtgcID = reader.Value;
                                    }
                                    if (elementName == "ID")
                                    {
                                        dwgcID = reader.Value;
                                    }
                                }

                                // Captured ID texts are still copied, so the skeleton keeps them
                                // for the later merge.
                                writer.WriteString(reader.Value);
                                break;
                            }
                        case XmlNodeType.CDATA:
                            {
                                writer.WriteCData(reader.Value);
                                break;
                            }
                        case XmlNodeType.ProcessingInstruction:
                            {
                                writer.WriteProcessingInstruction(reader.Name, reader.Value);
                                break;
                            }
                        case XmlNodeType.Comment:
                            {
                                writer.WriteComment(reader.Value);
                                break;
                            }
                        case XmlNodeType.XmlDeclaration:
                            {
                                // The declaration is rewritten as fixed version-only text, so any
                                // encoding attribute from the source is dropped.
                                writer.WriteRaw("<?xml version='1.0'?>");
                                break;
                            }
                        case XmlNodeType.EndElement:
                            {
                                if (reader.LocalName == "DWGC")
                                {
                                    // Runs before the DWGC end tag is written, so the rebuilt
                                    // Bills element becomes the last child of that DWGC.
                                    FileMerging2(srcPath, writer, dtxmID, dtgcID, dwgcID);
                                    dwgcIDFinded = false;
                                }

                                // Clears the current name so text after the end tag, such as
                                // whitespace, is not credited to the closed element.
                                if (elementName == reader.LocalName)
                                {
                                    elementName = "";
                                }

                                writer.WriteEndElement();
                                break;
                            }
                    }
                }
            }
            finally
            {
                // The XML writer closes first so its pending output reaches sw before the streams
                // are closed.
                writer.Close();
                reader.Close();
                sr.Close();
                sr.Dispose();
                sw.Close();
                sw.Dispose();
            }

            return true;
        }

        /// <summary>
        /// 拆分单位工程文件
        /// 将清单数据存储为.XXX文件
        /// </summary>
        /// <param name="srcName">单位工程文件路径，如Environment.CurrentDirectory + "/ZFiles/D1.GCCM"</param>
        /// <param name="dstPath">拆分后数据存储的路径，如Environment.CurrentDirectory + "/ZFiles/temp/"</param>
        public static bool FileSplit(string srcName, string dstPath)
        {
            if (Directory.Exists(dstPath))
                Directory.Delete(dstPath, true);
            Directory.CreateDirectory(dstPath);
            Directory.CreateDirectory(dstPath + "/Detail");

            string dtxmID = "";
            string dwgcID = "";
            string dtgcID = "";
            string elementName = "";
            bool dwgcIDFinded = false;

            StreamReader sr = new StreamReader(srcName, System.Text.Encoding.GetEncoding("GB2312"));
            StreamWriter sw = new StreamWriter(dstPath + "工程文件.GDFX", false, System.Text.Encoding.GetEncoding("GB2312"));

            XmlTextReader reader = new XmlTextReader(sr);
            reader.XmlResolver = null;
            XmlTextWriter writer = new XmlTextWriter(sw);

            try
            {
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.IndentChar = ' ';

                reader.ResetState();

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element: // The node is an element.
                            {
                                elementName = reader.LocalName;
                                if (elementName == "DWGC")
                                {
                                    dwgcIDFinded = true;
                                }

                                // Bills goes to Detail and never reaches the skeleton. Its file
                                // name uses the IDs read so far in this DWGC, so DTXM_ID, DTGC_ID
                                // and ID must come before Bills.
                                if (reader.LocalName == "Bills")
                                {
                                    FileMerging1(dstPath, reader, dtxmID, dtgcID, dwgcID, true);
                                }
                                else if (reader.IsEmptyElement && !reader.HasAttributes)
                                {
                                    writer.WriteElementString(reader.LocalName, reader.NamespaceURI, reader.Value);
                                }
                                else
                                {
                                    bool isEmpty = reader.IsEmptyElement;
                                    string curns = reader.NamespaceURI;
                                    writer.WriteStartElement(reader.Prefix, reader.LocalName, curns);
                                    if (reader.HasAttributes)
                                    {
                                        int nCount = reader.AttributeCount;

                                        for (int i = 0; i < nCount; i++)
                                        {
                                            reader.MoveToAttribute(i);
                                            string aName = reader.Name;
                                            string sns = reader.Value;

                                            if (curns == "" || curns != sns)
                                            {
                                                writer.WriteAttributeString(aName, sns);
                                            }

                                        }
                                    }
                                    if (isEmpty)
                                    {
                                        writer.WriteEndElement();
                                    }


                                }
                                break;
                            }

                        case XmlNodeType.Text:
                            {
                                if (dwgcIDFinded)
                                {
                                    if (elementName == "DTXM_ID")
                                    {
                                        dtxmID = reader.Value;
                                    }
                                    if (elementName == "DTGC_ID")
                                    {
                                        dtgcID = reader.Value;
                                    }
                                    if (elementName == "ID")
                                    {
                                        dwgcID = reader.Value;
                                    }
                                }

                                writer.WriteString(reader.Value);
                                break;
                            }
                        case XmlNodeType.CDATA:
                            {
                                writer.WriteCData(reader.Value);
                                break;
                            }
                        case XmlNodeType.ProcessingInstruction:
                            {
                                writer.WriteProcessingInstruction(reader.Name, reader.Value);
                                break;
                            }
                        case XmlNodeType.Comment:
                            {
                                writer.WriteComment(reader.Value);
                                break;
                            }
                        case XmlNodeType.XmlDeclaration:
                            {
                                writer.WriteRaw("<?xml version='1.0'?>");
                                break;
                            }
                        case XmlNodeType.EndElement:
                            {
                                // Unlike in FileMerge, closing a DWGC here only stops ID capture;
                                // nothing is inserted.
                                if (reader.LocalName == "DWGC")
                                    dwgcIDFinded = false;

                                if (elementName == reader.LocalName)
                                    elementName = "";

                                writer.WriteEndElement();
                                break;
                            }
                    }
                }
            }
            finally
            {
                writer.Close();
                reader.Close();
                sr.Close();
                sr.Dispose();
                sw.Close();
                sw.Dispose();
            }

            return true;
        }

        /// <summary>
        /// 读取清单相关数据
        /// </summary>
        private static void FileMerging1(string path, XmlTextReader reader, string dtxmID, string dtgcID, string dwgcID,
            bool isRead)
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Text:
                        if (isRead)
                        {
                            WriteBillData(path, reader.Value, dtxmID, dtgcID, dwgcID, "");
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.LocalName == "Bills")
                            return;
                        break;
                    case XmlNodeType.Element:
                        break;
                    case XmlNodeType.Attribute:
                        break;
                }
            }

        }

        /// <summary>
        /// 读取清单数据，写入Bills节点
        /// </summary>
        private static void FileMerging2(string path, XmlTextWriter writer, string dtxmID, string dtgcID, string dwgcID)
        {
            writer.WriteStartElement("Bills");
            writer.WriteString(ReadBillData(path, dtxmID, dtgcID, dwgcID, ""));
            writer.WriteEndElement();

        }

        /// <summary>
        /// 将清单相关数据存储到某路径
        /// </summary>
        public static void WriteBillData(string dstPath, string billData, string dtxmID, string billDataID,
            string billDataCode, string nameExt = "")
        {
            string THFilePath = dtxmID + "_" + billDataID + "_" + billDataCode + nameExt + ".XXX";

            StreamWriter THf = new StreamWriter(dstPath + "/Detail/" + THFilePath, false,
                System.Text.Encoding.GetEncoding("GB2312"));
            try
            {
                // WriteLine appends a line break that ReadBillData later drops.
                THf.WriteLine(billData);
            }
            finally
            {
                THf.Close();
                THf.Dispose();
            }
        }

        /// <summary>
        /// 从某路径读取清单相关数据
        /// </summary>
        public static string ReadBillData(string dstPath, string dtxmID, string billDataID, string billDataCode,
            string nameExt = "")
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            string THFilePath = dtxmID + "_" + billDataID + "_" + billDataCode + nameExt + ".XXX";

            if (!File.Exists(dstPath + "/Detail/" + THFilePath)) return "";

            StreamReader THf = new StreamReader(dstPath + "/Detail/" + THFilePath,
                System.Text.Encoding.GetEncoding("GB2312"));
            try
            {
                string tstr = THf.ReadLine();
                // Lines are joined without separators, so stored lines "a" and "b" come back as
                // "ab", and the trailing break added by WriteBillData disappears.
                while (tstr != null)
                {
                    str.Append(tstr);
                    tstr = THf.ReadLine();
                }
            }
            finally
            {
                THf.Close();
                THf.Dispose();
            }

            return str.ToString();

        }

        /// <summary>
        /// Lowercase main is not the C# entry point. Called directly, it splits the 计算书.GCZS file
        /// from the current ZFiles folder into d:/ZFiles/, which FileSplit deletes first.
        /// </summary>
        public static void main(string[] arg)
        {
            FileSplit(Environment.CurrentDirectory+"/ZFiles/计算书.GCZS", "d:/ZFiles/");
        }
    }
}
