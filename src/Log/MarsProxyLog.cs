/*
 * Static facade over one MarsProxyLog instance that writes Info, Debug, Warn, Error, exception and
 * plain-text entries into BaseLog's daily files. Each method locks the shared instance, so calls
 * through this class are serialized. Each builds today's path and swallows any exception raised
 * while writing. Unlike the gated loggers, LogDebug here writes without checking any setting.
 */
using System;
using System.Windows.Forms;
using SelveTra.Config;

namespace SelveTra.Log
{
    public class MarsProxyLog : BaseLog
    {
        /// <summary>
        /// Created on first use of the type; the base constructor appends MarsProxyLog again,
        /// placing files in LctLog\MarsProxyLog\MarsProxyLog under the startup path.
        /// </summary>
        private static MarsProxyLog s_instance = new MarsProxyLog(Application.StartupPath + @"\LctLog\MarsProxyLog");

        public MarsProxyLog(string rootPath)
            : base(rootPath, "MarsProxyLog")
        {            
        }

        #region 操作日志

        /// <summary>
        /// 详细
        /// </summary>
        /// <param name="content"></param>
        public static void LogInfo(string content)
        {
            lock (s_instance)
            {
                try
                {
                    // Five-character level names, padded with a space, keep entries aligned.
                    s_instance.WriteLine(s_instance.GetLogPath(), "Info ", content);
                }
                catch { }
            }
        } 

        /// <summary>
        /// 调试
        /// </summary>
        /// <param name="content"></param>
        public static void LogDebug(string content)
        {
            lock (s_instance)
            {
                try
                {
                    // Debug entries are written unconditionally.
                    s_instance.WriteLine(s_instance.GetLogPath(), "Debug", content);
                }
                catch { }
            }
        }

        /// <summary>
        /// 警告
        /// </summary>
        /// <param name="content"></param>
        public static void LogWarning(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Warn ", content);
                }
                catch { }
            }
        }

        /// <summary>
        /// 错误
        /// </summary>
        /// <param name="content"></param>
        public static void LogError(string content)
        {
            lock (s_instance)
            {
                try
                {
                    s_instance.WriteLine(s_instance.GetLogPath(), "Error", content);
                }
                catch { }
            }
        }
        #endregion

        #region 异常日志
        /// <summary>
        /// 异常
        /// </summary>
        /// <param name="ex"></param>
        public static void LogException(Exception ex)
        {
            lock (s_instance)
            {
                try
                {
                    // The path is taken once so the message line and its stack trace share one
                    // file; a null ex is caught, and no entry is written.
                    string path = s_instance.GetLogPath();
                    s_instance.WriteLine(path, "Excep", ex.Message);
                    s_instance.WriteText(path, ex.StackTrace);
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// 文本
        /// </summary>
        /// <param name="content"></param>
        public static void LogText(string content)
        {
            lock (s_instance)
            {
                try
                {
                    // Writes the content as is plus CRLF, without level or timestamp.
                    s_instance.WriteText(s_instance.GetLogPath(), content);
                }
                catch { }
            }
        }
    }
}
