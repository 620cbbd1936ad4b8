using System.IO;
using System.Security.Cryptography;
using System.Text;
using Pelrelix.Crypto.priteRo;
using Xunit;

namespace Bid.Tests
{
    public class CryptoTests
    {
        [Fact]
        public void DeRSAWithXML_DecryptsFileEncryptedBlockByBlock()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
            byte[] plain = Encoding.UTF8.GetBytes(new string('清', 150) + "工程量清单");
            string src = Path.GetTempFileName(), dst = Path.GetTempFileName();
            using (FileStream fs = File.Create(src))
            {
                int block = rsa.KeySize / 8 - 11;
                for (int pos = 0; pos < plain.Length; pos += block)
                {
                    byte[] part = new byte[System.Math.Min(block, plain.Length - pos)];
                    System.Array.Copy(plain, pos, part, 0, part.Length);
                    byte[] enc = rsa.Encrypt(part, false);
                    fs.Write(enc, 0, enc.Length);
                }
            }

            //调用方持有的校验码(即源码中的校验码)
            pelrelixDeRSA de = new pelrelixDeRSA("<CHECK_CODE>");
            de.DeRSAWithXML(src, dst, rsa.ToXmlString(true));

            Assert.Equal(plain, File.ReadAllBytes(dst));
        }

        [Fact]
        public void Constructor_RefusesWrongCheckCode()
        {
            Assert.Throws<System.Exception>(() => new pelrelixDeRSA("wrong"));
        }
    }
}
