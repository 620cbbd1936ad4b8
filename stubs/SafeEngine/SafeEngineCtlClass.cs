// 数字证书安全引擎(CA 厂商的 COM 控件，通过 USB 证书钥匙签名)的替代实现。
// 钥匙是一个设备，这里不连接真正的 CA：内置一对测试密钥和一张测试证书，检查 PIN，
// 用 RSA 对给定数据签名、验证签名，数字信封用证书中的公钥加密。测试 PIN 为 TestPin。
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace SAFEENGINECOMLib
{
    public class SafeEngineCtlClass
    {
        public const string TestPin = "123456";
        private const string TestKeyXml = "<RSAKeyValue><Modulus>xFb9/EAuKyHKHffrGvE1hRrsJa9gwyopN62y7orEod87XO09XECXb3TOJckFW+DHwzhnQU9KqnqOyhjfQboluOd3I65NJaUGJxmacQoGIv/1dudbfU0bJ4ks81OZJ6t2weT6vEhgD48jy3pAqtU0LRrxr4aI2p7EavqneFv2Lw8=</Modulus><Exponent>AQAB</Exponent><P>6xA29BLFb589n/tIe2pczKR3IWDiNzLrEY54trw+A+Y6I3522eopI09fudnsL8YTGLkSrMYRytEcMHEOHhcxVQ==</P><Q>1dPTKwke/OmHYzcCFa6Nc9qMRFbjiw3pVxAO29wG0iFPSSBaDvK2ObVbKzchXbXP3h2N6DrrLo2rn5frUQ5u0w==</Q><DP>OZeSb0B+ITgZyC2v95T6waT2DzaGllGiaH3Is7TxWNE6o2GjywZlJ+KVqJptFNNp8F+/5Jbu2wta5b99Xv/9tQ==</DP><DQ>xlK2rFbEYA11XidaDqQcXJUavhPc7k9T2kVxkqgrx1/PuuJ/xReGvlWgHp/+mX0VNE0zHm7vTPlnchmkz0RUsw==</DQ><InverseQ>sS8GpyS5Bycd3B4hySzJa6a9QESB2uiMuiQ8wRDel4mA4h2L41/4xvevBLW4R5hsw1BP1YYuBT7kD+gkWgq0hA==</InverseQ><D>NVB5/3leEBBI1gJwMQy2v8IjxcftupFER/4+zE+aPWpksEMrmlVfycAqClCfx+ct13EFeNKTL9+/zlkaprppa2ZqI1KiyVcRlQUImwnTQMmc3JijYD+wMUpx4giyuOXEIc1tCGkTMo8pqFMabtb+0AMl5dToU+OJydjU2RptN6E=</D></RSAKeyValue>";
        private const string TestSerialNumber = "5A3C0001";
        private const string TestCompany = "测试投标企业";
        private const string TestUniqueID = "12345678-9";

        //错误码(与原控件相同)
        private const int ErrNoDevice = -2113667072, ErrNoSession = -2113667068, ErrDigest = -2113667066,
            ErrCertFormat = -2113667065, ErrSign = -2113667060, ErrPassword = -2113667051, ErrField = -2113667035, ErrInput = -2113667033;

        private int m_ErrorCode = 0;
        private bool m_Session = false;
        private bool m_KeyOpened = false;

        public int ErrorCode { get { return m_ErrorCode; } }

        //存储介质 10 为证书钥匙(要检查 PIN)，2 为只验证
        public void SEH_InitialSession(int device, string id, string password, int timeout, int device2, string id2, string password2)
        {
            m_ErrorCode = 0;
            m_Session = true;
            m_KeyOpened = false;
            if (device == 10)
            {
                if (password != TestPin)
                {
                    m_Session = false;
                    m_ErrorCode = ErrPassword;
                    return;
                }
                m_KeyOpened = true;
            }
            else if (device != 2)
            {
                m_Session = false;
                m_ErrorCode = ErrNoDevice;
            }
        }

        public void SEH_ClearSession()
        {
            m_Session = false;
            m_KeyOpened = false;
        }

        //证书：Base64 编码的 XML，含序列号、企业名称、唯一标识和公钥
        public string SEH_GetSelfCertificate(int device, string id, string password)
        {
            if (!CheckKey()) return "";
            RSACryptoServiceProvider rsa = NewKey();
            string xml = "<Cert><SerialNumber>" + TestSerialNumber + "</SerialNumber><Company>" + TestCompany
                + "</Company><UniqueID>" + TestUniqueID + "</UniqueID><PublicKey>" + rsa.ToXmlString(false) + "</PublicKey></Cert>";
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xml));
        }

        //2 为证书序列号，17 为企业名称
        public string SEH_GetCertDetail(string certificate, int item)
        {
            string field = item == 2 ? "SerialNumber" : item == 17 ? "Company" : null;
            if (field == null)
            {
                m_ErrorCode = ErrField;
                return "";
            }
            return CertField(certificate, field);
        }

        public string SEH_GetCertUniqueID(string certificate)
        {
            return CertField(certificate, "UniqueID");
        }

        public string SEH_SignData(string data, short algorithm)
        {
            if (!CheckKey()) return "";
            string hash = HashName(algorithm);
            if (hash == null) return "";
            return Convert.ToBase64String(NewKey().SignData(Encoding.UTF8.GetBytes(data), hash));
        }

        public void SEH_VerifySignData(string data, short algorithm, string signData, string certificate)
        {
            m_ErrorCode = 0;
            if (!m_Session)
            {
                m_ErrorCode = ErrNoSession;
                return;
            }
            string hash = HashName(algorithm);
            string key = CertField(certificate, "PublicKey");
            if (hash == null || m_ErrorCode != 0) return;
            try
            {
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.FromXmlString(key);
                if (!rsa.VerifyData(Encoding.UTF8.GetBytes(data), hash, Convert.FromBase64String(signData)))
                    m_ErrorCode = ErrSign;
            }
            catch (FormatException)
            {
                m_ErrorCode = ErrInput;
            }
        }

        public string SEH_GenRandomBytes()
        {
            if (!CheckKey()) return "";
            byte[] data = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(data);
            return Convert.ToBase64String(data);
        }

        //数字信封：用证书中的公钥加密
        public string SEH_Envelope(int mode, string data, string certificate)
        {
            if (!CheckKey()) return "";
            string key = CertField(certificate, "PublicKey");
            if (m_ErrorCode != 0) return "";
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(key);
            byte[] plain = Encoding.UTF8.GetBytes(data);
            int block = rsa.KeySize / 8 - 11;
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            for (int pos = 0; pos < plain.Length; pos += block)
            {
                byte[] part = new byte[Math.Min(block, plain.Length - pos)];
                Array.Copy(plain, pos, part, 0, part.Length);
                byte[] enc = rsa.Encrypt(part, false);
                ms.Write(enc, 0, enc.Length);
            }
            return Convert.ToBase64String(ms.ToArray());
        }

        private bool CheckKey()
        {
            m_ErrorCode = m_KeyOpened ? 0 : ErrNoSession;
            return m_KeyOpened;
        }

        private static RSACryptoServiceProvider NewKey()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(TestKeyXml);
            return rsa;
        }

        private string HashName(short algorithm)
        {
            string name = algorithm == 2 ? "MD5" : algorithm == 3 ? "SHA1" : null;
            if (name == null) m_ErrorCode = ErrDigest;
            return name;
        }

        private string CertField(string certificate, string field)
        {
            m_ErrorCode = 0;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(certificate)));
                XmlNode node = doc.SelectSingleNode("/Cert/" + field);
                return field == "PublicKey" ? node.InnerXml : node.InnerText;
            }
            catch (Exception)
            {
                m_ErrorCode = ErrCertFormat;
                return "";
            }
        }
    }
}
