/*
 * Converts bid-list XML between one combined document and a split form, and pulls pieces out of
 * such documents. FileSplit streams a source file into a main file and cuts each billMain and
 * filePrice subtree out into a side file, named from the dtxmID, billID and bill-code values in
 * scope. FileMerge streams a main file back out and rebuilds a bill element at the end of each
 * fileUnit from the side file found by the same naming rule. FileClean copies a file without
 * listed elements and attributes, GetChildNode returns one subtree by its id context, and
 * GetQdGLJList and GetQdType read item records and the list kind. Copying goes node by node
 * through XmlTextReader and XmlTextWriter, and FileMerge reads side files from the static dstPath,
 * so they must be written there first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Bid.Common.Helper;
using Bid.Bidder.Data;
using TVDataType = Bid.Common.Helper.EnumClass.TVDataType;




namespace Bid.Bidder.FileHelper
{
    /// <summary>
    /// Keeps no instance state; methods share data only through the two static paths and the files
    /// they leave on disk.
    /// </summary>
    public class BidderFileOpr
    {
        #region public static bool FileMerge(string srcPath, string dstName)
        //   FileMerge函数
        //     名称：        标段文件合并函数
        //     功能：        将分割后的文件合并成QDE文件
        //     参数：        FilePath-输入	合并 后的文件存放的路径
        //     参数：        FileName-输入	输入文件名
        //     返回值：      操作是否成功
        //     修改状态：    加注释 2009.12.8
        public static readonly string dstPath = Path.Combine(System.Windows.Forms.Application.StartupPath, FileConfig.fileTempPath) + Path.DirectorySeparatorChar;  //清单文件的磁盘目录
        /// <summary>
        /// dstPath is the startup folder joined with FileConfig.fileTempPath and ends with a
        /// separator, so appending "temp" gives a subfolder: a startup folder C:\app and
        /// fileTempPath tmp give C:\app\tmp\ and C:\app\tmp\temp. Both values are fixed at type
        /// initialization.
        /// </summary>
        public static readonly string dstPathTemp = dstPath + "temp";

        /// <summary>
        /// Copies the main file srcPath+FileConfig.nameProject into dstName. It drops every bill
        /// subtree it meets and writes a new bill element just before each closing fileUnit tag,
        /// filled from the side file that matches the DtxmID, BillID and BillCode text read inside
        /// that fileUnit. Returns true once the whole stream is copied; an I/O or XML error
        /// propagates after the finally block closes the streams, so false is never returned.
        /// </summary>
        public static bool FileMerge(string srcPath, string dstName)
        {
            #region 必须变量声明
            // Filled from text inside a fileUnit and never cleared, so a later fileUnit lacking
            // one of these elements reuses the earlier value when its side file is looked up.
            string dtxmID = "";
            string billDataID = "";
            string billDataCode = "";
            bool isUnitXml = false;
            // Name of the most recently opened element, used to decide which id a text node
            // belongs to.
            string sIndex = "";
            #endregion
            // The source path is built by plain concatenation, so srcPath must end with a
            // directory separator.
            StreamReader sr = new StreamReader(srcPath + FileConfig.nameProject, System.Text.Encoding.GetEncoding("GB2312")); //以只读方式打开一个IO读取流
            StreamWriter sw = new StreamWriter(dstName, false, System.Text.Encoding.GetEncoding("GB2312")); //以新建或打开file指定文件的方式构造一个IO写入流
            XmlTextReader textReader = new XmlTextReader(sr); //以XML规范读取文本数据
            textReader.XmlResolver = null; //不解析外部实体
            XmlTextWriter textWriter = new XmlTextWriter(sw); //以XML规范写入文本
            try
            {
                //Preferences of the textwriter for the new xl file.
                textWriter.Formatting = Formatting.Indented; //格式化选项:缩进而不是格式化XML高速使用的属相
                textWriter.Indentation = 2; //缩进级数
                textWriter.IndentChar = ' '; //由字符串标记一个缩进符号
                //First, reset the state of the read
                textReader.ResetState(); //将reader将状态重置到其构造状态

                //Read the text until there is no more data to read and
                //output them.

                while (textReader.Read()) //textReader.Read()读取下一个XML流中的节点
                {
                    // Whitespace, DocumentType and other unlisted node types fall through and are
                    // not copied; the writer's indented formatting supplies the layout instead.
                    switch (textReader.NodeType) //获取节点类型
                    {
                        case XmlNodeType.Element: //元素节点

                            sIndex = textReader.LocalName; //获取节点的LocalName

                            // Opening a fileUnit starts the window in which id text is captured;
                            // its end tag closes the window.
                            if (sIndex == "fileUnit")
                            {
                                isUnitXml = true;
                            }
                            //Output them.
                            if (textReader.LocalName == "bill")  //合并工程
                            {
                                // With nameExt false, FileMergeBill reads through the matching
                                // </bill> and writes nothing, so neither the old bill's tags nor
                                // its content reach the output. The reader is left on that end tag
                                // and the next Read moves past it, so the EndElement case below
                                // never issues an unmatched WriteEndElement for it.
                                FileMergeBill(dstPath, textReader, dtxmID, billDataID, billDataCode, false);
                            }
                            else
                            {
                                //Output other node information.
                                if (textReader.IsEmptyElement && !textReader.HasAttributes)
                                {
                                    textWriter.WriteElementString(textReader.LocalName, textReader.NamespaceURI, textReader.Value);
                                }
                                else
                                {
                                    // Read before MoveToAttribute because, once the reader sits on
                                    // an attribute, IsEmptyElement reports false.
                                    bool isEmpty = textReader.IsEmptyElement;
                                    //Get the attributes too.
                                    string ns = textReader.NamespaceURI;
                                    textWriter.WriteStartElement(textReader.Prefix, textReader.LocalName, ns);
                                    if (textReader.HasAttributes)
                                    {
                                        int i, count = textReader.AttributeCount;
                                        for (i = 0; i < count; i++)
                                        {
                                            textReader.MoveToAttribute(i);
                                            string sName = textReader.Name;
                                            string sValue = textReader.Value;
                                            // An attribute whose value equals the element's
                                            // non-empty namespace URI is taken as the xmlns
                                            // declaration that WriteStartElement already emits for
                                            // ns, so it is not written a second time. Any other
                                            // attribute with that same value is dropped as well.
                                            if (!(ns != "" && ns == sValue))
                                            {
                                                textWriter.WriteAttributeString(sName, sValue);
                                            }
                                        }
                                    }
                                    // An empty element with attributes yields no EndElement node
                                    // from the reader, so it is closed here; non-empty elements
                                    // are closed in the EndElement case.
                                    if (isEmpty)
                                    {
                                        textWriter.WriteEndElement();
                                    }
                                }
                            }

                            break;
                        case XmlNodeType.Text:

                            //Output them.
                            if (isUnitXml)
                            {
                                // Names are compared case-sensitively, so only DtxmID, BillID and
                                // BillCode spelled exactly so are captured, and only inside a
                                // fileUnit.
                                if (sIndex == "DtxmID")
                                {
                                    dtxmID = textReader.Value;
                                }

                                if (sIndex == "BillID")
                                {
                                    billDataID = textReader.Value;
                                }

                                if (sIndex == "BillCode")
                                {
                                    billDataCode = textReader.Value;
                                }
                            }

                            textWriter.WriteString(textReader.Value); //以XML规范编写文本内容，返回并编码指定值
                            break;
                        case XmlNodeType.CDATA:	//文本中"<![CDATA["后到"]]>"结束前的部分
                            textWriter.WriteCData(textReader.Value); //使用XmlTextWriter写入CDATA
                            break;
                        case XmlNodeType.ProcessingInstruction: //为特定应用程序保留,供用户自定义特定的处理指令语句
                            textWriter.WriteProcessingInstruction(textReader.Name, textReader.Value);//XmlTextWriter写入处理指令
                            break;
                        case XmlNodeType.Comment: //注释
                            textWriter.WriteComment(textReader.Value);//XmlTextWriter写入注释
                            break;
                        case XmlNodeType.XmlDeclaration:
                            // Writes a fresh declaration instead of copying the source's version,
                            // encoding and standalone values.
                            textWriter.WriteStartDocument(); //XmlTextWriter写入声明文本
                            break;
                        case XmlNodeType.EndElement:

                            // The rebuilt bill is written before the fileUnit end tag below, so it
                            // becomes the fileUnit's last child. Side files are read from the
                            // static dstPath, not from srcPath.
                            if (textReader.LocalName == "fileUnit")
                            {
                                //继续处理标段签认号等相关文件合并
                                FileMergeUnit(dstPath, textWriter, dtxmID, billDataID, billDataCode);

                                isUnitXml = false;

                            }

                            // Clearing the tracked name when its element closes keeps later text
                            // inside the parent from being taken as that element's value.
                            if (sIndex == textReader.LocalName)
                            {
                                sIndex = "";


                            }
                            textWriter.WriteEndElement();
                            break;
                    }


                }
                return true;
            }
            finally
            {
                //Ensure that the writer is closed
                //even upon an error.
                textWriter.Close();

                //Close the xmlTextReader.
                textReader.Close();

                //Close the readstream.
                sr.Close();
                sr.Dispose();

                //Close the writestream.
                sw.Close();
                sw.Dispose();
            }
        }
        #endregion
        
        #region public static bool FileSplit(string srcName, string dstPath)
        //   FileSplit函数
        //     名称：        标段文件拆分函数
        //     功能：        将QDE文件拆分成分割文件
        //     参数：        FilePath-输入	清单文件路径
        //     参数：        FileName-输入	输出文件路径
        //     返回值：      操作是否成功
        //     修改状态：    加注释 2009.12.8
        public static bool FileSplit(string srcName, string dstPath)
        {
            // Splits srcName into a main file dstPath+FileConfig.nameProject plus one side file
            // per billMain or filePrice subtree. The whole dstPath directory is deleted first, so
            // anything already in it is lost. dstPath must end with a separator because the main
            // file path is built by concatenation. Returns true once the stream is fully copied;
            // errors propagate after the streams are closed.
            if (Directory.Exists(dstPath))
            {
                Directory.Delete(dstPath, true);
            }
            Directory.CreateDirectory(dstPath);


            #region 必须变量声明
            // tDtxmID holds the last dtxmID text until a signkey closes, tBillID the last billID
            // text until a signdata closes, and tBillCode the last billData text inside a cut
            // subtree.
            string tDtxmID = "";
            string tBillID = "";
            string tBillCode = "";

            // tNodeName is the last element opened at the outer level and is not reset on end
            // tags; tTempName plays the same role inside a cut subtree.
            string tNodeName = ""; //Node节点名称
            string tTempName = "";
            string tBillContent = "";// bill节点内容
            #endregion

            //Create the file if it does not exist.
            StreamReader sr = new StreamReader(srcName, System.Text.Encoding.GetEncoding("utf-8")); //以只读方式打开一个IO读取流
            StreamWriter sw = new StreamWriter(dstPath + FileConfig.nameProject, false, System.Text.Encoding.GetEncoding("utf-8")); //以新建或打开file指定文件的方式构造一个IO写入流
            XmlTextReader textReader = new XmlTextReader(sr);//以XML规范读取文本数据
            textReader.XmlResolver = null; //不解析外部实体
            XmlTextWriter textWriter = new XmlTextWriter(sw);//以XML规范写入文本
            try
            {

                //Preferences of the textwriter for the new xl file.
                textWriter.Formatting = Formatting.Indented; //格式化选项:缩进而不是格式化XML高速使用的属相
                textWriter.Indentation = 2; //缩进级数
                textWriter.IndentChar = ' '; //由字符串标记一个缩进符号


                //First, reset the state of the read
                textReader.ResetState(); //将reader将状态重置到其构造状态

                //Read the text until there is no more data to read and
                //output them.
                //Create "New" xl children elements and give a name to
                //the xl files.
                bool skipRead = false; //ReadOuterXml后读取器已指向下一节点
                // Without skipRead, the loop's Read would step over the node that follows a
                // subtree consumed by ReadOuterXml.
                while (skipRead || textReader.Read()) //textReader.Read()读取下一个XML流中的节点
                {
                    skipRead = false;
                    //Output the values of all xl nodes.
                    if (textReader.NodeType == XmlNodeType.Element) //判断节点类型
                    {
                        tNodeName = textReader.LocalName; //获取节点名称
                        // A dtxmID element holding the current tDtxmID is written just ahead of
                        // each billID element copied at the outer level.
                        if (tNodeName == "billID")
                        {
                            textWriter.WriteElementString("dtxmID", tDtxmID);//写节点以及内容
                        }
                        // A billData element at the outer level gets both the current dtxmID and
                        // billID written in front of it.
                        if (tNodeName == "billData")
                        {
                            textWriter.WriteElementString("dtxmID", tDtxmID);
                            textWriter.WriteElementString("billID", tBillID);
                        }
                    }
                    if (textReader.NodeType == XmlNodeType.Text) //判断节点类型
                    {
                        // Text goes to the last opened element, so <dtxmID>D1</dtxmID> sets
                        // tDtxmID to D1.
                        if (tNodeName == "dtxmID")
                        {
                            tDtxmID = textReader.Value; //取节点的值
                        }
                        if (tNodeName == "billID")
                        {
                            tBillID = textReader.Value; //取节点的值
                        }
                    }
                    if (textReader.NodeType == XmlNodeType.EndElement)
                    {
                        // Closing signkey or signdata clears the matching value, so ids do not
                        // carry into the next block of that kind.
                        if (textReader.LocalName == "signkey")
                        {
                            tDtxmID = "";
                        }
                        if (textReader.LocalName == "signdata")
                        {
                            tBillID = "";
                        }
                    }

                    // A billMain or filePrice element is handled as a whole subtree. Its content
                    // goes to the main file without any Attachment subtrees, and to a side file in
                    // full.
                    if ((textReader.NodeType == XmlNodeType.Element && tNodeName == "billMain")
                       || (textReader.NodeType == XmlNodeType.Element && tNodeName == "filePrice"))
                    {
                        // Also advances the reader past the subtree's end tag.
                        tBillContent = textReader.ReadOuterXml(); //读取Node节点 返回当前Node节点及其子节点的字符.
                        skipRead = true;
                        //解析Node字符串
                        XmlDocument docTemp = new XmlDocument(); //表示XML文件,将字符串转换为xml文件

                        //使用XmlTextReader逐节点解析Node字符串
                        XmlTextReader Loader = new XmlTextReader(tBillContent, XmlNodeType.Document, null);
                        tTempName = "";
                        bool skipLoad = false;
                        // Uses the same skip pattern as the outer loop, because ReadOuterXml on an
                        // Attachment leaves the reader on the following node.
                        while (skipLoad || Loader.Read())
                        {
                            skipLoad = false;

                            if (Loader.NodeType == XmlNodeType.Element)
                            {
                                tTempName = Loader.LocalName;

                                // Same insertion as at the outer level: dtxmID and billID elements
                                // go just before each billData inside the subtree.
                                if (tTempName == "billData")
                                {
                                    textWriter.WriteElementString("dtxmID", tDtxmID);
                                    textWriter.WriteElementString("billID", tBillID);
                                }
                            }
                            if (Loader.NodeType == XmlNodeType.Element && tTempName == "Attachment")
                            {
                                // The Attachment subtree is consumed unwritten, so it is absent
                                // from the main file but kept in the side file.
                                Loader.ReadOuterXml();
                                skipLoad = true;
                                continue;
                            }
                            else
                            {
                                if (Loader.NodeType == XmlNodeType.Text
                                    && tTempName == "billData")
                                {
                                    // Each billData text overwrites tBillCode, so the last one in
                                    // the subtree names the side file. tBillCode is not cleared
                                    // between subtrees.
                                    tBillCode = Loader.Value;
                                }
                                WriteMainData(Loader, textWriter);
                            }
                        }
                        string signHead = "";
                        if (tNodeName == "filePrice")
                        {
                            // filePrice side files get FileConfig.eSignSuffix after the code. A
                            // billMain and a filePrice with the same ids and code C1 therefore
                            // land in different files: the first name ends in C1, the second in C1
                            // plus the suffix.
                            signHead = FileConfig.eSignSuffix;
                        }
                        // Runs after the inner loop so tBillCode already holds this subtree's
                        // code. The original subtree text, Attachments included, is what gets
                        // stored.
                        WriteBillData(dstPath, tBillContent, tDtxmID, tBillID, tBillCode + signHead);  //保存Node到文件
                    }
                    else
                    {
                        WriteMainData(textReader, textWriter);
                    }
                }
                return true;
            }
            finally
            {
                //Ensure that the writer is closed
                //even upon an error.
                textWriter.Close();
                //Close the xmlTextReader.
                textReader.Close();
                //Close the readstream.
                sr.Close();
                sr.Dispose();
                //Close the writestream.
                sw.Close();
                sw.Dispose();
            }
        }
        #endregion
        
        #region static void WriteMainData(XmlTextReader srcReader, XmlTextWriter dstWriter)
        /// <summary>
        /// Copies only the reader's current node and leaves advancing to the caller's loop; element
        /// names pass through ConvertElement. XmlDeclaration, DocumentType and whitespace nodes
        /// have no case, so a split main file carries no XML declaration. After an element with
        /// attributes, the reader is left on its last attribute, and the caller's next Read moves
        /// on from there.
        /// </summary>
        public static void WriteMainData(XmlTextReader srcReader,//XmlTextReader源读取器
            XmlTextWriter dstWriter) //目标写入器
        {

            switch (srcReader.NodeType)
            {

                case XmlNodeType.Element:
                    //Output any value between the element and its corresponding
                    //close tag.
                    if (srcReader.IsEmptyElement && !srcReader.HasAttributes)
                    {
                        dstWriter.WriteElementString(ConvertElement(srcReader.LocalName), srcReader.NamespaceURI, srcReader.Value);
                    }
                    else
                    {
                        bool isEmpty = srcReader.IsEmptyElement;
                        //Get the attributes too.
                        string ns = srcReader.NamespaceURI; //获取节点的NamespaceURI值
                        dstWriter.WriteStartElement(srcReader.Prefix, ConvertElement(srcReader.LocalName), ns);//写节点

                        if (srcReader.HasAttributes) //判断当前节点是否有属性
                        {
                            int i, count = srcReader.AttributeCount; //count为属性个数
                            for (i = 0; i < count; i++)
                            {
                                srcReader.MoveToAttribute(i);//带索引的属性值
                                string sName = srcReader.Name;//获取属性名
                                string sValue = srcReader.Value;//获取属性值
                                if (!(ns != "" && ns == sValue))
                                {
                                    dstWriter.WriteAttributeString(sName, sValue);//写属性
                                }
                            }
                        }
                        if (isEmpty)
                        {
                            dstWriter.WriteEndElement();
                        }
                    }
                    break;
                case XmlNodeType.Text:

                    dstWriter.WriteString(srcReader.Value); //XmlTextWriter写入文本内容
                    break;
                case XmlNodeType.CDATA:
                    dstWriter.WriteCData(srcReader.Value);//XmlTextWriter写入CDATA
                    break;
                case XmlNodeType.ProcessingInstruction:
                    dstWriter.WriteProcessingInstruction(srcReader.Name, srcReader.Value);//写处理指令
                    break;
                case XmlNodeType.Comment: //注释
                    //When the comment is enclosed in angle brackets and an exclamation sign, 
                    //it is considered to be a comment
                    dstWriter.WriteComment(srcReader.Value);//XmlTextWriter写入注释
                    break;
                case XmlNodeType.EndElement: //元素结束标记
                    // Closes whatever element the writer has open, so starts and ends must stay
                    // paired. Elements already closed above never reach this case, because the
                    // reader yields no EndElement for them.
                    dstWriter.WriteEndElement();
                    break;
            }
        }
        #endregion
        
        #region private static void FileMergeBill(string dstPath, XmlTextReader srcReader, string dtxmID, string billDataID, string billDataCode, bool nameExt)
        //   函数：private static void FileMergeBill(string dstPath,XmlTextReader srcReader,string dtxmID,string billDataID,string billDataCode,bool nameExt)
        //     名称：        合并工程函数
        //     功能：        合并分割文件bill部分
        //     参数：        XmlTextReader srcReader-输入	读取器
        //     参数：        string dtxmID-输入	dtxmID
        //     参数：        string billDataID-输入	标段签认号
        //     参数：        string billDataCode-输入	合同段编码
        //     参数：        bool nameExt-输入	比较SrcName中是否含有“#3”
        //     修改状态：    2009.12.8
        private static void FileMergeBill(string dstPath,XmlTextReader srcReader,string dtxmID,string billDataID,string billDataCode,bool nameExt)
        {

            // Advances the reader from inside a bill element to its closing tag. When nameExt is
            // true, text nodes go to the side file for the given ids through WriteBillData; when
            // it is false, the content is skipped. Returns on the first </bill> met, leaving the
            // reader on it, or when the stream ends.
            while (srcReader.Read())
            {


                switch (srcReader.NodeType)
                {
                    case XmlNodeType.Text:
                        {
                            if (nameExt)
                            {    //nameExt==true读取文件数据，否则跳过
                                // WriteBillData replaces the file each time, so when a bill holds
                                // several text nodes only the last one survives.
                                WriteBillData(dstPath, srcReader.Value, dtxmID, billDataID, billDataCode); //传入参数，判断自己要调用的函数,nameExt-输入	比较SrcName中是否含有“#3”
                            }
                            break;
                        }
                    case XmlNodeType.EndElement:

                        // The first bill end tag ends the scan, even if bill elements are nested.
                        if (srcReader.LocalName == "bill")
                        {
                            return ;
                        }
                        break;

                }

            }
        }
        #endregion

        #region private static void FileMergeUnit(string dstPath, XmlTextWriter dstWriter, string dtxmID, string billDataID, string billDataCode)
        //   函数：private static void FileMergeUnit(string dstPath,XmlTextWriter dstWriter,string dtxmID,string billDataID,string billDataCode)
        //     名称：        合并标段文件函数
        //     功能：        读取分割文件中的bill内容并写入合并文件
        //     参数：        XmlTextWriter dstWriter-输入	写入器
        //     参数：        string dtxmID-输入	dtxmID
        //     参数：        string billDataID-输入	标段签认号
        //     参数：        string billDataCode-输入	合同段编码
        private static void FileMergeUnit(string dstPath, XmlTextWriter dstWriter, string dtxmID, string billDataID, string billDataCode)
        {
            // WriteString escapes markup, so stored XML such as <billMain> appears as
            // &lt;billMain&gt; text inside bill rather than as child elements. A missing side file
            // gives a bill with empty content.
            dstWriter.WriteStartElement("bill");
            dstWriter.WriteString(ReadBillData(dstPath, dtxmID, billDataID, billDataCode)); //读取bill文件内容
            dstWriter.WriteEndElement();
        }
        #endregion

        #region 读取bill文件函数
        /// <summary>
        /// Writes billData to the side file for the ids and replaces any existing file. The name
        /// joins dtxmID, divideChar, billDataID, divideChar, billDataCode, nameExt and
        /// FileConfig.xmlerFile in that order. GetBillFilePath throws IOException before any file
        /// is opened if that name would leave dstPath.
        /// </summary>
        public static void WriteBillData(string dstPath, string billData, string dtxmID, string billDataID, string billDataCode, string nameExt = "")
        {
            string sFilePath = dtxmID + FileConfig.divideChar + billDataID + FileConfig.divideChar + billDataCode + nameExt + FileConfig.xmlerFile; //文件保存路径
            StreamWriter dstFile = new StreamWriter(GetBillFilePath(dstPath, sFilePath), //构造StreamWriter实例
               false, System.Text.Encoding.GetEncoding("utf-8"));//保存编碼指定为utf-8
            try
            {
                dstFile.Write(billData); //写文件
            }
            finally
            {
                dstFile.Close();	//关闭流并释放资源
                dstFile.Dispose();
            }
        }

        //组合bill文件路径，并确认其位于dstPath目录内
        private static string GetBillFilePath(string dstPath, string sFilePath)
        {
            // Resolves both paths to absolute form and requires the combined path to start with
            // dstPath plus a separator, ignoring case. For dstPath C:\tmp\x and name ..\y.xml, the
            // full path is C:\tmp\y.xml, which does not start with C:\tmp\x\, so IOException is
            // thrown. A rooted name makes Path.Combine return the name itself, which must then
            // pass the same test.
            string baseDir = Path.GetFullPath(dstPath + Path.DirectorySeparatorChar);
            string fullPath = Path.GetFullPath(Path.Combine(dstPath, sFilePath));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("文件路径超出目录范围: " + sFilePath);
            }
            return fullPath;
        }

        #endregion

        #region 读取Bill函数
        /// <summary>
        /// Finds the side file by the same naming rule and directory check as WriteBillData; a file
        /// that does not exist gives "".
        /// </summary>
        public static string ReadBillData(string dstPath, string dtxmID, string billDataID, string billDataCode, string nameExt = "")
        {
            
            StringBuilder builder = new StringBuilder();// 内容缓冲
            string sFilePath = dtxmID + FileConfig.divideChar + billDataID + FileConfig.divideChar + billDataCode + nameExt + FileConfig.xmlerFile; //文件保存路径
            string sFullPath = GetBillFilePath(dstPath, sFilePath);
            if (!File.Exists(sFullPath))
            {
                return "";
            }
            StreamReader dstFile = new StreamReader(sFullPath, //构造StreamReader实例
               System.Text.Encoding.GetEncoding("GB2312"));//读取编码指定为GB2312
            try
            {
                // Lines are appended without their line breaks, so a file holding "<a>", "  <b/>"
                // and "</a>" on three lines comes back as "<a>  <b/></a>".
                string s = dstFile.ReadLine(); ; //读文件
                while (s != null)
                {
                    builder.Append(s);
                    s = dstFile.ReadLine();
                }
            }
            finally
            {
                dstFile.Close();	//关闭流并释放资源
                dstFile.Dispose();
            }
            return builder.ToString();
        }
        #endregion
                
        #region 测试

        /// <summary>
        /// Splits FileConfig.nameProject into FileConfig.fileTempPath, both resolved against the
        /// current directory, and FileSplit deletes that directory first. Because the name is
        /// lowercase, C# does not use this method as a program entry point.
        /// </summary>
        public static void main(string[] arg)
        {
            FileSplit(FileConfig.nameProject, FileConfig.fileTempPath);
        }
        #endregion
        #region 一些必要的字符转换
        /// <summary>
        /// tElementName starts empty and nothing sets it before the check, so every name comes back
        /// unchanged: billMain stays billMain. WriteMainData and WriteCleanFileData both pass names
        /// through here, so any mapping placed here affects both outputs.
        /// </summary>
        public static string ConvertElement(string strElementName)
        {
            string tElementName = "";

            //处理对于不同标准文件的元素值转换

            if (tElementName == "")
            {
                tElementName = strElementName;
            }

            return tElementName;

        }
        #endregion
        #region 标段签认号问题
        /// <summary>
        /// 根据节点取节点
        /// </summary>
        public static string GetChildNode(System.Xml.XmlDocument xlmdoc, string SnCode, string UnCode, string PnCode, TVDataType DataType)
        {

            #region 函数变量

            // Returns the outer XML of a GetChild element in xlmdoc under the given ids, or ""
            // when nothing matches. The element name depends on DataType and on which codes are
            // empty. A match also needs the current dtxmID, billID and billData text to equal
            // SnCode, UnCode and PnCode exactly. When several elements match, each overwrites
            // rtnStr, so the last one wins.
            string rtnStr = string.Empty;                        //返回的字符
            string LocalName = string.Empty;                     //节点名
            string dtxmID = string.Empty;                        // 单体签认号
            string billNameID = string.Empty;                    // 合同段编码内码超级连接关联
            string billProjectID = string.Empty;                 // 工程项目内码，关联
            // Stays "" for a DataType not handled below; an element's local name is never empty,
            // so the scan then matches nothing and "" is returned.
            string GetChild = string.Empty;                      // 要取的节点名

            #endregion

            #region 组织提取节点名称
            //工料机明细
            if (DataType == TVDataType.MaterialFees)
            {
                // An empty PnCode selects FileConfig.ChildSignYS; any other value selects
                // filePrice.
                if (PnCode == "")
                {
                    GetChild = FileConfig.ChildSignYS; //工料机签认标
                }
                else
                {
                    GetChild = "filePrice"; //工料机内码链接
                } 
            }
            //单位工程
            if (DataType == TVDataType.Unit)
            {
                // SnCode empty gives filePriceBill whatever UnCode is. SnCode set with UnCode
                // empty gives filePriceUnit, and both set give filePriceCell. For example, SnCode
                // S1 with UnCode "" picks filePriceUnit.
                if (SnCode == "")
                {
                    GetChild = "filePriceBill";	 //取单位工程单价文件签认标识节点
                }
                if (SnCode != "" && UnCode == "")
                {
                    GetChild = "filePriceUnit"; //获取合同段

                }
                if (SnCode != "" && UnCode != "")
                {
                    GetChild = "filePriceCell";   // 获取单位工程
                }
            }
            //建筑工程
            if (DataType == TVDataType.BuildProject)
            {
                // Building, decoration and installation work share one pattern. Both codes empty
                // select their own billProject_trv_ element, SnCode alone selects their
                // sign...Data element, and both set select billProjectID. With SnCode empty but
                // UnCode set, none applies and GetChild stays "".
                if (SnCode == "" && UnCode == "")
                {
                    GetChild = "billProject_trv_Arch";  //获得单项工程建筑工程

                }
                if (SnCode != "" && UnCode == "")
                {
                    GetChild = "signArchData";    //获取合同段

                }
                if (SnCode != "" && UnCode != "")
                {
                    GetChild = "billProjectID";   // 获取单位工程

                }
            }
            //装饰工程
            if (DataType == TVDataType.ZSProject)
            {
                if (SnCode == "" && UnCode == "")//单项工程
                {
                    GetChild = "billProject_trv_Deco";

                }
                if (SnCode != "" && UnCode == "")//合同项目
                {
                    GetChild = "signDecoData";  //合同项目
                }
                if (SnCode != "" && UnCode != "")
                {
                    GetChild = "billProjectID";  //单位工程
                }
            }
            //设备安装工程
            if (DataType == TVDataType.SBProject)
            {
                if (SnCode == "" && UnCode == "")
                {
                    GetChild = "billProject_trv_Inst";

                }
                if (SnCode != "" && UnCode == "")
                {
                    GetChild = "signInstData";

                }
                if (SnCode != "" && UnCode != "")
                {
                    GetChild = "billProjectID";

                }
            }

            //措施项目
            if (DataType == TVDataType.SingleProject)
            {
                // These three types pick a fixed name whatever the codes are, but the codes still
                // have to match the context during the scan.
                GetChild = "signCsxmData";
            }
            //其他项目
            if (DataType == TVDataType.OtherItem)
            {
                GetChild = "signQtxmData";
            }
            //规费、税金
            if (DataType == TVDataType.FeeRate)
            {
                GetChild = "signFeeData";
            }

            #endregion
            
            #region 取节点值
            // The document is serialized and read back forward-only, so the id context can be
            // tracked in document order.
            XmlTextReader Loader = new XmlTextReader(new StringReader(xlmdoc.OuterXml));
            Loader.XmlResolver = null; //不解析外部实体
            bool skipRead = false; //ReadOuterXml后读取器已指向下一节点
            while (skipRead || Loader.Read())
            {
                skipRead = false;
                if (Loader.NodeType == XmlNodeType.Element)
                {
                    // Keeps the last opened element's name through text and end tags, so text
                    // belongs to the most recently opened element.
                    LocalName = Loader.LocalName;
                }
                if (Loader.NodeType == XmlNodeType.Text && LocalName == "dtxmID")
                {
                    dtxmID = Loader.Value;
                }
                if (Loader.NodeType == XmlNodeType.Text && LocalName == "billID")
                {
                    billNameID = Loader.Value;
                }
                if (Loader.NodeType == XmlNodeType.Text && LocalName == "billData")
                {
                    billProjectID = Loader.Value;
                }
                // Each context value is cleared when its block closes: dtxmID at signkey,
                // billNameID at signdata, and billProjectID at billMain or filePrice.
                if (Loader.NodeType == XmlNodeType.EndElement && Loader.LocalName == "signkey")
                {
                    dtxmID = "";
                }
                if (Loader.NodeType == XmlNodeType.EndElement && Loader.LocalName == "signdata")
                {
                    billNameID = "";
                }

                if (Loader.NodeType == XmlNodeType.EndElement && Loader.LocalName == "billMain")
                {
                    billProjectID = "";
                }
                if (Loader.NodeType == XmlNodeType.EndElement && Loader.LocalName == "filePrice")
                {
                    billProjectID = "";
                }
                // For example, DataType Unit with SnCode D1, UnCode B1 and PnCode "" matches a
                // filePriceCell that follows <dtxmID>D1</dtxmID> and <billID>B1</billID>, provided
                // no billData text is in scope. A request with SnCode "" only matches where no
                // dtxmID text is in scope.
                if (dtxmID == SnCode && billNameID == UnCode && billProjectID == PnCode && Loader.NodeType == XmlNodeType.Element && LocalName == GetChild)
                {
                    rtnStr = Loader.ReadOuterXml();
                    skipRead = true;

                }

            }
            #endregion
            return rtnStr;
        
        }
        #endregion
        #region 文件清理函数
        #region FileClean函数
        //名称：退审文件清理函数
        //功能：退审文件清理函数
        //参数： srcName-输入	打开的XML文件路径
        //参数： dstName-输入	输出文件路径及文件名
        //参数： keyNode-输入	node关键词
        //参数： keyAttribute-输入	属性关键词
        //返回值：操作成功true；操作失败false
        //修改状态：2010.06.17
        public static bool FileClean(string srcName, string dstName, string[] keyNode, string[] keyAttribute)
        {
            // Copies srcName into dstPathTemp/dstName, leaving out each element named in keyNode
            // together with its subtree, and each attribute named in keyAttribute. Both arrays
            // must be non-null because Array.IndexOf throws on null. Returns true on completion;
            // errors propagate after the streams close.
            if (!System.IO.Directory.Exists(dstPathTemp))
            {
                System.IO.Directory.CreateDirectory(dstPathTemp);
            }
            // Holds the last opened element's name and is tested against keyNode on every node,
            // not only on elements.
            string Node = "";

            StreamReader sr = new StreamReader(srcName, System.Text.Encoding.GetEncoding("utf-8")); //以只读方式打开一个IO读取流
            // Path.Combine returns dstName itself when it is rooted, so a full path writes outside
            // dstPathTemp.
            StreamWriter sw = new StreamWriter(Path.Combine(dstPathTemp, dstName), false, System.Text.Encoding.GetEncoding("utf-8")); //以新建或打开file指定文件的方式构造一个IO写入流
            XmlTextReader textReader = new XmlTextReader(sr);//以XML规范读取文本数据
            textReader.XmlResolver = null; //不解析外部实体
            XmlTextWriter textWriter = new XmlTextWriter(sw);//以XML规范写入文本

            try
            {
                //Preferences of the textwriter for the new xl file.
                textWriter.Formatting = Formatting.Indented; //格式化选项:缩进而不是格式化XML高速使用的属相
                textWriter.Indentation = 2; //缩进级数
                textWriter.IndentChar = ' '; //由字符串标记一个缩进符号

                //First, reset the state of the read
                textReader.ResetState(); //将reader将状态重置到其构造状态

                //Read the text until there is no more data to read and
                //output them.
                //Create "New" xl children elements and give a name to
                //the xl files.
                bool skipRead = false; //ReadOuterXml后读取器已指向下一节点
                while (skipRead || textReader.Read()) //textReader.Read()读取下一个XML流中的节点
                {
                    skipRead = false;
                    //Output the values of all xl nodes.
                    if (textReader.NodeType == XmlNodeType.Element) //判断节点类型
                    {
                        Node = textReader.LocalName; //获取节点名称
                    }
                    if (textReader.NodeType == XmlNodeType.Attribute) //判断节点类型
                    {
                        string sName = textReader.LocalName; //获取属性名
                    }

                    //判断该节点是否为要清理的节点
                    if (Array.IndexOf(keyNode, Node) != -1)//值为-1节点不为一致
                    {
                        // Clearing Node stops the node that follows the removed subtree, when it
                        // is not an element, from being matched against the removed name and
                        // consumed too.
                        Node = "";
                        textReader.ReadOuterXml(); //读取Node节点 返回当前Node节点及其子节点的字符.
                        skipRead = true;
                        continue;
                    }

                    //首先将节点写入，然后判断该节点的属性是否为需要清理的属性
                    WriteCleanFileData(textReader, textWriter, keyAttribute);
                }
                return true;
            }
            finally
            {
                //Ensure that the writer is closed
                //even upon an error.
                textWriter.Close();

                //Close the xmlTextReader.
                textReader.Close();

                //Close the readstream.
                sr.Close();
                sr.Dispose();

                //Close the writestream.
                sw.Close();
                sw.Dispose();
            }
        }
        //   函数：public static void WriteCleanFileData(XmlTextReader srcReader,XmlTextWriter dstWriter,string[] keyAttribute)
        //     名称：        写数据函数
        //     功能：        写数据函数
        //     参数：        XmlTextReader srcReader-输入	源文件读取器
        //     参数：        XmlTextWriter dstWriter-输入	目标文件写入器
        //     参数：        string[] keyAttribute-输入	属性关键词
        //     返回值：      无
        //     修改状态：    加注释 2009.12.8
        public static void WriteCleanFileData(XmlTextReader srcReader,XmlTextWriter dstWriter,string[] keyAttribute)
        {

            // Copies the current node like WriteMainData, with two differences: listed attributes
            // are left out, and empty elements get a full end tag, so <a/> becomes <a></a>.
            // Comments, declarations and whitespace have no case and are dropped from the cleaned
            // file.
            switch (srcReader.NodeType)
            {

                case XmlNodeType.Element:
                    //Output any value between the element and its corresponding
                    //close tag.
                    if (srcReader.IsEmptyElement && !srcReader.HasAttributes)
                    {
                        dstWriter.WriteStartElement(srcReader.Prefix, ConvertElement(srcReader.LocalName), srcReader.NamespaceURI);
                        dstWriter.WriteFullEndElement();
                    }
                    else
                    {
                        bool isEmpty = srcReader.IsEmptyElement;
                        string ns = srcReader.NamespaceURI; //获取节点的NamespaceURI值
                        dstWriter.WriteStartElement(srcReader.Prefix, ConvertElement(srcReader.LocalName), ns);//写节点

                        //判断该节点的属性是否为需要清理的属性
                        if (srcReader.HasAttributes) //判断当前节点是否有属性
                        {
                            int i, count = srcReader.AttributeCount; //count为属性个数
                            for (i = 0; i < count; i++)
                            {
                                srcReader.MoveToAttribute(i);//带索引的属性值
                                string sName = srcReader.Name;//获取属性名

                                // The test uses the qualified name, so a listed flag does not
                                // remove x:flag. With keyAttribute {"flag"}, <item flag="1"
                                // id="2"/> becomes <item id="2"></item>.
                                if (Array.IndexOf(keyAttribute, sName) != -1)//判断是否为要清理的属性
                                {
                                    continue;
                                }

                                string sValue = srcReader.Value;//获取属性值
                                if (!(ns != "" && ns == sValue))
                                {
                                    dstWriter.WriteAttributeString(sName, sValue);//写属性
                                }
                            }
                        }
                        if (isEmpty)
                        {
                            dstWriter.WriteFullEndElement();
                        }
                    }
                    break;
                case XmlNodeType.Text:

                    dstWriter.WriteString(srcReader.Value); //XmlTextWriter写入文本内容
                    break;
                case XmlNodeType.CDATA:
                    dstWriter.WriteCData(srcReader.Value);//XmlTextWriter写入CDATA
                    break;
                case XmlNodeType.ProcessingInstruction:
                    dstWriter.WriteProcessingInstruction(srcReader.Name, srcReader.Value);//写处理指令
                    break;
                case XmlNodeType.EndElement: //元素结束标记
                    dstWriter.WriteEndElement();
                    break;
            }
        }
        #endregion
        #endregion

        #region Expired

        /// <summary>
        /// 对应于文件 ： 清单工料机表-定额价.xml
        /// </summary>
        public static List<Bid.Bidder.Data.Zgcl> GetQdGLJList(string srcName)
        {
            // Collects one Zgcl per non-empty fileItem inside a non-empty Attachment of srcName.
            // Each record takes BillIdx from the RCJ text, BillGuid from RCJ's index attribute and
            // BillCode from the RCJTypeCode text seen earlier in the same Attachment. The rest of
            // its fields come from child elements until the fileItem closes.
            List<Bid.Bidder.Data.Zgcl> zgclList = new List<Bid.Bidder.Data.Zgcl>();

            // The record currently being filled; it is null outside a fileItem, so field elements
            // found there are ignored.
            Zgcl qdglj=null;

            // True only between the start and end of a non-empty Attachment, and every branch
            // below requires it.
            bool billLabel = false;
            #region 变量定义
            string tBillItemIDx = "";
            string tBillItemGuid = "";
            string tBillItemCode = "";            
            
            string LoaderName = "Attachment";
            string tBillItemIDx_kind="index";
            #endregion
            // StreamReader(path) reads as UTF-8 unless a byte-order mark indicates another
            // encoding.
            StreamReader src = new StreamReader(srcName);//构造StreamReader实例////为指定文件路径path初始化新实例
            XmlTextReader srcFile = new XmlTextReader(src);    //以XML规范提供对数据流中XML数据的快速只进读访问
            srcFile.XmlResolver = null; //不解析外部实体
            try
            {
                srcFile.ResetState();	//将reader将状态重置到其构造状态
                while (srcFile.Read())
                {			//读取下一个XML流中的节点
                    switch (srcFile.NodeType)
                    {         //获取节点类型
                        case XmlNodeType.Element: //元素节点
                            {
                                if (srcFile.LocalName == LoaderName)
                                {
                                    // An empty <Attachment/> yields no EndElement that would reset
                                    // billLabel, so it does not set it.
                                    if (!srcFile.IsEmptyElement)
                                    {
                                        billLabel = true;
                                    }
                                }
                                else if (billLabel && srcFile.LocalName == "RCJ")
                                {
                                    // The attribute is read before GetCurrElementValue moves the
                                    // reader into the element's content.
                                    tBillItemGuid= srcFile.GetAttribute(tBillItemIDx_kind ); //唯一标志码
                                    tBillItemIDx = GetCurrElementValue(srcFile); //序号
                                }
                                else if (billLabel && srcFile.LocalName == "RCJTypeCode")
                                {
                                    tBillItemCode = GetCurrElementValue(srcFile); //人材机类别码
                                }
                                else if (billLabel && srcFile.LocalName == "TaxPrice")
                                {
                                    Bid.Common.Helper.ConvertType.Convert2Double(GetCurrElementValue(srcFile));   
                                }
                                else if (billLabel && srcFile.LocalName == "fileItem")
                                {
                                    // An empty fileItem would never produce the EndElement that
                                    // clears qdglj, so no record is made for it.
                                    if (!srcFile.IsEmptyElement)
                                    {
                                        qdglj = new Zgcl();
                                        qdglj.BillCode = tBillItemCode;
                                        qdglj.BillGuid = tBillItemGuid;
                                        qdglj.BillIdx = tBillItemIDx;
                                        // The record is added before its fields are set, and later
                                        // branches change the same object, so the list sees those
                                        // values.
                                        zgclList.Add(qdglj);
                                    }
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "attribute")
                                {
                                    // Element names are compared case-sensitively, so only
                                    // lowercase taxPrice fills RCJPrice. Numeric fields are
                                    // converted with ConvertType.Convert2Double.
                                    qdglj.RCJAttr = GetCurrElementValue(srcFile);
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "detailedCode")
                                {
                                    qdglj.RCJCode = GetCurrElementValue(srcFile);
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "fullName")
                                {
                                    qdglj.RCJName = GetCurrElementValue(srcFile);
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "parameter")
                                {
                                    qdglj.RCJSpec = GetCurrElementValue(srcFile);
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "unitName")
                                {
                                    qdglj.RCJUnit = GetCurrElementValue(srcFile);
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "taxPrice")
                                {
                                    qdglj.RCJPrice = Bid.Common.Helper.ConvertType.Convert2Double(GetCurrElementValue(srcFile));
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "quantity")
                                {
                                    qdglj.RCJAmount = Bid.Common.Helper.ConvertType.Convert2Double(GetCurrElementValue(srcFile));
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "totalprice")
                                {
                                    qdglj.RCJTotal = Bid.Common.Helper.ConvertType.Convert2Double(GetCurrElementValue(srcFile));
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "zgPrice")
                                {
                                    qdglj.ZGPrice = Bid.Common.Helper.ConvertType.Convert2Double(GetCurrElementValue(srcFile));
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "zgTotal")
                                {
                                    qdglj.ZGTotal = Bid.Common.Helper.ConvertType.Convert2Double(GetCurrElementValue(srcFile));
                                }
                                else if (billLabel && qdglj != null && srcFile.LocalName == "ECFXInfoCode")
                                {
                                    // The element's presence alone sets haveEcfx; its content is
                                    // not read.
                                    qdglj.haveEcfx = true;
                                }
                                break;
                            }

                        case XmlNodeType.EndElement: //元素结束标记
                            if (srcFile.LocalName == "fileItem")
                            {
                                // Closing the fileItem ends the record, so later field elements
                                // cannot change it.
                                qdglj = null;
                            }
                            else if (srcFile.LocalName == LoaderName)
                            {
                                // Closing the Attachment resets the RCJ values and the window, so
                                // the next Attachment starts fresh.
                                tBillItemIDx = "";
                                tBillItemGuid = "";
                                tBillItemCode = "";
                                billLabel = false;
                            }
                            break;
                    }
                }
                return zgclList;
            }
            finally
            {
                //Close the xmlTextReader.
                srcFile.Close();
                //Close the readstream.
                src.Close();
                src.Dispose();
            }
        }
        /// <summary>
        /// 函数：public static string GetCurrElementValue(System.Xml.XmlReader reader)
        ///     名称：        取当前节点的值
        ///     功能：        取当前节点的值
        ///     参数：        System.Xml.XmlReader reader-输入	接口数据
        ///     返回值：      当前节点的值
        ///     修改状态：    加注释 2009.12.8
        /// </summary>
        public static string GetCurrElementValue(System.Xml.XmlReader reader)
        {
            // Returns "" for an empty element without moving the reader. Otherwise ReadString
            // joins the text and stops at the first markup, which for text-only content is the end
            // tag. The caller's next Read then passes that tag without seeing its EndElement.
            if (reader.IsEmptyElement)
            {
                return "";
            }
            else 
            {
                return reader.ReadString();
            }
        }

        /// <summary>
        /// Decides the list kind from the first fileBillItem or fileBuildItem element in the file:
        /// fileBillItem gives QD_GLJ, and fileBuildItem gives QD_BDGC. A file with neither also
        /// gives QD_BDGC. Returning from inside the try still runs the finally block that closes
        /// the streams.
        /// </summary>
        public static QDType GetQdType(string fileName)
        {
            StreamReader sr = new StreamReader(fileName, System.Text.Encoding.GetEncoding("utf-8"));
            XmlTextReader textReader = new XmlTextReader(sr);
            textReader.XmlResolver = null; //不解析外部实体
            try
            {
                textReader.ResetState();

                while (textReader.Read())
                {
                    //Output the values of all xl nodes.
                    if (textReader.NodeType == XmlNodeType.Element)
                    {
                        if (textReader.LocalName == "fileBillItem")
                        {
                            return QDType.QD_GLJ;
                        }
                        else if (textReader.LocalName == "fileBuildItem")
                        {
                            return QDType.QD_BDGC;
                        }
                    }
                }
                return QDType.QD_BDGC;
            }
            finally
            {
                //Close the xmlTextReader.
                textReader.Close();

                //Close the readstream.
                sr.Close();
                sr.Dispose();

            }
        }
        #endregion


    }
}
