// Stand-in for CodePlex.SqlServer.LocalDB.API (the SQL Server LocalDB wrapper, not served).
// It drives the SqlLocalDB command-line tool that comes with LocalDB; where the tool is missing
// (any machine without SQL Server LocalDB, e.g. Linux) there are no instances and starting one
// throws.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace CodePlex.SqlServer.LocalDB.API
{
    public class LocalDBInstanceInfo
    {
        public string Name { get; set; }
        public bool Exists { get; set; }
        public bool IsRunning { get; set; }
    }

    public static class LocalDBAPI
    {
        /// <summary>
        /// Runs "SqlLocalDB args" and returns its output lines; null when the tool is missing.
        /// </summary>
        private static List<string> Run(string args)
        {
            var info = new ProcessStartInfo("SqlLocalDB", args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            };
            try
            {
                using (var process = Process.Start(info))
                {
                    var lines = new List<string>();
                    string line;
                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        if (line.Trim().Length > 0)
                            lines.Add(line.Trim());
                    }
                    process.WaitForExit();
                    return process.ExitCode == 0 ? lines : new List<string>();
                }
            }
            catch (Win32Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Names of the LocalDB instances; empty where LocalDB is not installed.
        /// </summary>
        public static string[] GetInstances()
        {
            var lines = Run("info");
            return lines == null ? new string[0] : lines.ToArray();
        }

        /// <summary>
        /// State of one instance, read from the "State:" line of "SqlLocalDB info name".
        /// </summary>
        public static LocalDBInstanceInfo GetInstanceInfo(string instanceName)
        {
            var result = new LocalDBInstanceInfo { Name = instanceName };
            var lines = Run("info \"" + instanceName + "\"");
            if (lines == null)
                return result;
            foreach (var line in lines)
            {
                if (line.StartsWith("Name:", StringComparison.OrdinalIgnoreCase))
                    result.Exists = true;
                if (line.StartsWith("State:", StringComparison.OrdinalIgnoreCase))
                    result.IsRunning = line.Substring("State:".Length).Trim().Equals("Running", StringComparison.OrdinalIgnoreCase);
            }
            return result;
        }

        public static void StartInstance(string instanceName)
        {
            if (Run("start \"" + instanceName + "\"") == null)
                throw new InvalidOperationException("SQL Server LocalDB is not installed on this machine.");
        }
    }
}
