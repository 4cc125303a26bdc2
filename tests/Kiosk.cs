using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PCSTAT_TELBEFEN_v1.Method;
using PCSTAT_TELBEFEN_v1.Models;
using Microsoft.AspNet.SignalR.Client;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCSTAT.Tests
{
    /// <summary>
    /// What the tests share: the forms' private parts, a message pump, and the lines that the
    /// host stand-ins ($PCSTAT_HOST_LOG) and the hub stand-in ($PCSTAT_HUB_LOG) write.
    /// </summary>
    internal static class Kiosk
    {
        public static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        /// <summary>Pumps the forms' messages until the condition holds or the time is up.</summary>
        public static bool Until(Func<bool> condition, int seconds = 20)
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(20);
            }
            return condition();
        }

        public static string HostLog => Environment.GetEnvironmentVariable("PCSTAT_HOST_LOG");
        public static string HubLog => Environment.GetEnvironmentVariable("PCSTAT_HUB_LOG");

        public static long Mark(string log) => File.Exists(log) ? new FileInfo(log).Length : 0;

        /// <summary>What a log got since the mark.</summary>
        public static string Since(string log, long mark)
        {
            if (!File.Exists(log)) return "";
            using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(mark, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        public static bool Connected(PCSTAT_TELBEFEN_v1.frmPCSTATUBRU form) =>
            Get<HubCon>(form, "conn").Connection?.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected;

        /// <summary>A lock screen as Program.Main starts it, connected to the hub stand-in.</summary>
        public static PCSTAT_TELBEFEN_v1.frmPCSTATUBRU Start(string workgroup = "WORKGROUP")
        {
            Environment.SetEnvironmentVariable("WORKGROUP", workgroup);
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Kiosk).Assembly.Location);
            File.WriteAllText(Path.Combine(Application.StartupPath, "playlist_net.ini"), "A.mp4\r\nB.mp4\r\nC.mp4");
            var form = new PCSTAT_TELBEFEN_v1.frmPCSTATUBRU();
            form.Show();
            Assert.True(Until(() => Connected(form) && Get<TextBox>(form, "txtStdCode").Enabled), "the kiosk did not connect to the hub stand-in");
            return form;
        }

        /// <summary>Types a code into the lock screen and presses Enter.</summary>
        public static void TypeCode(PCSTAT_TELBEFEN_v1.frmPCSTATUBRU form, string code)
        {
            var box = Get<TextBox>(form, "txtStdCode");
            box.Text = code;
            Call(form, "txtStdCode_KeyPress", box, new KeyPressEventArgs('\r'));
        }

        /// <summary>A code that no earlier run has used today.</summary>
        public static string NewCode(string prefix) => prefix + DateTime.Now.ToString("HHmmssfff");

        public static void Close(Form form)
        {
            if (form.IsDisposed) return;
            var flag = form.GetType().GetField("_altF4Pressed", BindingFlags.NonPublic | BindingFlags.Instance);
            flag?.SetValue(form, true);
            var conn = form.GetType().GetField("conn", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as HubCon;
            conn?.Connection?.Stop();
            form.Close();
            form.Dispose();
            Application.DoEvents();
        }

        /// <summary>Sends a message to the hub stand-in as another PC's kiosk does.</summary>
        public static void SendAsOtherPc(computers plain)
        {
            using (var connection = new HubConnection("http://127.0.0.1"))
            {
                var proxy = connection.CreateHubProxy("pcstathub");
                connection.Start().Wait();
                proxy.Invoke("Send", Encoded(plain)).Wait();
            }
        }

        /// <summary>A message as another PC's kiosk sends it: every field encrypted.</summary>
        public static computers Encoded(computers plain)
        {
            var encoded = new computers();
            new func().Encode(new RSAKeys(), plain, encoded, new ErrMsg(), "tests", null, EventArgs.Empty);
            return encoded;
        }
    }
}
