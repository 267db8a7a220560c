/*
 * Tests the seven log classes, which share the static methods LogInfo, LogWarning, LogError,
 * LogText, LogException and LogDebug. Each class writes to a daily yyyyMMdd.log file under LctLog
 * with its own name. The methods are called through reflection, so one loop covers every class.
 * The constructor and Dispose delete today's files so that each test reads only its own lines.
 * Dispose also removes Config.xml, because the debug test changes IsShowDebugLog.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SelveTra.Log;
using Xunit;

namespace SelveTra.Tests
{
    public class LogTests : IDisposable
    {
        private static readonly Type[] s_logTypes =
        {
            typeof(ChipLog), typeof(DVILog), typeof(GammaLog), typeof(Log.Log),
            typeof(MarsProxyLog), typeof(PrintLog), typeof(TestLog)
        };

        public LogTests()
        {
            RemoveTodaysFiles();
        }

        public void Dispose()
        {
            RemoveTodaysFiles();
            ConfigTests.RemoveConfigFile();
        }

        private static void RemoveTodaysFiles()
        {
            foreach (Type type in s_logTypes)
            {
                File.Delete(LogFile(type.Name));
            }
        }

        private static string LogFolder(string name)
        {
            // For the name Log this gives the startup path plus LctLog\Log\Log, with the class
            // name repeated.
            return string.Format(@"{0}\LctLog\{1}\{1}", Application.StartupPath, name);
        }

        private static string LogFile(string name)
        {
            return string.Format(@"{0}\{1}.log", LogFolder(name), DateTime.Now.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// Makes the public static call a caller makes, on the given log class.
        /// </summary>
        private static void Call(Type type, string method, object argument)
        {
            // The target is null because the methods are static; the argument array holds the
            // single parameter.
            type.GetMethod(method, BindingFlags.Public | BindingFlags.Static).Invoke(null, new[] { argument });
        }

        [Fact]
        public void EachLog_WritesEveryKindOfLine_IntoItsOwnDailyFile()
        {
            Exception ex;
            try
            {
                // Throwing and catching fills in StackTrace, which the last assertion expects
                // after the message.
                throw new InvalidOperationException("boom");
            }
            catch (Exception e)
            {
                ex = e;
            }

            foreach (Type type in s_logTypes)
            {
                Call(type, "LogInfo", "info " + type.Name);
                Call(type, "LogWarning", "warn");
                Call(type, "LogError", "error");
                Call(type, "LogText", "text");
                Call(type, "LogException", ex);

                // Under Mono, Encoding.Default is UTF-8, and each append's StreamWriter writes its
                // byte order mark; the ANSI code page on Windows has none.
                string text = File.ReadAllText(LogFile(type.Name)).Replace("\uFEFF", "");
                // Lines end in CRLF. Each entry is a bracketed level and time, the message and
                // then a trailing space, while LogText writes the bare text.
                string[] lines = text.Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.Matches(@"^\[Info  .+\] info " + type.Name + " $", lines[0]);
                Assert.Matches(@"^\[Warn  .+\] warn $", lines[1]);
                Assert.Matches(@"^\[Error .+\] error $", lines[2]);
                Assert.Equal("text", lines[3]);
                Assert.Matches(@"^\[Excep .+\] boom $", lines[4]);
                // The exception entry is the message line followed by the stack trace and a CRLF,
                // and it must be the last text in the file.
                Assert.EndsWith(" boom \r\n" + ex.StackTrace + "\r\n", text);
            }
        }

        [Fact]
        public void LogException_OfNull_WritesNothing_AndDoesNotThrow()
        {
            Log.Log.LogException(null);

            // A null exception must not even create the day's file.
            Assert.False(File.Exists(LogFile("Log")));
        }

        [Fact]
        public void LogDebug_FollowsIsShowDebugLog_ExceptInChipLogAndMarsProxyLog()
        {
            SelveTra.Config.Config.SetSetting("IsShowDebugLog", "0");
            foreach (Type type in s_logTypes)
            {
                Call(type, "LogDebug", "debug off");
            }
            SelveTra.Config.Config.SetSetting("IsShowDebugLog", "1");
            foreach (Type type in s_logTypes)
            {
                Call(type, "LogDebug", "debug on");
            }

            foreach (Type type in s_logTypes)
            {
                string text = File.ReadAllText(LogFile(type.Name));
                // ChipLog and MarsProxyLog write debug lines even with IsShowDebugLog at 0; the
                // other classes write them only at 1.
                bool always = type == typeof(ChipLog) || type == typeof(MarsProxyLog);
                Assert.Equal(always, text.Contains("] debug off "));
                Assert.Matches(@"\[Debug .+\] debug on ", text);
            }
        }

        [Fact]
        public void FirstWriteOfTheDay_DeletesDatedFiles30DaysOld_AndKeepsTheRest()
        {
            string folder = LogFolder("TestLog");
            Directory.CreateDirectory(folder + @"\sub");
            // Four cases: a file 30 days back must go, and one 31 days back in a subfolder must go
            // too. A file 29 days back stays, and so does a name that is not a date.
            string old = folder + @"\" + DateTime.Now.AddDays(-30).ToString("yyyyMMdd") + ".log";
            string oldBelow = folder + @"\sub\" + DateTime.Now.AddDays(-31).ToString("yyyyMMdd") + ".log";
            string young = folder + @"\" + DateTime.Now.AddDays(-29).ToString("yyyyMMdd") + ".log";
            string other = folder + @"\notadate.log";
            foreach (string path in new[] { old, oldBelow, young, other })
            {
                File.WriteAllText(path, "x");
            }

            try
            {
                // The constructor deleted today's TestLog file, so this is the day's first write,
                // which triggers the cleanup.
                TestLog.LogInfo("first today");

                Assert.False(File.Exists(old));
                Assert.False(File.Exists(oldBelow));
                Assert.True(File.Exists(young));
                Assert.True(File.Exists(other));
            }
            finally
            {
                // When the test passes, old and oldBelow are already gone; deleting sub also
                // removes oldBelow if it was kept.
                File.Delete(young);
                File.Delete(other);
                Directory.Delete(folder + @"\sub", true);
            }
        }
    }
}
