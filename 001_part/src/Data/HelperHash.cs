/*
 * Checks a signed XML export by copying its 价格说明 section into a temporary file, hashing that file
 * and passing the hash to CertHelper.VerifySignData. While streaming the source once, SignCheck
 * also takes the first two text values found under 数字签名 or V elements as the signature and the
 * certificate. GetFileHash opens the temp file and hands the stream to the extension overload,
 * which computes the hash.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Xml;
using Bid.Bidder.Helper;
using Bid.Bidder.Data;
using Bid.Common.Helper;

namespace Bid.Bidder.Data
{
    public static class HelperHash
    {
        /// <summary>
        /// 利用Hash算法验证XML文件的数字签名
        /// </summary>
        public static bool SignCheck(string fileName, out string errMsg)
        {
            XmlTextReader r = null;
            XmlTextWriter w = null;
            StreamReader sRead = null;
            StreamWriter sWrite = null;
            bool test = false;
            errMsg = string.Empty;
            // The temp name comes from the temp environment variable and the current time to the
            // second, so two checks in the same second share a path. Any existing file there is
            // deleted and then recreated empty.
            string selfTempPath = System.Environment.GetEnvironmentVariable("temp") + "\\" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ExportAreaTextHelper.Constants.Extension;
            try
            {
                //如果文件存在，删除
                if (File.Exists(selfTempPath))
                {
                    File.Delete(selfTempPath);
                }
                //创建临时文件
                File.CreateText(selfTempPath).Close();

                sRead = new StreamReader(fileName, Encoding.GetEncoding(ExportAreaTextHelper.Constants.CodeType));
                sWrite = new StreamWriter(selfTempPath, false, Encoding.GetEncoding(ExportAreaTextHelper.Constants.CodeType));
                r = new XmlTextReader(sRead);
                // With no resolver, the reader does not fetch external DTDs or entities.
                r.XmlResolver = null;
                w = new XmlTextWriter(sWrite);

                // isSkip stays true from the 价格说明 start tag to its end tag. While it is set, each
                // element is passed to Common.SteXmlWriter, and text and end tags are written to
                // w.
                bool isSkip = false;
                w.Formatting = Formatting.Indented;
                w.Indentation = 2;
                w.IndentChar = ' ';
                r.ResetState();

                string certificate = string.Empty;
                string signData = string.Empty;
                bool getSignData = false;
                while (r.Read())
                {
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                if (r.Name == "价格说明" || isSkip == true)
                                {
                                    if (isSkip == false)
                                        isSkip = true;


                                    Bid.Bidder.Helper.Common.SteXmlWriter(r, w, null);
                                }


                                // Either tag arms getSignData. The next text node fills signData
                                // if it is empty, otherwise certificate, so in document order the
                                // first flagged text is the signature and the second is the
                                // certificate.
                                if (r.Name == "数字签名")
                                {
                                    getSignData = true;
                                }

                                if (r.Name == "V")
                                {
                                    getSignData = true;
                                }
                               
                                break;
                            }
                        case XmlNodeType.Text:
                            {
                                if (isSkip == true || r.Name == "价格说明")
                                {

                                    w.WriteString(r.Value);
                                }
                                else
                                {
                                    if (getSignData && signData.Length == 0)
                                    {
                                        getSignData = false;
                                        signData = r.Value;
                                    }
                                }

                                // This test sits outside the isSkip branch, so a flagged text node
                                // inside the price section can still become the certificate.
                                if (getSignData && certificate.Length == 0)
                                {
                                    getSignData = false;
                                    certificate = r.Value;
                                }
                                break;
                            }
                        case XmlNodeType.EndElement:
                            {
                                // The flag is cleared first, but the name test below still writes
                                // the section's own end tag, and nodes after it are not copied.
                                if (r.Name == "价格说明")
                                    isSkip = false;

                                if (isSkip == true || r.Name == "价格说明")
                                {
                                    w.WriteEndElement();
                                }
                                break;
                            }
                    }
                }
                // Closing w flushes the temp file before it is hashed. Setting w to null keeps
                // finally from closing it again.
                w.Close();
                w = null;

                if (signData.Length == 0 || certificate.Length == 0)
                {
                    errMsg = " 此XML文件不是lanneza或算量格式的有效的签名！";
                    return false;
                }

                // The signed value is the uppercase hex MD5 of the reformatted temp file, not of
                // the source. Changing the indentation or copying rules changes every hash.
                test = CertHelper.VerifySignData(GetFileHash(selfTempPath, HashType.MD5), signData, CertHelper.SignMethod.MD5, certificate, out errMsg);
                return test;
            }
            catch (Exception ex)
            {
                // test only gets a value at the verification call, which returns at once, so this
                // path returns false with an empty errMsg.
                LogHelper.WriteLog("原数字签名验证工具",ex);
                return test;
            }
            finally
            {
                if (r != null)
                    r.Close();

                if (w != null)
                    w.Close();

                if (sRead != null)
                    sRead.Close();

                if (sWrite != null)
                    sWrite.Close();

                if (File.Exists(selfTempPath))
                {
                    File.Delete(selfTempPath);
                }
            }
        }

        /// <summary>
        /// 计算文件的哈希值
        /// </summary>
        public static string GetFileHash(string fileName, HashType hashType)
        {
            // A missing file yields an empty string instead of an exception.
            if (File.Exists(fileName) == false)
                return string.Empty;

            //创建File类对象读取文件
            Stream fileStream = new FileStream(fileName, FileMode.Open);
            try
            {
                return GetFileHash(fileStream, hashType);
            }
            finally
            {
                fileStream.Close();
                fileStream.Dispose();
            }

        }

        /// <summary>
        /// 计算流的哈希值
        /// </summary>
        public static string GetFileHash(this Stream inputStream, HashType hashType)
        {
            //声明摘要算法对象
            HashAlgorithm objHash = null;

            //根据摘要算法类型，创建实现了摘要算法的对象
            switch (hashType)
            {
                case HashType.SHA1: objHash = new SHA1Managed(); break;
                case HashType.MD5: objHash = new MD5CryptoServiceProvider(); break;
                case HashType.SHA256: objHash = new SHA256Managed(); break;
                // Any unlisted HashType uses SHA1. The hash covers the stream from its current
                // position to its end. The result has two hex digits per byte with the dashes
                // removed, e.g. 32 characters for MD5.
                default: objHash = new SHA1Managed(); break;
            }

            //用选中的摘要算法计算文件的摘要信息
            byte[] hashCode = objHash.ComputeHash(inputStream);

            //返回摘要信息，显示时，转换成16进制
            return BitConverter.ToString(hashCode).Replace("-", "").ToUpper();
        }
    }
}
