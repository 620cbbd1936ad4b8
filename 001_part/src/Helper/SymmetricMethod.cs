/*
 * Encrypts and decrypts strings with Rijndael. The key comes from the encryptKey app setting, or a
 * built-in fallback, and the IV is fixed; both are fitted to the algorithm's sizes. Encrypto turns
 * UTF-8 text into Base64 ciphertext, and Decrypto reverses it. Both set the key and IV before each
 * call, so any instance reading the same setting decrypts what another encrypted.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Configuration;

namespace Bid.Bidder.Helper
{
    public class SymmetricMethod
    {
        //私有变量  
        private SymmetricAlgorithm mobjCryptoService;
        /// <summary>
        /// Text key, taken from the encryptKey app setting or from a fixed fallback when that
        /// setting is missing or empty.
        /// </summary>
        private string Key;
        /// <summary>  
        /// 构造函数  
        /// </summary>  
        public SymmetricMethod()
        {
            mobjCryptoService = new RijndaelManaged();
            Key = ConfigurationSettings.AppSettings["encryptKey"];
            if (string.IsNullOrEmpty(Key))
            {
                Key = "7OFYN4$J";
            }
        }
        /// <summary>  
        /// 获得密钥  
        /// </summary>  
        private Byte[] GetLegalKey()
        {
            // Fits the text to the current key length. RijndaelManaged starts with a 32-byte key,
            // so the 8-character fallback is padded with 24 spaces. ASCII encoding gives one byte
            // per character, so the byte count equals the length.
            string sTemp = Key;
            byte[] bytTemp = mobjCryptoService.Key;
            int KeyLength = bytTemp.Length;
            if (sTemp.Length > KeyLength)
                sTemp = sTemp.Substring(0, KeyLength);           
            else if (sTemp.Length < KeyLength)
                sTemp = sTemp.PadRight(KeyLength, ' ');
            return ASCIIEncoding.ASCII.GetBytes(sTemp);
        }
        /// <summary>  
        /// 获得初始化向量IV  
        /// </summary>  
        private Byte[] GetLegalIV()
        {
            // This 16-character string already matches the 16-byte IV of the default 128-bit
            // block, so it is used without trimming or padding.
            string sTemp = "G@gsA^ePT(Ch&Uq4";
            byte[] bytTemp = mobjCryptoService.IV;
            int IVLength = bytTemp.Length;
            if (sTemp.Length > IVLength)
                sTemp = sTemp.Substring(0, IVLength);
            else if (sTemp.Length < IVLength)
                sTemp = sTemp.PadRight(IVLength, ' ');
            return ASCIIEncoding.ASCII.GetBytes(sTemp);
        }
        /// <summary>  
        /// 加密方法  
        /// </summary>  
        /// <param name="Source">待加密的串</param>  
        /// <returns>经过加密的串</returns>  
        public string Encrypto(string Source)
        {
            Byte[] bytIn = System.Text.UTF8Encoding.UTF8.GetBytes(Source);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // The key and IV are set on every call, so Encrypto and Decrypto always use the same
            // pair.
            mobjCryptoService.Key = GetLegalKey();
            mobjCryptoService.IV = GetLegalIV();
            //这里的第二个参数需要ICryptTransform  
            //我们用SymmetricAlgorithm.CreateEncryptor  
            //来得到这个接口  
            ICryptoTransform encrypto = mobjCryptoService.CreateEncryptor();
            CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);
            cs.Write(bytIn, 0, bytIn.Length);
            // FlushFinalBlock writes the padded last block. Without it, ms would lack the tail of
            // the ciphertext.
            cs.FlushFinalBlock();
            byte[] bytOut = ms.ToArray();
            using (cs) {
                // Base64 makes the binary ciphertext storable as text.
                return System.Convert.ToBase64String(bytOut);
            }
        }
        /// <summary>  
        /// 解密方法  
        /// </summary>  
        /// <param name="Source">待解密的串</param>  
        /// <returns>经过解密的串</returns>  
        public string Decrypto(string Source)
        {
            // Input must be Base64 text produced by Encrypto under the same key. FromBase64String
            // throws on malformed text.
            Byte[] bytIn = Convert.FromBase64String(Source);
            using (System.IO.MemoryStream ms = new MemoryStream(bytIn, 0, bytIn.Length))
            {
                mobjCryptoService.Key = GetLegalKey();
                mobjCryptoService.IV = GetLegalIV();
                ICryptoTransform encrypto = mobjCryptoService.CreateDecryptor();
                using (CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Read))
                {

                    //需要读取字符串的全部，最好采用StreamReader  
                    //这个类会采用缓冲管理（buffer management）  
                    using (StreamReader sr = new StreamReader(cs))
                    {
                        // StreamReader decodes the plaintext. With no encoding given it reads
                        // UTF-8, matching the encoding used in Encrypto.
                        return sr.ReadToEnd();
                    }
                }
            }
        }
    }
}
