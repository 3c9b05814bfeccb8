// Part of the WAS server stand-in (stubs/WasServer): a small stand-in of the company's FTP server,
// where 014's scanned documents keep the customers' files (not an FTP server: one flat folder, any
// login, passive transfers only). It answers the commands .NET's FtpWebRequest sends for the
// client's Session (PWD, NLST, RETR, STOR, DELE and what goes before them) and keeps the files in
// the table ScannedFiles (Database/21_customers.sql). It listens on this machine at the port of the
// setting Customer.FtpPort (WasServer.exe.config; the client's settings of the same names point at it).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public static class FtpFiles
    {
        public static void Start(string port)
        {
            if (string.IsNullOrEmpty(port))
                return;
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(port));
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    // A session that fails (a dropped connection) ends alone, not the host.
                    new Thread(() => { try { Serve(client); } catch (Exception) { } }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                void Reply(string line) { var bytes = Encoding.ASCII.GetBytes(line + "\r\n"); stream.Write(bytes, 0, bytes.Length); }
                TcpListener data = null;
                Reply("220 Scanned files");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var space = line.IndexOf(' ');
                    var command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                    var name = space < 0 ? "" : Path.GetFileName(line.Substring(space + 1).Trim());
                    switch (command)
                    {
                        case "USER": Reply("331 Password"); break;
                        case "PASS": Reply("230 Logged on"); break;
                        case "PWD": Reply("257 \"/\""); break;
                        case "CWD": Reply("250 Done"); break;
                        case "QUIT": Reply("221 Bye"); return;
                        case "PASV":
                            data = new TcpListener(IPAddress.Loopback, 0);
                            data.Start();
                            var p = ((IPEndPoint)data.LocalEndpoint).Port;
                            Reply(string.Format("227 Passive (127,0,0,1,{0},{1})", p / 256, p % 256));
                            break;
                        case "DELE":
                            Reply(Database.Execute("DELETE FROM ScannedFiles WHERE Name = @name", CommandType.Text, Values(name)) > 0 ? "250 Deleted" : "550 No such file");
                            break;
                        case "NLST":
                        case "RETR":
                        case "STOR":
                            var rows = Database.Fill(command == "NLST" ? "SELECT Name, Data FROM ScannedFiles ORDER BY Name" : "SELECT Name, Data FROM ScannedFiles WHERE Name = @name",
                                CommandType.Text, Values(name)).Tables[0].Rows.Cast<DataRow>().ToList();
                            if (command == "RETR" && rows.Count == 0 || data == null) { Reply("550 No such file"); break; }
                            Reply("150 Opening data connection");
                            using (var transfer = data.AcceptTcpClient())
                            using (var bytes = transfer.GetStream())
                            {
                                if (command == "STOR")
                                {
                                    var file = new MemoryStream();
                                    bytes.CopyTo(file);
                                    Database.Execute("REPLACE INTO ScannedFiles (Name, Data) VALUES (@name, @data)", CommandType.Text,
                                        new Dictionary<string, object> { { "name", name }, { "data", file.ToArray() } });
                                }
                                else
                                {
                                    var content = command == "NLST" ? Encoding.ASCII.GetBytes(string.Concat(rows.Select(r => r["Name"] + "\r\n"))) : (byte[])rows[0]["Data"];
                                    bytes.Write(content, 0, content.Length);
                                }
                            }
                            data.Stop();
                            data = null;
                            Reply("226 Transfer complete");
                            break;
                        default: Reply("200 OK"); break;
                    }
                }
            }
        }

        static Dictionary<string, object> Values(string name) => new Dictionary<string, object> { { "name", name } };
    }
}
