/*
 * Checks that Global.CreateBatch writes create, install, uninstall and restart .bat files into a
 * Batch folder under the base directory. Each file must set excuteFile to the name plus .exe and
 * serviceName to the service name. A second call must replace all four files.
 */
using System;
using System.IO;
using SelveTra.Other;
using Xunit;

namespace SelveTra.Tests
{
    public class GlobalTests
    {
        [Fact]
        public void CreateBatch_WritesTheFourScripts_AndReplacesThemOnTheNextCall()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory + "Batch";
            string[] names = { "create.bat", "install.bat", "uninstall.bat", "restart.bat" };
            try
            {
                Global.CreateBatch("MyApp", "MySvc");
                foreach (string name in names)
                {
                    string text = File.ReadAllText(Path.Combine(folder, name));
                    Assert.StartsWith("@echo off", text);
                    Assert.Contains("\"excuteFile=MyApp.exe\"", text);
                    Assert.Contains("\"serviceName=MySvc\"", text);
                }

                Global.CreateBatch("App", "Svc");
                foreach (string name in names)
                {
                    string text = File.ReadAllText(Path.Combine(folder, name));
                    Assert.Contains("\"excuteFile=App.exe\"", text);
                    Assert.Contains("\"serviceName=Svc\"", text);
                    // Absence of "My" shows that nothing of MyApp or MySvc is left from the first
                    // call.
                    Assert.DoesNotContain("My", text);
                }
            }
            finally
            {
                // This runs even when an assertion fails, so no scripts stay behind.
                Directory.Delete(folder, true);
            }
        }
    }
}
