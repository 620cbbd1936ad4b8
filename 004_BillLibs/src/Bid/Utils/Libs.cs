using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace Bid.Utils
{
    /// <summary>
    /// 公式计算与字符串压缩
    /// </summary>
    public class Libs
    {
        #region //公式计算: + - * / ( ) > if(条件,真值,假值)//

        //计算表达式的值，如 if(2>0,2,1)*3
        public static double ParseStr(string expr)
        {
            int pos = 0;
            string s = expr.Replace(" ", "").ToLower();
            double v = ParseCompare(s, ref pos);
            if (pos != s.Length)
                throw new FormatException("表达式错误: " + expr);
            return v;
        }

        private static double ParseCompare(string s, ref int pos)
        {
            double v = ParseSum(s, ref pos);
            if (pos < s.Length && s[pos] == '>')
            {
                pos++;
                return v > ParseSum(s, ref pos) ? 1 : 0;
            }
            return v;
        }

        private static double ParseSum(string s, ref int pos)
        {
            double v = ParseProduct(s, ref pos);
            while (pos < s.Length && (s[pos] == '+' || s[pos] == '-'))
            {
                char op = s[pos++];
                double r = ParseProduct(s, ref pos);
                v = op == '+' ? v + r : v - r;
            }
            return v;
        }

        private static double ParseProduct(string s, ref int pos)
        {
            double v = ParseFactor(s, ref pos);
            while (pos < s.Length && (s[pos] == '*' || s[pos] == '/'))
            {
                char op = s[pos++];
                double r = ParseFactor(s, ref pos);
                v = op == '*' ? v * r : v / r;
            }
            return v;
        }

        private static double ParseFactor(string s, ref int pos)
        {
            if (pos >= s.Length)
                throw new FormatException("表达式不完整");
            if (s[pos] == '-' || s[pos] == '+')
            {
                char op = s[pos++];
                double f = ParseFactor(s, ref pos);
                return op == '-' ? -f : f;
            }
            if (s[pos] == '(')
            {
                pos++;
                double v = ParseCompare(s, ref pos);
                Expect(s, ref pos, ')');
                return v;
            }
            if (string.CompareOrdinal(s, pos, "if(", 0, 3) == 0)
            {
                pos += 3;
                double c = ParseCompare(s, ref pos);
                Expect(s, ref pos, ',');
                double a = ParseCompare(s, ref pos);
                Expect(s, ref pos, ',');
                double b = ParseCompare(s, ref pos);
                Expect(s, ref pos, ')');
                return c != 0 ? a : b;
            }
            int start = pos;
            while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.'))
                pos++;
            if (start == pos)
                throw new FormatException("表达式错误: " + s.Substring(start));
            return double.Parse(s.Substring(start, pos - start), CultureInfo.InvariantCulture);
        }

        private static void Expect(string s, ref int pos, char c)
        {
            if (pos >= s.Length || s[pos] != c)
                throw new FormatException("缺少 " + c);
            pos++;
        }

        #endregion

        #region //字符串压缩: GZip 后转 Base64//

        public static string do_ZipStr(string str)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream zs = new GZipStream(ms, CompressionMode.Compress))
                {
                    byte[] data = Encoding.UTF8.GetBytes(str);
                    zs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string do_UnZipStr(string str)
        {
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(str)))
            using (GZipStream zs = new GZipStream(ms, CompressionMode.Decompress))
            using (StreamReader sr = new StreamReader(zs, Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }

        #endregion

        #region //编码加密: DES(密钥、向量各取前 8 字节)后转十六进制//

        public static string sat_EC(string key, string iv, string code)
        {
            byte[] k = new byte[8];
            byte[] v = new byte[8];
            byte[] kb = Encoding.UTF8.GetBytes(key);
            byte[] vb = Encoding.UTF8.GetBytes(iv);
            Array.Copy(kb, k, Math.Min(8, kb.Length));
            Array.Copy(vb, v, Math.Min(8, vb.Length));
            using (DES des = DES.Create())
            using (ICryptoTransform t = des.CreateEncryptor(k, v))
            {
                byte[] data = Encoding.UTF8.GetBytes(code);
                return BitConverter.ToString(t.TransformFinalBlock(data, 0, data.Length)).Replace("-", "");
            }
        }

        #endregion
    }
}
