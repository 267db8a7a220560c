/*
 * Tests the process-wide Config settings against a Config.xml in the LctConfig folder under the
 * startup path. xUnit calls Dispose after every test; it deletes that folder and reloads, so each
 * test starts from the defaults. LogTests reuses RemoveConfigFile for the same purpose. Parallel
 * runs are turned off for the assembly because every test shares this one file and Config's
 * in-memory state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// Config and the logs are process-wide singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelveTra.Tests
{
    public class ConfigTests : IDisposable
    {
        private static readonly string s_configFolder = Application.StartupPath + @"\LctConfig";

        /// <summary>
        /// Removes the Config.xml a test wrote and brings the defaults back.
        /// </summary>
        public void Dispose()
        {
            RemoveConfigFile();
        }

        internal static void RemoveConfigFile()
        {
            if (Directory.Exists(s_configFolder))
            {
                Directory.Delete(s_configFolder, true);
            }
            // Deleting the folder alone would leave old values in memory; the refresh brings back
            // the defaults.
            SelveTra.Config.Config.RefreshConifgs();
        }

        [Fact]
        public void GetSetting_ReadsTheFile_AndFallsBackToTheDefault()
        {
            Directory.CreateDirectory(s_configFolder);
            File.WriteAllText(s_configFolder + @"\Config.xml",
                "<Config><add key=\"SenderMaxNumber\" value=\"7\" /></Config>");
            // The test wrote the file directly, so Config has to reread it before the checks.
            SelveTra.Config.Config.RefreshConifgs();

            Assert.Equal("7", SelveTra.Config.Config.GetSetting("SenderMaxNumber"));
            Assert.Equal("1024", SelveTra.Config.Config.GetSetting("ScanBdMaxNumber"));
        }

        [Fact]
        public void SetSetting_HoldsTheValue_AndSavesItForAReload()
        {
            SelveTra.Config.Config.SetSetting("NetPortMaxNumber", "16");
            Assert.Equal("16", SelveTra.Config.Config.GetSetting("NetPortMaxNumber"));

            SelveTra.Config.Config.RefreshConifgs();
            Assert.Equal("16", SelveTra.Config.Config.GetSetting("NetPortMaxNumber"));
        }

        [Fact]
        public void RefreshConifgs_WithoutAFile_RestoresTheDefaults_AndAnUnknownKeyIsNull()
        {
            SelveTra.Config.Config.SetSetting("NetPortMaxNumber", "16");
            // The folder exists here because the SetSetting above saved the file. With the file
            // gone, the refresh falls back to the defaults, where NetPortMaxNumber is 32.
            Directory.Delete(s_configFolder, true);
            SelveTra.Config.Config.RefreshConifgs();

            Assert.Equal("32", SelveTra.Config.Config.GetSetting("NetPortMaxNumber"));
            Assert.Null(SelveTra.Config.Config.GetSetting("NoSuchKey"));
        }
    }
}
