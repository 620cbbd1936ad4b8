/*
 * Builds and extracts zip archives with SharpZipLib. The two ZipFiles overloads take either a
 * folder or an explicit list of paths. Each stores every file under its bare file name only, and
 * rethrows any failure as a plain Exception whose message holds the original exception's text.
 * UnZipFiles extracts a whole archive into a target folder with FastZip.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Bid.Bidder.Helper
{
    public class ZipHelper
    {
        /// <summary>
        /// 压缩文件，参数：文件夹名，压缩文件名
        /// </summary>
        /// <param name="filesPath"></param>
        /// <param name="zipFilePath"></param>
        public static void ZipFiles(String filesPath, String zipFilePath)
        {
            // The folder check sits outside the try, so this message reaches the caller unwrapped.
            if (!Directory.Exists(filesPath))
                throw new Exception(String.Format("要压缩的文件夹名{0}不存在！", filesPath));

            try
            {
                // Only files directly in the folder are listed; subfolders and their contents are
                // not added.
                String[] filenames = Directory.GetFiles(filesPath);
                using (ZipFile s = ZipFile.Create(zipFilePath))
                {
                    // Entries are only staged after BeginUpdate; nothing is written to the archive
                    // until CommitUpdate.
                    s.BeginUpdate();
                    foreach (String file in filenames)
                        s.Add(file, Path.GetFileName(file));
                    s.CommitUpdate();
                }
            }
            catch (Exception ex)
            {
                // The original exception becomes message text only, so callers can catch nothing
                // more specific than Exception.
                throw new Exception(String.Format("压缩文件时发生异常：{0}", ex));
            }
        }

        /// <summary>
        /// 压缩文件，参数：文件列表，压缩文件名
        /// </summary>
        /// <param name="filesPath"></param>
        /// <param name="zipFilePath"></param>
        public static void ZipFiles(String[] filesPath, String zipFilePath)
        {
            try
            {
                // Paths are not checked here; a missing file fails inside the try and is wrapped
                // like any other error.
                String[] filenames = filesPath;
                using (ZipFile s = ZipFile.Create(zipFilePath))
                {
                    s.BeginUpdate();
                    foreach (String file in filenames)
                        s.Add(file, Path.GetFileName(file));
                    s.CommitUpdate();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("压缩文件时发生异常：{0}", ex));
            }
        }

        /// <summary>
        /// 解压缩文件，参数：压缩包名，解压路径
        /// </summary>
        /// <param name="zipFile"></param>
        /// <param name="dstPath"></param>
        /// <returns></returns>
        public static Boolean UnZipFiles(String zipFile, String dstPath)
        {
            FastZip fz = new FastZip();
            fz.ExtractZip(zipFile, dstPath, "");
            // The result is true whenever ExtractZip returns, so failures show up only as
            // exceptions.
            return true;
        }

    }
}
