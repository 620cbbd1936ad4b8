/*
 * Moves a file in blocks of at most BlockSize bytes between a sending side and a receiving side
 * that share one FileTransInfo. GetTransInfo records the source length, sets Offset to zero and
 * flags the first block. SendBigFile reads the block at Offset, and RecvBigFile writes it at
 * Offset. Only RecvBigFile advances Offset, so its updated info must be passed to the next
 * SendBigFile call.
 */
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace Bid.Common.Net
{
    public class Transfer
    {
        #region ¿Í»§¶ËBigFileSend

        [XmlType(Namespace = "http://vendor.example/webservices/")]
        public class FileTransInfo
        {
            public string fileName;
            public int Length;
            public int Offset;
            public bool bFirst;
        }
        public const int BlockSize = 64 * 1024;
        public int RecvBigFile(ref FileTransInfo fti, byte[] bytes)
        {
            FileStream fs = null;
            // The first block recreates the target file, and later blocks reopen it for appending.
            if (fti.bFirst)
            {
                fti.bFirst = false;
                fs = new FileStream(fti.fileName, FileMode.Create);
            }
            else fs = new FileStream(fti.fileName, FileMode.Append);
            int len = 0;
            try
            {
                // The block size comes from Length, not bytes.Length: with Length 150000 and
                // Offset 131072, 18928 bytes are written.
                len = fti.Length - fti.Offset;
                len = (len >= BlockSize) ? BlockSize : len;
                fs.Position = fti.Offset;
                fs.Write(bytes, 0, len);
                fti.Offset += len;
                return len;
            }
            finally
            {
                fs.Flush();
                fs.Close();
            }
        }
        #endregion

        #region ·þÎñ¶ËBigFileSend

        public bool GetTransInfo(string fn, out FileTransInfo fti)
        {
            fti = new FileTransInfo();
            fti.fileName = fn;
            if (!File.Exists(fn))
                return false;
            FileStream fs = new FileStream(fn, FileMode.Open, FileAccess.Read, FileShare.Read);
            fti.Length = (int)fs.Length;
            fti.Offset = 0;
            fs.Close();
            fti.bFirst = true;
            return true;
        }
        public int SendBigFile(FileTransInfo fti, out byte[] bytes)
        {
            FileStream fs = new FileStream(fti.fileName, FileMode.Open);
            int len = 0;
            try
            {

                // Measures the file's current length, so with a 200000-byte file at Offset 0 a
                // 65536-byte block is read.
                len = (int)fs.Length - fti.Offset;
                len = (len >= BlockSize) ? BlockSize : len;
                byte[] tmp = new byte[len];
                fs.Position = fti.Offset;
                fs.Read(tmp, 0, len);
                bytes = tmp;
                return len;
            }
            finally
            { fs.Close(); }
        }

	
        #endregion


    }
}
