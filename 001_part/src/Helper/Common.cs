/*
 * Groups independent static helpers that read a configuration flag, reformat schema version
 * strings, validate XML against an XSD, diff string arrays and text files, and copy an element's
 * start tag and attributes to one or two XmlWriters. The two validators follow one pattern. A
 * validation callback writes a single header line on the first error, then numbered messages, to
 * the caller's StringBuilder. It also clears a local flag that becomes the out parameter. The
 * array and file helpers work only on their arguments and return new arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace Bid.Bidder.Helper
{
    public class Common
    {
        /// <summary>
        /// 专人制作模式
        /// </summary>
        private static bool specEdition = false;
        public static bool SpecEdition
        {
            get
            {
                string s = "";
                // Any failure reading the key, such as a missing entry making ToString throw on
                // null, leaves s empty, so the result is false; only the exact value "1" yields
                // true.
                try { 
                    s = System.Configuration.ConfigurationManager.AppSettings["SpecEdition"].ToString(); 
                } catch { }
                if (s == "1")
                    return true;
                else
                    return false;      
            }
            set
            {
                specEdition = value;
            }
        }

        /// <summary>
        /// 转换省级版XSD版本到标准版的格式
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static string ConvertXSDVersion(string version)
        {
            // Removes every 'C' and 'V', then joins the dot-separated parts with colons; e.g.
            // "V1.2.3" becomes "1.2.3", then "1:2:3:", then "1:2:3".
            string v = version;
            v = v.Replace("C", "");
            v = v.Replace("V", "");
            string[] arr = v.Split('.');
            v = "";
            for (int i = 0; i <arr.Length; i++)
            {
                v += "" + arr[i] + ":";
            }
            // Drops the colon added after the last part; Split always yields at least one part, so
            // v holds at least ":" here, and an empty input comes back as "".
            v = v.Substring(0, v.Length - 1);
            return v;
        }

        /// <summary>
        /// ECS验证
        /// </summary>
        /// <param name="xmlUrl"></param>
        /// <param name="xsdPath"></param>
        /// <param name="sb"></param>
        /// <returns></returns>
        public static bool ECSValueValidation(System.Xml.XmlDocument doc, string xmlUrl, string xsdPath, StringBuilder sb, out bool Err)
        {
            string error = "";
            bool bolErr = true;
            // read xml
            int i = 0;
            try
            {
                // With no resolver, Load does not fetch external DTDs or entities that the
                // document references.
                doc.XmlResolver = null;
                doc.Load(xmlUrl);
            }
            catch (Exception e)
            {
                // A load failure returns false with Err false; otherwise the method returns true,
                // and Err alone carries the validation outcome.
                sb.AppendLine("XML文档载入错误！");
                sb.AppendLine(e.Message);
                Err = false;
                return false;
            }

            System.Xml.Schema.XmlSchemaSet sc = new System.Xml.Schema.XmlSchemaSet();
            using (System.Xml.XmlReader xsdReader = System.Xml.XmlReader.Create(xsdPath))
                sc.Add("", xsdReader);
            
            // Only Error-severity events count and warnings are ignored; e.g. two errors append
            // the header, then "1:msg" and "2:msg".
            System.Xml.Schema.ValidationEventHandler eventHandler = delegate(object sender, System.Xml.Schema.ValidationEventArgs e)
            { 
                switch (e.Severity)
                {
                    case System.Xml.Schema.XmlSeverityType.Error:
                        if (bolErr)
                        {
                            bolErr = false;
                            sb.AppendLine("XML验证失败");
                        }
                        i++;
                        error += e.Message;
                        sb.AppendLine(i.ToString() + ":" + e.Message);
                        break;
                    default:
                        break;
                }
            };

            doc.Schemas = sc;
            // With a handler supplied, Validate reports errors to it instead of throwing, so
            // bolErr is final once this returns.
            doc.Validate(eventHandler);
            // Empties the caller's document, so its loaded content is gone when the method
            // returns.
            doc.RemoveAll();
            doc = null;
            Err = bolErr;
            sc = null;
            return true;
        }


        /// <summary>
        /// xml校验
        /// </summary>
        /// <param name="xsdPath"></param>
        /// <param name="sb"></param>
        /// <returns></returns>
        public static bool XmlValidateByXsd(System.Xml.XmlDocument doc, string xmlUrl, string xsdPath, StringBuilder sb,out bool Err)
        {
            string error = "";
            bool bolErr = true;
            // read xml
            int i=0;
            XmlReaderSettings vrs = new XmlReaderSettings();//vrs=validate readSetting
            // Validation happens while reading, so the handler below fires as rd.Read advances
            // through the text.
            vrs.ValidationType = ValidationType.Schema;
            //此处为什么不用System.Xml.Schema.XmlSchemaSet
            //检测下来是因为命名空间的问题，各种情况尝试后发现在此加入null处理可以
            vrs.Schemas.Add(null, xsdPath);
            // There is no severity check here: every event the reader reports clears bolErr and
            // gets the next number.
            vrs.ValidationEventHandler += delegate(object x, ValidationEventArgs y)
            { 
                if (bolErr) 
                {
                    bolErr = false;
                    sb.AppendLine("XML验证失败");
                }
                i++; 
                error+=y.Message; 
                sb.AppendLine(i.ToString() + ":" + y.Message); 
            };

            // xmlUrl is parsed as XML text, not as a path or URL, because the StringReader wraps
            // the string itself.
            using (XmlReader rd = XmlReader.Create(new System.IO.StringReader(xmlUrl), vrs))//改为xmlstring传入文件
            {
                try
                {
                    while (rd.Read()) ;
                }
                catch (XmlException ex)
                {
                    // A well-formedness error stops reading and also makes the result false; its
                    // message follows any validation lines already written and has no trailing
                    // newline.
                    bolErr = false;
                    sb.AppendFormat("语法错误:{0}", ex.Message);
                }
            }
            Err = bolErr;
            // The return value and Err are the same: true only when no validation event and no
            // XmlException occurred.
            return bolErr;
        }

        /// <summary>
        /// 找a中非b的数组
        /// </summary>
        /// <param name="arrayA"></param>
        /// <param name="arrayB"></param>
        /// <returns></returns>
        public static string[] GetNewItems(string[] arrayA, string[] arrayB)
        {
            // Keeps the arrayA items that are not found in arrayB, but each search starts where
            // the last match was found, so shared items must appear in the same order in both
            // arrays. For example, with A={x,y} and B={y,x}, x matches at index 1, then y is
            // searched only from index 1 and is returned.
            System.Collections.Generic.List<string> Ir = new System.Collections.Generic.List<string>();
            int indexCur = 0;
            bool isAddedToIr = false;
            foreach (string item in arrayA)
            {
                isAddedToIr = false;
                for (int i = indexCur; i < arrayB.Length; i++)
                {
                    string itemB = arrayB[i];
                    if (item == itemB)
                    {
                        //找到直接跳出
                        isAddedToIr = true;
                        // indexCur stays on the match rather than moving past it, so a repeated
                        // arrayA item can match the same arrayB entry again.
                        indexCur = i;
                        break;
                    }
                }
                //遍历完b没找到就添加进结果数组
                if (!isAddedToIr)
                {
                    Ir.Add(item);
                    continue;
                }
            }
            return Ir.ToArray();
        }

        /// <summary>
        /// 找a中非b的数组
        /// </summary>
        /// <param name="arrayA"></param>
        /// <param name="arrayB"></param>
        /// <returns></returns>
        public static string[] GetItems(string[] arrayA, string[] arrayB)
        {
            // Does a full scan for each item: an arrayA item is kept unless it equals some arrayB
            // item, keeping arrayA's order and duplicates. Cost is A.Length × B.Length
            // comparisons.
            System.Collections.Generic.List<string> indexA = new System.Collections.Generic.List<string>();
            bool bFound = false;
            foreach (string item in arrayA)
            {
                bFound = false;
                foreach (string itemB in arrayB)
                {
                    if (item == itemB)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    indexA.Add(item);
                }
            }
            return indexA.ToArray(); ;
        }

        /// <summary>
        /// 获取txt中某一段和其他段不一样的
        /// </summary>
        /// <param name="fileA"></param>
        /// <param name="fileB"></param>
        /// <returns></returns>
        public static string[] GetDiffItem(string fileA, string fileB)
        {
            // Compares the two files line by line at equal positions. A line of fileA is collected
            // when it differs from fileB's line at that position or when fileB has run out. Extra
            // fileB lines are ignored. One inserted line shifts every later comparison; e.g.
            // A={a,b} and B={x,a,b} yield {a,b}.
            System.Collections.Generic.List<string> indexA = new System.Collections.Generic.List<string>();
            System.IO.StreamReader reader = new System.IO.StreamReader(fileA, System.Text.Encoding.UTF8);
            System.IO.StreamReader reader2 = new System.IO.StreamReader(fileB, System.Text.Encoding.UTF8);
            try
            {
                // An empty fileA returns an empty array whatever fileB holds.
                while (!reader.EndOfStream)
                {
                    string sA = reader.ReadLine();
                    if (reader2.EndOfStream)
                    {
                        indexA.Add(sA);
                    }
                    else
                    {
                        string sB = reader2.ReadLine();
                        if (sA != sB)
                        {
                            indexA.Add(sA);
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                reader.Dispose();
                reader2.Close();
                reader2.Dispose();
            }
            return indexA.ToArray();
        }
        /// <summary>
        /// 写XML数据
        /// </summary>
        /// <param name="xmlRd">读取XML方式</param>
        /// <param name="xmlSign">验签XML的写方式</param>
        /// <param name="Xmlwr">合法XML文件的写方式</param>
        public static void SteXmlWriter(System.Xml.XmlReader xmlRd, System.Xml.XmlWriter xmlSign, System.Xml.XmlWriter Xmlwr)
        {
            // Copies only the reader's current element node. An empty element is written in full,
            // while a non-empty one gets only its start tag and attributes, leaving its content
            // and end tag to the caller. Either writer may be null, and a null writer is skipped.
            if (xmlRd.IsEmptyElement)
            {
                if (xmlSign != null)
                {
                    // Written by qualified Name, with no attributes copied for empty elements.
                    xmlSign.WriteElementString(xmlRd.Name.Trim(), xmlRd.NamespaceURI, xmlRd.Value.Trim());
                }
                if (Xmlwr != null)
                {
                    Xmlwr.WriteElementString(xmlRd.Name.Trim(), xmlRd.NamespaceURI, xmlRd.Value.Trim());
                }
            }
            else
            {
                System.String uri = xmlRd.NamespaceURI;
                if (xmlSign != null)
                {
                    xmlSign.WriteStartElement(xmlRd.Prefix, xmlRd.LocalName, uri);
                }
                if (Xmlwr != null)
                {
                    Xmlwr.WriteStartElement(xmlRd.Prefix, xmlRd.LocalName, uri);
                }
                /* 如果有属性 */
                if (xmlRd.HasAttributes)
                {
                    int count = xmlRd.AttributeCount;
                    for (int i = 0; i < count; i++)
                    {
                        // The reader is left on the last attribute afterwards, and the caller sees
                        // that position after return.
                        xmlRd.MoveToAttribute(i);
                        System.String attName = xmlRd.Name;
                        System.String attVal = xmlRd.Value;
                        // Skips an attribute whose value equals the element's namespace URI, e.g.
                        // xmlns="urn:a" on an element in urn:a, since WriteStartElement already
                        // carries that namespace.
                        if ("" != uri)
                        {
                            if (uri == attVal)
                            {
                                continue;
                            }
                        }
                        if (xmlSign != null)
                        {
                            // Attributes are written by qualified Name with no namespace argument.
                            xmlSign.WriteAttributeString(attName, attVal);
                        }
                        if (Xmlwr != null)
                        {
                            Xmlwr.WriteAttributeString(attName, attVal);
                        }
                    }
                }

            }
        }
    }

}
