/*
 * Decrypts an RSA-encrypted file block by block into a new file, using key XML from the caller or
 * the key XML held by the instance. The constructor must get the matching check string first. The
 * public methods open both files, pass them to the private block loop and close them afterwards.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace Pelrelix.Crypto.priteRo
{
    public class pelrelixDeRSA
    {
        const string strChkInit = "<CHECK_CODE>";
        string RSAXml = "<RSA_PRIVATE_KEY_XML>";

        public pelrelixDeRSA(string strChk)
        {
            // Any other string throws, so an instance exists only when the expected check code is
            // given.
            if(strChk != strChkInit)
            {
                throw new Exception("实例化时发生错误!");
            }
        }

        /// <summary>
        /// Reads the whole input into memory, decrypts it in key-sized blocks with PKCS#1 v1.5
        /// padding (OAEP is off) and appends each plaintext to the output in order.
        /// </summary>
        private void DeCryptoWithRSA(string KeyXml, FileStream fsInput, FileStream fsOutput)
        {
            RSACryptoServiceProvider RSAObject = new RSACryptoServiceProvider();
            RSAObject.FromXmlString(KeyXml);
            byte[] b, deb;
            byte[] mfile = new byte[fsInput.Length];
            fsInput.Read(mfile, 0, (int)fsInput.Length);
            fsInput.Close();
            // Block size in bytes: a 2048-bit key gives 256, so a 512-byte input is two blocks,
            // and an empty input writes nothing.
            int keySize = RSAObject.KeySize / 8;
            int bufferSize = keySize;
            int position = 0;
            while (position < mfile.Length)
            {
                if (mfile.Length - position > keySize)
                    b = new byte[bufferSize];
                else
                    b = new byte[mfile.Length - position];
                Buffer.BlockCopy(mfile, position, b, 0, b.Length);
                deb = RSAObject.Decrypt(b, false);
                fsOutput.Write(deb, 0, deb.Length);
                position += keySize;
            }
            fsOutput.Flush();
        }

        public void DeRSAWithXML(string sourcefilename, string destfilename, string RSAKeyXml)
        {
            FileStream fsInput = null, fsOutput = null;

            try
            {
                fsInput = new FileStream(sourcefilename, FileMode.Open);
                // FileMode.Create overwrites an existing destination file.
                fsOutput = new FileStream(destfilename, FileMode.Create);
                DeCryptoWithRSA(RSAKeyXml, fsInput, fsOutput);
            }
            catch(Exception e)
            {
                throw e;
            }
            finally
            {
                if(fsInput != null)
                {
                    fsInput.Close();
                    fsInput = null;
                }
                if(fsOutput != null)
                {
                    fsOutput.Close();
                    fsOutput = null;
                }
            }
        }

        /// <summary>
        /// Uses the key XML stored in the instance.
        /// </summary>
        public void DeRSAWithXML(string sourcefilename, string destfilename)
        {
            DeRSAWithXML(sourcefilename, destfilename, RSAXml);
        }
    }
}
