using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Pelrelix.Crypto.priteRo;

namespace Pelrelix.Crypto.Example
{
    /// <summary>
    /// Pelrelix.Crypto 示例：用 RSA 公钥逐块加密一个文件，再用私钥通过 DeRSAWithXML 解密，比较结果
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string work = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "CryptoExample");
            Directory.CreateDirectory(work);
            string plain = Path.Combine(work, "清单.txt");
            string encrypted = Path.Combine(work, "清单.rsa");
            string decrypted = Path.Combine(work, "清单.out.txt");
            File.WriteAllText(plain, "工程量清单：\n010101001001 平整场地 1200 m2\n010501003001 独立基础 56 m3\n011102003001 块料楼地面 860 m2\n011701001001 综合脚手架 1200 m2\n", Encoding.UTF8);

            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
            Encrypt(plain, encrypted, rsa.ToXmlString(false));
            Console.WriteLine("加密：" + new FileInfo(plain).Length + " 字节 -> " + new FileInfo(encrypted).Length + " 字节");

            //调用方持有的校验码
            pelrelixDeRSA de = new pelrelixDeRSA("<CHECK_CODE>");
            de.DeRSAWithXML(encrypted, decrypted, rsa.ToXmlString(true));
            bool same = Convert.ToBase64String(File.ReadAllBytes(plain)) == Convert.ToBase64String(File.ReadAllBytes(decrypted));
            Console.WriteLine("解密后与原文件相同：" + same);
            Console.Write(File.ReadAllText(decrypted, Encoding.UTF8));
        }

        //每块 (密钥长度 - 11) 字节，用公钥加密后依次写出
        static void Encrypt(string src, string dst, string publicKeyXml)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(publicKeyXml);
            byte[] data = File.ReadAllBytes(src);
            int block = rsa.KeySize / 8 - 11;
            using (FileStream fs = File.Create(dst))
            {
                for (int pos = 0; pos < data.Length; pos += block)
                {
                    byte[] part = new byte[Math.Min(block, data.Length - pos)];
                    Array.Copy(data, pos, part, 0, part.Length);
                    byte[] enc = rsa.Encrypt(part, false);
                    fs.Write(enc, 0, enc.Length);
                }
            }
        }
    }
}
