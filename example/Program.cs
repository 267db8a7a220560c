/*
 * Runs the SelveTra library from a console program, one step after another. Main prints three
 * settings, then sets IsShowDebugLog to 1 so that the debug line that follows is written. It then
 * logs the argument count, writes the service scripts and prints each command-line argument
 * through a ListTraverser subclass. It ends by printing where the config file, today's log and the
 * scripts are looked for.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelveTra.Config;
using SelveTra.Log;
using SelveTra.Other;
using SelveTra.Other.Iterator;

namespace Example
{
    /// <summary>
    /// Prints each item of the list.
    /// </summary>
    internal class ArgumentPrinter : ListTraverser<string>
    {
        public ArgumentPrinter(List<string> arguments)
            : base(arguments)
        {
        }

        protected override bool ProcessItem(string item)
        {
            Console.WriteLine("  " + item);
            // Returning true lets Traverse go on to the next item, so every argument is printed.
            return true;
        }
    }

    /// <summary>
    /// Calls SelveTra as a program of the suite would, and prints what it gets.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            Console.WriteLine("IsShowDebugLog:  " + Config.GetSetting("IsShowDebugLog"));
            Console.WriteLine("SenderMaxNumber: " + Config.GetSetting("SenderMaxNumber"));
            Console.WriteLine("ScanBdMaxNumber: " + Config.GetSetting("ScanBdMaxNumber"));

            // This must come before the LogDebug call below, which writes only while
            // IsShowDebugLog is on.
            Config.SetSetting("IsShowDebugLog", "1");
            Log.LogInfo("Example started with " + args.Length + " arguments");
            Log.LogDebug("IsShowDebugLog is " + Config.GetSetting("IsShowDebugLog"));

            Global.CreateBatch("Example", "ExampleService");

            Console.WriteLine("Arguments:");
            new ArgumentPrinter(new List<string>(args)).Traverse();

            Console.WriteLine("Config.xml:      " + Application.StartupPath + @"\LctConfig\Config.xml");
            Console.WriteLine("Log file:        " + Application.StartupPath + @"\LctLog\Log\Log\" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            Console.WriteLine("Service scripts: " + AppDomain.CurrentDomain.BaseDirectory + "Batch");
        }
    }
}
