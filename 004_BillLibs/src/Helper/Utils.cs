/*
 * Static helpers for WinForms grids, bill codes and project files: grid view lookup and edit
 * commit, a nine-character code prefix check against a fixed list, Left and Right string
 * extensions, and a GB2312-to-UTF-8 rewrite of XML files that GetProjectInfo uses before reading
 * three header values from the converted copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace Bid.Common.Helper
{
    public static class Utils
    {
        #region DataGrid
        /// <summary>
        /// 获取表格的内容视图
        /// </summary>
        static public DataView GetViewOfGrid(DataGrid dg)
        {
            //Get the DataView of the grid
            CurrencyManager cm = (CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember];

            // The grid's BindingContext supplies the CurrencyManager for its source and member,
            // and as yields null when the bound list is not a DataView.
            return cm.List as DataView;
        }

        static public void EndEditGrid(DataGrid dg)
        {
            try
            {
                // Commits the current cell using the column style of the first table style. Any
                // exception, for example when no table style exists, is swallowed, so the call
                // then does nothing.
                dg.EndEdit(dg.TableStyles[0].GridColumnStyles[dg.CurrentCell.ColumnNumber], 
                    dg.CurrentRowIndex,true); 
            }
            catch
            {
            }


        }
        #endregion

        /// <summary>
        /// 计算项
        /// </summary>
        private static readonly string[] EarthItems =
        {
            "010101001","010101003",
            "010103001","010103002","010103004"
        };
        /// <summary>
        /// 判断条目是否是计算项
        /// </summary>
        static public bool IsEarthItem(string code)
        {
            // Only the first nine characters are compared, so "010101001002" matches through
            // "010101001"; shorter codes return false, and code must not be null.
            if (code.Length < 9)
                return false;

            return Array.IndexOf(EarthItems, code.Substring(0,9)) != -1;
        }

        #region Literal

        /// <summary>
        /// 返回字符串左侧指定长度的子串
        /// </summary>
        public static string Left(this string str, int length)
        {
            int len = str.Length;
            if (len < length)
            {
                // A length past the end returns the whole string; a negative length makes
                // Substring throw.
                return str.Substring(0, len);
            }
            else
            {
                return str.Substring(0, length);
            }
        }

        public static string Right(this string str, int length)
        {
            int len = str.Length;
            if (len < length)
            {
                return str.Substring(0, len);
            }
            else
            {
                // "abcdef".Right(2) starts at index 4 and gives "ef"; a string shorter than length
                // comes back whole.
                return str.Substring(len - length, length);
            }
        }

        public static bool XmlFileEncode(string sourceFile, string destFile)
        {
            try
            {
                //如果原因为以utf-8结束的则不需要修改否则xml解析时会报错
                Regex re = new Regex(@"(?m)(utf)-?(8)");
                System.Text.Encoding defaultCode = System.Text.Encoding.GetEncoding("gb2312");
                StreamReader srd = new StreamReader(sourceFile, defaultCode);
                StreamWriter swrt = null;

                try
                {
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile);
                    }

                    // Encoding.UTF8 writes a byte order mark at the start of the file.
                    swrt = new StreamWriter(destFile, false, System.Text.Encoding.UTF8);
                    // The first line is handled on its own. A declaration line is written ahead of
                    // it if it lacks <?xml, and an existing encoding value is replaced, so
                    // encoding="gb2312" becomes encoding="utf-8"; without one, the text is
                    // inserted before ?>.
                    if (srd.Peek() > 0)
                    {
                        string temp = srd.ReadLine();

                        if (temp.IndexOf("<?xml") <= -1)
                        {
                            swrt.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                        }
                        if (Regex.IsMatch(temp, @"encoding\s*="))
                            temp = Regex.Replace(temp, @"encoding\s*=\s*[""'][^""']*[""']", "encoding=\"utf-8\"");
                        else
                            temp = temp.Replace("?>", " encoding=\"utf-8\" ?>")
                                .Replace("UTF-8", "UTF-8");
                        swrt.WriteLine(temp);
                    }

                    while (srd.Peek() > 0)
                    {
                        string str0 = srd.ReadLine();
                        string str1 = str0.Replace("?>", " encoding=\"utf-8\" ?>")
                                        .Replace("UTF-8", "UTF-8");
                        // str1 differs from str0 only when the line contains ?>, and it then
                        // always matches the pattern. So later lines with ?> get the encoding
                        // text, and all other lines pass through unchanged.
                        if (re.IsMatch(str1))
                            swrt.WriteLine(str1);
                        else
                            swrt.WriteLine(str0);
                    }
                    return true;
                }
                finally
                {
                    if (srd != null)
                        srd.Close();
                    if (swrt != null)
                        swrt.Close();
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing source file, is reported only as false.
                return false;
            }
        }

        public static void GetProjectInfo(String filename , out String bjbh, out String bdh, out String prjName)
        {
            try
            {
                // The converted copy sits beside the source with a .tmp extension and is deleted
                // after the three values are read.
                XmlFileEncode(filename, Path.ChangeExtension(filename, ".tmp"));
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(xmldoc.NameTable);
                xmlnsManager.AddNamespace("ns", "http://www.cecds.com.cn/gczzs/2005");
                xmlnsManager.AddNamespace("ttns", "http://www.nudt.edu.cn/TestForForecast/2010");           
                xmldoc.Load(Path.ChangeExtension(filename, ".tmp"));
                XmlNode node = null;
                // The paths use the ns prefix, so the elements must be in that namespace to be
                // found.
                node = xmldoc.SelectSingleNode("/ns:JSZY/ns:HTXX/ns:BJBH", xmlnsManager);
                bjbh = node.InnerText;
                node = xmldoc.SelectSingleNode("/ns:JSZY/ns:HTXX/ns:BDH", xmlnsManager);
                bdh = node.InnerText;
                node = xmldoc.SelectSingleNode("/ns:JSZY/ns:HTXX/ns:GCMC", xmlnsManager);
                prjName = node.InnerText;
                if (File.Exists(Path.ChangeExtension(filename, ".tmp")))
                {
                    File.Delete(Path.ChangeExtension(filename, ".tmp"));
                }
            }
            catch
            {
                // A missing node makes InnerText throw. The catch then resets all three outputs,
                // so callers get either every value or three empty strings.
                bjbh = "";
                bdh = "";
                prjName = "";
            }
        }
        #endregion
    }
}
