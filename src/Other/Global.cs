/*
 * Generates four Windows batch scripts that manage a Windows service through sc: create, install,
 * uninstall and restart. CreateBatch fills the executable prefix and the service name into each
 * template, then rewrites the files in a Batch folder under the application base directory,
 * replacing existing copies. Every script resolves the service binary as its own folder's parent
 * plus the executable name, so the binary path points at the base directory only while the scripts
 * stay in Batch. The two static fields are shared values that nothing in this file reads or
 * writes.
 */
using System;
using System.Text;
using System.IO;

namespace SelveTra.Other
{
    public class Global
    {
        /// <summary>
        /// Public static with no synchronization; CreateBatch does not use it.
        /// </summary>
        public static bool IsNewVersion_CabinetConstruct;

        public static int LedDisplyTypeValue;

        /// <summary>
        /// 创建安装亮知服务的批处理文件
        /// </summary>
        /// <param name="excuteFilePrefix">可执行文件不包含扩展名的文件名</param>
        /// <param name="serviceName">服务安装后的名称</param>
        public static void CreateBatch(string excuteFilePrefix, string serviceName)
        {
            // BaseDirectory normally ends with a separator, so appending "Batch" yields a
            // subfolder of the base directory, which is created if absent.
            string batchFolderPath = AppDomain.CurrentDomain.BaseDirectory + "Batch";
            if (!Directory.Exists(batchFolderPath))
            {
                Directory.CreateDirectory(batchFolderPath);
            }

            // Names are paired by index with the contents in batchContext, so both arrays must
            // keep the same order and their length of four.
            string[] batchFileName = new string[4] { "create.bat", "install.bat", "uninstall.bat", "restart.bat" };

            #region 批处理文件内容

            // 1-创建服务批处理文件内容
            string batchCreateServiceText = string.Format(
                @"@echo off

                                        @set ""excuteFile={0}.exe""
                                        @set curdir=%~dp0
                                        @set ""serviceName={1}""
                                        @set ""err=%errorlevel%""

                                        @echo Now install %serviceName%...
                                        @sc query %serviceName% >nul 2>nul && goto stopDelete || goto createStart

                                        :stopDelete
                                        @sc stop %serviceName% >nul 2>nul
                                        @sc delete %serviceName% >nul 2>nul

                                        :createStart
                                        sc create %serviceName% binpath= ""%curdir%..\%excuteFile%""

                                        @echo Create complete!
                                        @pause", excuteFilePrefix, serviceName);

            // 1-安装服务批处理文件内容
            string batchInstallServiceText = string.Format(
                @"@echo off

                                         @set ""excuteFile={0}.exe""
                                         @set curdir=%~dp0
                                         @set ""serviceName={1}""
                                         @set ""err=%errorlevel%""
                                         
                                         @echo Now install %serviceName%...
                                         @sc query %serviceName% >nul 2>nul && goto stopDelete || goto createStart
                                         
                                         :stopDelete
                                         @sc stop %serviceName% >nul 2>nul
                                         @sc delete %serviceName% >nul 2>nul
                                         
                                         :createStart
                                         sc create %serviceName% binpath= ""%curdir%..\%excuteFile%""
                                         sc start %serviceName%
                                         sc config %serviceName% start= auto
                                         
                                         @echo Install complete!
                                         @pause", excuteFilePrefix, serviceName);

            // 2-卸载服务批处理文件内容
            string batchUninstallServiceText = string.Format(
                @"@echo off

                                           @set ""excuteFile={0}.exe""
                                           @set curdir=%~dp0
                                           @set ""serviceName={1}""
                                           @set ""err=%errorlevel%""

                                           @echo Now uinstall %serviceName%...
                                           @sc query %serviceName% >nul 2>nul && goto delete || goto echoEnd

                                           :delete
                                           @taskkill /F /IM %excuteFile% /T
                                           @sc delete %serviceName% >nul 2>nul
                                           @echo Uinstall complete! && goto end

                                           :echoEnd
                                           @echo Service does not exist! Uinstall failed. && goto end

                                           :end
                                           @pause
                                           exit", excuteFilePrefix, serviceName);

            // 3-重启服务批处理文件内容
            string restartServiceText = string.Format(
                @"@echo off
                                         @set /a sec=2
                                         
                                         @set ""excuteFile={0}.exe""
                                         @set curdir=%~dp0
                                         @set ""serviceName={1}""
                                         @set ""err=%errorlevel%""
                                         
                                         @echo Now uinstall %serviceName%...
                                         @sc query %serviceName% >nul 2>nul && goto delete || goto echoEnd1
                                         
                                         :delete
                                         @taskkill /F /IM %excuteFile% /T
                                         @sc delete %serviceName% >nul 2>nul
                                         @echo Uinstall complete! && goto end1
                                         
                                         :echoEnd1
                                         @echo Service does not exist! Uinstall failed. && goto end1
                                         
                                         :end1
                                         @rem @pause
                                         
                                         call :delay %sec%
                                         
                                         @echo Now install %serviceName%...
                                         @sc query %serviceName% >nul 2>nul && goto stopDelete || goto createStart
                                         
                                         :stopDelete
                                         @sc stop %serviceName% >nul 2>nul
                                         @sc delete %serviceName% >nul 2>nul
                                         
                                         :createStart
                                         sc create %serviceName% binpath= ""%curdir%..\%excuteFile%""
                                         sc start %serviceName%
                                         sc config %serviceName% start= auto
                                         
                                         @echo Install complete!
                                         @rem @pause
                                         exit
                                         
                                         :delay
                                         @echo Wscript.Sleep Wscript.Arguments(0) * 1000 > Delay.vbs
                                         Delay.vbs %1
                                         @del /q Delay.vbs
                                         goto :eof", excuteFilePrefix, serviceName);
            #endregion

            // string.Format puts the executable prefix into {0}, which the scripts suffix with
            // .exe, and the service name into {1}; any literal brace added to a template must be
            // doubled, or Format throws. create.bat stops and deletes an existing service, then
            // creates it without starting it; install.bat also starts it and sets automatic start;
            // uninstall.bat kills the process tree by image name and deletes the service, or
            // reports that it does not exist; restart.bat runs the uninstall steps, waits two
            // seconds through a temporary Delay.vbs, runs the install steps and exits without
            // pausing.
            string[] batchContext = new string[4]{
                batchCreateServiceText, batchInstallServiceText, batchUninstallServiceText, restartServiceText};

            // No exception is caught, so a failure on one file propagates, leaving earlier files
            // rewritten and later ones untouched. For example, prefix Svc and name MySvc produce
            // lines setting excuteFile to Svc.exe and serviceName to MySvc.
            for (int i = 0; i < batchFileName.Length; i++)
            {
                string path = batchFolderPath + "//" + batchFileName[i];
                // Deleting first and truncating after opening both ensure only the new script
                // remains, so a longer old file cannot leave trailing bytes.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                using (FileStream fs = File.Open(path, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.SetLength(0);
                    // The bytes use the system default code page and carry no byte-order mark,
                    // since GetBytes adds no preamble; non-ASCII names therefore depend on that
                    // code page.
                    byte[] b = Encoding.Default.GetBytes(batchContext[i]);
                    fs.Write(b, 0, b.Length);
                }
            }
        }
    }
}
