/*
 * Opens the lock-screen form with Kiosk.Start and drives it through private fields and handlers.
 * The tests check what it shows, what it plays, how it signs users in and out, and what it
 * records. Effects on the host and the hub are checked by marking a log's length before an action
 * and reading only what was added after it. One test points the form's configuration at a local
 * socket that never answers by swapping a static ResourceManager, and restores it in finally.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using PCSTAT_TELBEFEN_v1;
using PCSTAT_TELBEFEN_v1.Models;
using WMPLib;
using Xunit;
using static PCSTAT.Tests.Kiosk;

namespace PCSTAT.Tests
{
    public class LockScreenTests
    {
        private const string PolicyKey = @"Software\Microsoft\Windows\CurrentVersion\Policies\System\";

        [Fact]
        public void The_lock_screen_covers_the_screen_with_the_pc_name_and_the_code_box_and_connects()
        {
            long host = Mark(HostLog);
            // Sets DisableTaskMgr to 0 before starting, so reading 1 afterwards can only come from
            // the lock screen.
            using (var policy = Registry.CurrentUser.CreateSubKey(PolicyKey)) policy.SetValue("DisableTaskMgr", 0);
            var form = Start();
            try
            {
                Assert.True(form.Visible);
                using (var policy = Registry.CurrentUser.OpenSubKey(PolicyKey)) Assert.Equal(1, policy.GetValue("DisableTaskMgr"));
                // The label must hold the machine name in upper case.
                Assert.Equal(Environment.MachineName.ToUpper(), Get<Label>(form, "lblpcname").Text);
                Assert.True(Get<TextBox>(form, "txtStdCode").Visible);
                Assert.Contains("taskbar hidden", Since(HostLog, host));
            }
            finally { Close(form); }
        }

        [Fact]
        public void The_lock_screen_plays_the_playlist_in_the_order_of_its_lines()
        {
            var form = Start();
            try
            {
                var player = Get<AxWMPLib.AxWindowsMediaPlayer>(form, "wmp1");
                // Kiosk.Start wrote a playlist with the three lines A, B and C. Each entry's
                // sourceURL is LAB3_VDO plus "/" plus the line, while its name is the bare line.
                Assert.Equal(3, player.currentPlaylist.count);
                Assert.Equal(PCSTAT_TELBEFEN_v1.Resources.reConfig.LAB3_VDO + "/A.mp4", player.currentPlaylist.get_Item(0).sourceURL);
                Assert.Equal("C.mp4", player.currentPlaylist.get_Item(2).name);
                Assert.Equal(WMPPlayState.wmppsPlaying, player.playState);
            }
            finally { Close(form); }
        }

        [Fact]
        public void A_known_code_signs_in_and_signing_out_locks_again()
        {
            long host = Mark(HostLog);
            var form = Start();
            try
            {
                // This code must be one the hub accepts; 9999999999 in another test is refused.
                TypeCode(form, "6400000001");
                Assert.True(Until(() => !form.Visible), "the lock screen stayed");
                Assert.Equal("6400000001", form.std_code);
                Assert.Equal(WMPPlayState.wmppsPaused, Get<AxWMPLib.AxWindowsMediaPlayer>(form, "wmp1").playState);
                string signedIn = Since(HostLog, host);
                Assert.Contains("taskbar shown", signedIn);
                Assert.Contains("closebat_local_5.5.bat is not run here", signedIn);

                host = Mark(HostLog);
                Call(form, "mnuExit_Click", null, EventArgs.Empty);
                // Sign-out finishes asynchronously. The test waits until the form is visible,
                // IsSignin is false and the host log has the ABS_AUTOHIDE line, and only then
                // checks the cleared code and the resumed playback.
                Assert.True(Until(() => form.Visible && !form.IsSignin && Since(HostLog, host).Contains("ABS_AUTOHIDE")));
                Assert.Equal("", form.std_code);
                Assert.Equal(WMPPlayState.wmppsPlaying, Get<AxWMPLib.AxWindowsMediaPlayer>(form, "wmp1").playState);
            }
            finally { Close(form); }
        }

        [Fact]
        public void An_unknown_code_is_refused_in_red_and_the_code_box_works_again()
        {
            var form = Start();
            try
            {
                TypeCode(form, "9999999999");
                var status = Get<Label>(form, "lblConnectstatus");
                Assert.True(Until(() => status.ForeColor == Color.Red));
                Assert.Contains("501", status.Text);
                Assert.True(form.Visible);
                Assert.True(Get<TextBox>(form, "txtStdCode").Enabled);
            }
            finally { Close(form); }
        }

        [Fact]
        public void Without_the_closing_batch_files_a_code_still_signs_in()
        {
            var form = Start();
            string empty = Path.Combine(Path.GetTempPath(), "pcstat-no-bat");
            Directory.CreateDirectory(empty);
            try
            {
                // Changed after Start, so the form connects normally. Sign-in then runs with an
                // empty folder as the current directory, where no batch files can be found.
                Environment.CurrentDirectory = empty;
                TypeCode(form, "6400000001");
                Assert.True(Until(() => !form.Visible), "the lock screen stayed");
            }
            finally { Close(form); }
        }

        /// <summary>reConfig with ServerURI pointed elsewhere.</summary>
        private class OtherServer : ResourceManager
        {
            private readonly string uri;
            /// <summary>
            /// Reads the application's own reConfig resources, except that ServerURI returns the
            /// given address.
            /// </summary>
            public OtherServer(string uri) : base("PCSTAT_TELBEFEN_v1.Resources.reConfig", typeof(frmPCSTATUBRU).Assembly) { this.uri = uri; }
            public override string GetString(string name, CultureInfo culture) => name == "ServerURI" ? uri : base.GetString(name, culture);
        }

        [Fact]
        public void When_the_hub_does_not_answer_in_20_seconds_the_code_box_works_again()
        {
            // Port 0 takes any free port. The listener accepts connections but never replies, so
            // the hub connection waits instead of being refused.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            // The generated reConfig class caches its ResourceManager in this static field.
            // Replacing it sends every lookup, ServerURI included, through OtherServer until
            // finally puts the old one back.
            var resources = typeof(PCSTAT_TELBEFEN_v1.Resources.reConfig).GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
            var before = resources.GetValue(null);
            resources.SetValue(null, new OtherServer("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port));
            var form = new frmPCSTATUBRU();
            try
            {
                form.Show();
                var box = Get<TextBox>(form, "txtStdCode");
                // The box must first become disabled while the form connects, then come back
                // within 30 seconds. That leaves room for the 20-second limit named in the test.
                Assert.True(Until(() => !box.Enabled, 5));
                Assert.True(Until(() => box.Enabled, 30), "the code box stayed disabled");
                Assert.Equal(Color.Red, Get<Label>(form, "lblConnectstatus").ForeColor);
            }
            finally
            {
                resources.SetValue(null, before);
                silent.Stop();
                Close(form);
            }
        }

        [Fact]
        public void An_admin_code_gets_the_admin_menu()
        {
            var form = Start();
            try
            {
                // Uses Available rather than Visible, because a ToolStripMenuItem reports Visible
                // as false while its menu is not shown.
                Assert.False(Get<ToolStripMenuItem>(form, "mnu_shutdown_other").Available);
                TypeCode(form, "0810000001");
                Assert.True(Until(() => !form.Visible));
                Assert.True(Get<ToolStripMenuItem>(form, "mnu_shutdown_other").Available);
                Assert.True(Get<ToolStripMenuItem>(form, "mnu_addstudent").Available);
                Assert.False(Get<ToolStripMenuItem>(form, "mnu_decode").Available);
                Assert.False(Get<ToolStripMenuItem>(form, "mnu_closethis").Available);
                Assert.False(Get<ToolStripMenuItem>(form, "mnu_closeprogram_all").Available);
            }
            finally { Close(form); }
        }

        [Fact]
        public void A_visitor_on_a_lab1_pc_signs_in_with_the_male_button()
        {
            // Start passes LAB1 through the WORKGROUP environment variable before the form is
            // built.
            var form = Start("LAB1");
            try
            {
                Assert.True(Get<Button>(form, "btnNoStdTelbefen").Visible);
                Call(form, "btnNoStdTelbefen_Click", null, EventArgs.Empty);
                Call(form, "btnMale_Click", null, EventArgs.Empty);
                Assert.True(Until(() => !form.Visible));
                // A visitor signs in under the form's tmp_male code, not a typed one.
                Assert.Equal(form.tmp_male, form.std_code);
            }
            finally { Close(form); }
        }

        [Fact]
        public void The_sign_in_record_carries_todays_date_and_the_time()
        {
            long hub = Mark(HubLog);
            var form = Start();
            try
            {
                TypeCode(form, "6400000001");
                string date = DateTime.Now.ToString("yyyy-MM-dd");
                Assert.True(Until(() => Since(HubLog, hub).Contains("6400000001 SET_STAT 400")));
                // The hub log line must read machine name, code, SET_STAT 400 to SERVER2017 start,
                // then today's date and a time of the form hh:mm:ss.
                Assert.Matches(Environment.MachineName + " 6400000001 SET_STAT 400 to SERVER2017 start " + date + @" \d\d:\d\d:\d\d", Since(HubLog, hub));
            }
            finally { Close(form); }
        }
    }
}
