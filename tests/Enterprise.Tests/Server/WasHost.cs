using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Enterprise.Tests.Start;

namespace Enterprise.Tests.Server
{
    // The server the tests run against: a fresh MariaDB in a temp folder with the server's schema
    // (stubs/WasServer/Database/*.sql) and the tests' own rows (rows*.sql beside this file, in name order), and the
    // WAS server stand-in's process on it, at the addresses of its App.config. Started once a run;
    // the database and the process end with the test run.
    internal static class WasHost
    {
        private static readonly object Sync = new object();
        private static Process host;
        private static string folder;

        static WasHost()
        {
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
        }

        internal static string Config(string key)
        {
            var config = System.Xml.Linq.XDocument.Load(Path.Combine(ActionMapTests.Root, "stubs", "WasServer", "App.config"));
            return config.Descendants("add").First(a => (string)a.Attribute("key") == key).Attribute("value").Value;
        }

        internal static string Url
        {
            get { return Config("WasServer.Url"); }
        }

        internal static string ConnectionString
        {
            get { return Config("DBConnectionString"); }
        }

        internal static void Start()
        {
            lock (Sync)
            {
                if (host != null && !host.HasExited)
                {
                    return;
                }
                Stop();
                folder = Path.Combine(Path.GetTempPath(), "washost-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                var port = new MySqlConnector.MySqlConnectionStringBuilder(ConnectionString).Port;
                Run("bash", Quote(Path.Combine(ActionMapTests.Root, "stubs", "WasServer", "db.sh")) + " " + Quote(Path.Combine(folder, "db")) + " " + port);
                WasServer.Sql.Database.ConnectionString = ConnectionString;
                foreach (var rows in Directory.GetFiles(Path.Combine(ActionMapTests.Root, "tests", "Enterprise.Tests", "Server"), "rows*.sql").OrderBy(f => f, StringComparer.Ordinal))
                {
                    Load(rows);
                }

                var bin = Path.Combine(ActionMapTests.Root, "stubs", "WasServer", "bin", "Debug");
                var start = new ProcessStartInfo("mono", "WasServer.exe")
                {
                    WorkingDirectory = bin,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                host = Process.Start(start);
                // The host writes its first line once every service, its web front and its identity
                // stand-in listen (the contracts' port listens well before the identity's).
                var started = new ManualResetEventSlim();
                host.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("WAS server stand-in at")) started.Set(); };
                host.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine("WasServer: " + e.Data); };
                host.BeginOutputReadLine();
                host.BeginErrorReadLine();
                for (var i = 0; i < 240 && !started.Wait(500); i++)
                {
                    if (host.HasExited)
                    {
                        throw new InvalidOperationException("The server stand-in ended with " + host.ExitCode);
                    }
                }
            }
        }

        // The test's own statements on the server's database, with their values as parameters.
        // The first column of the first row of a query on the test database, or null.
        internal static object Scalar(string sql, params (string, object)[] values)
        {
            var table = Sql(sql, values).Tables[0];
            return table.Rows.Count == 0 ? null : table.Rows[0][0];
        }

        internal static DataSet Sql(string sql, params (string Name, object Value)[] parameters)
        {
            return WasServer.Sql.Database.Fill(sql, CommandType.Text, parameters.ToDictionary(p => p.Name, p => p.Value));
        }

        private static void Load(string file)
        {
            Run("bash", "-c " + Quote("mariadb --protocol=tcp -h127.0.0.1 -P" +
                new MySqlConnector.MySqlConnectionStringBuilder(ConnectionString).Port + " -uroot was < " + Quote(file)));
        }

        private static void Stop()
        {
            if (host != null && !host.HasExited)
            {
                host.Kill();
            }
            var pid = folder == null ? null : Path.Combine(folder, "db", "pid");
            if (pid != null && File.Exists(pid))
            {
                try
                {
                    var db = Process.GetProcessById(int.Parse(File.ReadAllText(pid).Trim()));
                    db.Kill();
                    db.WaitForExit(10000);
                }
                catch (ArgumentException)
                {
                }
            }
            // The database's files go with it.
            if (folder != null && Directory.Exists(folder))
            {
                try
                {
                    Directory.Delete(folder, true);
                }
                catch (IOException)
                {
                }
            }
            host = null;
            folder = null;
        }

        private static void Run(string file, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardError = true
            }))
            {
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(file + " " + arguments + ": " + error);
                }
            }
        }

        private static string Quote(string text)
        {
            return "'" + text.Replace("'", "'\\''") + "'";
        }
    }
}
