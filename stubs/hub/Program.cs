// Stand-in for the PCSTAT hub server: the ASP.NET SignalR 2 hubs pcstathub, moviehub and
// studenthub, spoken over long polling on HttpListener (negotiate, connect, start, send, poll,
// abort, ping), and the plain files that GETUPDATE downloads from one folder. It reads and writes
// the messages with the project's own Security and models, and prints one line per record.
//   mono Hub.StandIn.exe [--prefix http://127.0.0.1:80/] [--files DIR]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PCSTAT_TELBEFEN_v1.Method;
using PCSTAT_TELBEFEN_v1.Models;

namespace Hub.StandIn
{
    internal class Connection
    {
        public string Id;
        public HashSet<string> Hubs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public ConcurrentQueue<JObject> Messages = new ConcurrentQueue<JObject>();
        public SemaphoreSlim Signal = new SemaphoreSlim(0);
        public long Cursor;
        public DateTime LastSeen = DateTime.Now;
    }

    internal static class Program
    {
        private static readonly ConcurrentDictionary<string, Connection> connections = new ConcurrentDictionary<string, Connection>();
        private static readonly string[] adminCommands = { "SHUTDOWN", "RESTART", "LOGOFF", "LOCKSCREEN", "SIGNOUTALL", "CLOSEALL", "SIGNINALL" };
        private static readonly Security security = new Security();
        private static readonly RSAKeys keys = new RSAKeys();
        private static readonly object studentLock = new object();
        private static string filesDir;
        private static string studentsFile;

        private static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:80/";
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            filesDir = Path.Combine(exeDir, "www");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--prefix") prefix = args[i + 1];
                if (args[i] == "--files") filesDir = Path.GetFullPath(args[i + 1]);
            }
            studentsFile = Path.Combine(exeDir, "students.tsv");
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Print("hub stand-in listening on " + prefix + ", files from " + filesDir);
            while (true)
            {
                var context = listener.GetContext();
                Task.Run(() => Handle(context));
            }
        }

        private static void Print(string line)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line);
            Console.Out.Flush();
        }

        private static void Handle(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (path.StartsWith("/signalr/", StringComparison.OrdinalIgnoreCase))
                    SignalR(context, path.Substring("/signalr/".Length).ToLowerInvariant());
                else
                    ServeFile(context, path);
            }
            catch (Exception ex)
            {
                Print("error " + ex.Message);
                try { Reply(context, 500, "text/plain", ex.Message); } catch { }
            }
        }

        private static void Reply(HttpListenerContext context, int status, string type, string text)
        {
            Reply(context, status, type, Encoding.UTF8.GetBytes(text));
        }

        private static void Reply(HttpListenerContext context, int status, string type, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The update page tells the version of the kiosk build in the files folder; every other
        /// path is a file of that folder.
        /// </summary>
        private static void ServeFile(HttpListenerContext context, string path)
        {
            string name = Uri.UnescapeDataString(path.TrimStart('/'));
            string kiosk = Path.Combine(filesDir, "pcstat_libubru.exe");
            if (name.Equals("PCSTAT_UPDATE.html", StringComparison.OrdinalIgnoreCase) && File.Exists(kiosk))
            {
                string version = FileVersionInfo.GetVersionInfo(kiosk).FileVersion;
                Reply(context, 200, "text/html", "<html><body><h1>PCSTAT.TELBEFEN</h1><p>PATCH Update v" + version + "</p></body></html>");
                return;
            }
            string file = Path.Combine(filesDir, name);
            if (name != "" && !name.Contains("..") && File.Exists(file))
                Reply(context, 200, "application/octet-stream", File.ReadAllBytes(file));
            else
                Reply(context, 404, "text/plain", "Not found");
        }

        private static void SignalR(HttpListenerContext context, string action)
        {
            var query = context.Request.QueryString;
            var form = new System.Collections.Specialized.NameValueCollection();
            if (context.Request.HttpMethod == "POST")
            {
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            }
            Connection conn = null;
            string token = query["connectionToken"];
            if (token != null) connections.TryGetValue(token, out conn);
            if (conn != null) conn.LastSeen = DateTime.Now;

            switch (action)
            {
                case "negotiate":
                    // The connection token and the connection id are the same GUID here. ASP.NET
                    // SignalR instead issues a protected token that differs from the id.
                    // TryWebSockets is always false, and any hub name in connectionData is
                    // accepted where SignalR rejects a hub it cannot resolve.
                    string id = Guid.NewGuid().ToString();
                    var hubs = JArray.Parse(query["connectionData"] ?? "[]");
                    var created = new Connection { Id = id };
                    foreach (var hub in hubs) created.Hubs.Add((string)hub["Name"] ?? (string)hub["name"]);
                    connections[id] = created;
                    // Connections are dropped only here, when a new negotiate arrives and a
                    // connection has not been seen for a minute. A SignalR server drops a
                    // connection after the DisconnectTimeout that this negotiate answer announces.
                    Sweep();
                    Reply(context, 200, "application/json", JsonConvert.SerializeObject(new
                    {
                        Url = "/signalr",
                        ConnectionToken = id,
                        ConnectionId = id,
                        KeepAliveTimeout = (double?)null,
                        DisconnectTimeout = 30.0,
                        ConnectionTimeout = 110.0,
                        TryWebSockets = false,
                        ProtocolVersion = query["clientProtocol"],
                        TransportConnectTimeout = 5.0,
                        LongPollDelay = 0.0
                    }));
                    return;
                case "connect":
                case "reconnect":
                    // Only long polling is accepted here and any other transport gets a 400.
                    // ASP.NET SignalR also serves server-sent events, forever frame and WebSockets
                    // on this connect request.
                    if (query["transport"] != "longPolling" || conn == null)
                    {
                        Reply(context, 400, "text/plain", "Only long polling is served here");
                        return;
                    }
                    Reply(context, 200, "application/json", "{\"C\":\"" + conn.Cursor + "\",\"S\":1,\"M\":[]}");
                    return;
                case "start":
                    Reply(context, 200, "application/json", "{\"Response\":\"started\"}");
                    return;
                case "ping":
                    Reply(context, 200, "application/json", "{\"Response\":\"pong\"}");
                    return;
                case "abort":
                    if (token != null) connections.TryRemove(token, out _);
                    Reply(context, 200, "application/json", "");
                    return;
                case "poll":
                    if (conn == null)
                    {
                        Reply(context, 400, "text/plain", "Unknown connection");
                        return;
                    }
                    Poll(context, conn);
                    return;
                case "send":
                    if (conn == null)
                    {
                        Reply(context, 400, "text/plain", "Unknown connection");
                        return;
                    }
                    var call = JObject.Parse(form["data"]);
                    Invoke(conn, (string)call["H"], (string)call["M"], (JArray)call["A"]);
                    // The answer carries only the call id, even when Invoke found no such hub
                    // method. SignalR would add the error in E and any return value in R.
                    Reply(context, 200, "application/json", "{\"I\":\"" + (string)call["I"] + "\"}");
                    return;
            }
            Reply(context, 404, "text/plain", "Not found");
        }

        private static void Poll(HttpListenerContext context, Connection conn)
        {
            // A poll is held for at most 10 seconds. SignalR holds a long poll for up to the
            // ConnectionTimeout of 110 seconds that negotiate sends.
            conn.Signal.Wait(TimeSpan.FromSeconds(10));
            var messages = new JArray();
            while (conn.Messages.TryDequeue(out JObject message)) messages.Add(message);
            conn.Cursor += messages.Count;
            var answer = new JObject { ["C"] = conn.Cursor.ToString(), ["M"] = messages };
            Reply(context, 200, "application/json", answer.ToString(Formatting.None));
        }

        /// <summary>Forgets connections that have not polled for a minute.</summary>
        private static void Sweep()
        {
            foreach (var pair in connections.Where(c => DateTime.Now - c.Value.LastSeen > TimeSpan.FromMinutes(1)).ToList())
                connections.TryRemove(pair.Key, out _);
        }

        private static void SendTo(Connection conn, string hub, string method, object arg)
        {
            conn.Messages.Enqueue(new JObject { ["H"] = hub, ["M"] = method, ["A"] = new JArray(JToken.FromObject(arg)) });
            conn.Signal.Release();
        }

        private static void Broadcast(string hub, string method, object arg)
        {
            foreach (var conn in connections.Values.Where(c => c.Hubs.Contains(hub)))
                SendTo(conn, hub, method, arg);
        }

        /// <summary>Decrypts (or encrypts) every string field but connection_id, as the kiosk does.</summary>
        private static T Crypt<T>(T source, bool encrypt) where T : new()
        {
            var result = new T();
            foreach (var property in typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string)))
            {
                var value = (string)property.GetValue(source);
                if (property.Name != "connection_id")
                    value = encrypt ? security.Encrypt_RSA(value, keys) : security.Decrypt_RSA(value, keys);
                property.SetValue(result, value);
            }
            return result;
        }

        private static void Invoke(Connection caller, string hub, string method, JArray args)
        {
            hub = hub.ToLowerInvariant();
            method = method.ToLowerInvariant();
            if (hub == "pcstathub" && method == "send")
                Send(args[0].ToObject<computers>());
            else if (hub == "moviehub" && method == "movielog")
                MovieLog(caller, args[0].ToObject<MovieLog>());
            else if (hub == "studenthub" && method == "addstudent")
                AddStudent(caller, args[0].ToObject<Student>());
            else
                Print("unknown call " + hub + "." + method);
        }

        private static void Send(computers encoded)
        {
            var com = Crypt(encoded, false);
            Print(com.pc_name_sender + " " + com.std_code + " " + com.msg_command + " " + com.status + " to " + com.pc_name_receiver + " start " + com.use_start_date + " " + com.use_start_time);
            if (adminCommands.Contains(com.msg_command))
            {
                Broadcast("pcstathub", "broadcastmessage", encoded);
                return;
            }
            var reply = JObject.FromObject(com).ToObject<computers>();
            reply.pc_name_receiver = com.pc_name_sender;
            if (com.status == "400" || com.status == "800")
            {
                string code = (com.std_code ?? "").Trim();
                Student student = FindStudent(code);
                if (code == "")
                {
                    reply.status = "501";
                    reply.message = "กรุณากรอกรหัสนักศึกษาค่ะ";
                }
                else if (student != null)
                {
                    reply.status = "200";
                    reply.message = "ยินดีต้อนรับค่ะ คุณ" + student.std_name;
                    reply.user_type = student.user_type;
                    reply.std_code = student.std_code;
                }
                else if (com.message == "TRAINNING_ROOM")
                {
                    reply.status = "200";
                    reply.message = "ยินดีต้อนรับบุคคลภายนอกค่ะ";
                }
                else
                {
                    reply.status = "501";
                    reply.message = "ไม่พบรหัสนี้ในระบบ กรุณาติดต่อเจ้าหน้าที่ค่ะ";
                }
            }
            else if (com.status == "900")
            {
                reply.status = "900";
                reply.message = "ออกจากระบบสำเร็จ";
            }
            else
            {
                return;
            }
            Print("  answered " + reply.pc_name_sender + " " + reply.std_code + " " + reply.status + " " + reply.message);
            Broadcast("pcstathub", "broadcastmessage", Crypt(reply, true));
        }

        private static void MovieLog(Connection caller, MovieLog encoded)
        {
            var log = Crypt(encoded, false);
            Print(log.pc_name_sender + " " + log.std_code + " " + log.msg_command + " " + log.status + " " + log.movies_type + "\\" + log.movies_name);
            log.status = "200";
            log.message = "บันทึกการชมภาพยนตร์สำเร็จ";
            SendTo(caller, "moviehub", "return_movielog", Crypt(log, true));
        }

        private static readonly string[] studentFields = { "user_type", "std_code", "std_idcard", "std_name", "gender", "fac_name", "branch_name", "std_type" };

        private static Student FindStudent(string code)
        {
            lock (studentLock)
            {
                foreach (var line in File.ReadAllLines(studentsFile, Encoding.UTF8).Skip(1))
                {
                    var cells = line.Split('\t');
                    if (cells.Length < studentFields.Length || cells[1] != code) continue;
                    var student = new Student();
                    for (int i = 0; i < studentFields.Length; i++)
                        typeof(Student).GetProperty(studentFields[i]).SetValue(student, cells[i]);
                    return student;
                }
            }
            return null;
        }

        private static void AddStudent(Connection caller, Student encoded)
        {
            var student = Crypt(encoded, false);
            if (string.IsNullOrWhiteSpace(student.std_code))
            {
                student.status = "501";
                student.message = "กรุณากรอกรหัสก่อนบันทึกค่ะ";
            }
            else
            {
                var cells = studentFields.Select(f => ((string)typeof(Student).GetProperty(f).GetValue(student) ?? "").Replace('\t', ' '));
                lock (studentLock)
                    File.AppendAllText(studentsFile, string.Join("\t", cells) + "\n", Encoding.UTF8);
                student.status = "200";
                student.message = "บันทึกรหัส " + student.std_code + " สำเร็จค่ะ";
            }
            Print("student " + student.std_code + " " + student.user_type + " " + student.status);
            SendTo(caller, "studenthub", "return_addstudent", Crypt(student, true));
        }
    }
}
