/*
 * Appends timestamped text to one log file per day inside a folder, and deletes dated files 30 or
 * more days old. Derived loggers construct it with a root path and a folder name, get today's path
 * from GetLogPath, then call WriteLine or WriteText. Both methods open, append to and close the
 * file on each call and take no lock of their own, so callers must serialize access. Pruning runs
 * only when the day's file does not exist yet.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace SelveTra.Log
{
    public abstract class BaseLog
    {
        /// <summary>
        /// 保存日志的最大天数：30天
        /// </summary>
        private readonly int C_MaxLogFileCount = 30;

        private string m_logFileDir = string.Empty;

        protected BaseLog(string rootPath, string logFolderName)
        {
            // A root of X\LctLog\ChipLog with folder ChipLog gives X\LctLog\ChipLog\ChipLog;
            // creating the folder here lets file creation succeed later.
            m_logFileDir = rootPath + @"\" + logFolderName;
            if (!Directory.Exists(m_logFileDir))
            {
                Directory.CreateDirectory(m_logFileDir);
            }
        }

        /// <summary>
        /// 取得日志文件路径
        /// </summary>
        /// <returns></returns>
        protected string GetLogPath()
        {
            // Named by local date as yyyyMMdd.log; ClearLogFiles relies on that eight-character
            // stem.
            return string.Format(@"{0}\{1}.log", m_logFileDir, DateTime.Now.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// 写一行文本
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="level"></param>
        /// <param name="content"></param>
        protected void WriteLine(string filePath, string level, string content)
        {
            // The level goes in as passed, followed by the current-culture timestamp; each entry
            // ends with a space and CRLF.
            string logContent = string.Format("[{0} {1}] {2} \r\n", level, DateTime.Now, content);
            FileInfo file = new FileInfo(filePath);
            if (!file.Exists)
            {
                // A missing file marks the day's first write, so old files are pruned and an empty
                // file is created so that FileMode.Open below does not throw.
                ClearLogFiles(m_logFileDir, C_MaxLogFileCount);
                file.Create().Close();
            }

            // FileShare.ReadWrite lets other handles use the file meanwhile, and seeking to the
            // end makes the write an append.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                sw.BaseStream.Seek(0, SeekOrigin.End);
                sw.Write(logContent);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// 写文本
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="content"></param>
        protected void WriteText(string filePath, string content)
        {
            FileInfo file = new FileInfo(filePath);
            if (!file.Exists)
            {
                ClearLogFiles(m_logFileDir, C_MaxLogFileCount);
                file.Create().Close();
            }

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                sw.BaseStream.Seek(0, SeekOrigin.End);
                sw.Write(content);
                sw.Write("\r\n");
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="filePath"></param>
        private void DeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        /// <summary>
        /// 清除日志文件
        /// </summary>
        /// <param name="logRootPath"></param>
        /// <param name="saveCount"></param>
        private void ClearLogFiles(string logRootPath, int saveCount)
        {
            // Scans every file below the folder, subfolders included; a name whose stem is not
            // exactly eight characters after removing ".log" is skipped, and one that fails to
            // parse is ignored by the empty catch.
            foreach (var item in Directory.GetFiles(logRootPath, "*", SearchOption.AllDirectories))
            {
                string[] strs = item.Split('\\', '/');
                if (strs != null && strs.Length >= 2)
                {
                    try
                    {
                        string dateTime = strs.Last().Replace(".log", "");
                        if (dateTime.Length == 8)
                        {
                            dateTime = dateTime.Substring(0, 4) + "-" + dateTime.Substring(4, 2) + "-" + dateTime.Substring(6, 2);
                            // Days counts whole days since that date's midnight: with saveCount
                            // 30, a file dated 30 days back gives 30 and is deleted, while one
                            // dated 29 days back gives 29 and stays.
                            if ((DateTime.Now.Subtract(DateTime.Parse(dateTime)).Days) >= saveCount)
                            {
                                DeleteFile(item);
                            }
                        }
                    }
                    catch { }
                }
            }
        }
    }
}
