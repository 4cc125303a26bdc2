/*
 * Opens frmMovie for a code over a small folder tree under D:\MOVIES\. The tests check the film
 * list, the poster lookup, the play records sent to the hub, and the minutes left for each code.
 * Open creates empty files only where they are missing, so reruns reuse them. Next to the films it
 * places a text file and a jpg that must not be listed as films. Minutes carry over between
 * openings through log.GetTimeOut's per-code daily file, so each test that needs a clean count
 * uses a fresh code.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PCSTAT_TELBEFEN_v1;
using PCSTAT_TELBEFEN_v1.Models;
using Xunit;
using static PCSTAT.Tests.Kiosk;

namespace PCSTAT.Tests
{
    public class MovieRoomTests
    {
        private const string Folder = @"D:\MOVIES\ZZ_Action\";

        private static frmMovie Open(string code)
        {
            Directory.CreateDirectory(Folder);
            Directory.CreateDirectory(@"D:\MOVIES\ZZ_Drama\");
            foreach (var file in new[] { Folder + "film1.mp4", Folder + "film2.mkv", Folder + "notes.txt", Folder + "film1.jpg", @"D:\MOVIES\ZZ_Drama\film3.wmv" })
                if (!File.Exists(file)) File.WriteAllText(file, "");
            // Set in the initializer so the values are in place before Show raises the form's Load
            // event.
            var form = new frmMovie { std_code = code, user_type = "นักศึกษา" };
            form.Show();
            return form;
        }

        // Mono joins "D:\MOVIES\" and a folder name with a "/", so a folder node reads "/ZZ_Action" here.
        private static TreeNode MovieFolder(frmMovie form, string folder) =>
            Get<TreeView>(form, "treeView1").Nodes.Cast<TreeNode>().Single(n => n.Text.TrimStart('/') == folder);

        /// <summary>
        /// Single throws unless exactly one node matches, so a missing or duplicated folder or film
        /// fails the test.
        /// </summary>
        private static TreeNode Film(frmMovie form, string folder, string film) =>
            MovieFolder(form, folder).Nodes.Cast<TreeNode>().Single(n => n.Text == film);

        /// <summary>
        /// Calls the key handler directly, with the tree as sender, rather than sending a real key
        /// press.
        /// </summary>
        private static void Escape(frmMovie form) =>
            Call(form, "treeView1_KeyDown", Get<TreeView>(form, "treeView1"), new KeyEventArgs(Keys.Escape));

        [Fact]
        public void The_list_shows_each_folder_with_its_films_and_hovering_shows_the_poster()
        {
            var form = Open(NewCode("64"));
            try
            {
                var action = MovieFolder(form, "ZZ_Action");
                // Node order is not fixed, so the names are sorted before comparing. Only the .mp4
                // and .mkv files may appear.
                Assert.Equal(new[] { "film1.mp4", "film2.mkv" }, action.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
                Assert.Equal("film3.wmv", Film(form, "ZZ_Drama", "film3.wmv").Text);
                Call(form, "treeView1_NodeMouseHover", null, new TreeNodeMouseHoverEventArgs(Film(form, "ZZ_Action", "film1.mp4")));
                string poster = Get<PictureBox>(form, "pictureBox1").ImageLocation;
                // The poster is the film's path with a .jpg extension, joined with a backslash.
                Assert.EndsWith("ZZ_Action\\film1.jpg", poster);
                Assert.True(File.Exists(poster));
            }
            finally { Close(form); }
        }

        [Fact]
        public void Playing_a_film_sends_started_and_then_ended_to_the_hub()
        {
            string code = NewCode("64");
            long hub = Mark(HubLog), host = Mark(HostLog);
            var form = Open(code);
            try
            {
                Assert.True(Until(() => Get<Label>(form, "lblConnect").Text == "Connected"));
                var tree = Get<TreeView>(form, "treeView1");
                tree.SelectedNode = Film(form, "ZZ_Action", "film1.mp4");
                // The handler gets null event args, so it has to take the film from SelectedNode.
                Call(form, "treeView1_NodeMouseDoubleClick", tree, null);
                // {0} is filled in with STARTED and then ENDED. In the pattern, "/?" allows the
                // "/" that Mono adds, and "\\\\" matches one backslash.
                string record = Environment.MachineName + " " + code + " {0} 200 /?ZZ_Action\\\\film1.mp4";
                Assert.True(Until(() => Regex.IsMatch(Since(HubLog, hub), string.Format(record, "STARTED"))), "no STARTED record");
                // "/+" accepts one or more slashes between MOVIES and the folder.
                Assert.Matches("play /MOVIES/+ZZ_Action/film1.mp4 with vlc", Since(HostLog, host));
                Assert.True(Until(() => Regex.IsMatch(Since(HubLog, hub), string.Format(record, "ENDED"))), "no ENDED record");
            }
            finally { Close(form); }
        }

        [Fact]
        public void Escape_while_disconnected_starts_a_reconnect_and_the_window_stays()
        {
            var form = Open(NewCode("64"));
            try
            {
                // Setting the label text is all it takes for Escape to see the form as
                // disconnected. The wait result is ignored; the form must still exist after three
                // seconds.
                Get<Label>(form, "lblConnect").Text = "Disconnected";
                Escape(form);
                Until(() => form.IsDisposed, 3);
                Assert.False(form.IsDisposed);
                Assert.True(form.Visible);
            }
            finally { Close(form); }
        }

        [Fact]
        public void Escape_closes_the_window_and_the_next_opening_continues_from_the_minutes_left()
        {
            string code = NewCode("64");
            var form = Open(code);
            try
            {
                Assert.True(Until(() => Get<Label>(form, "lblConnect").Text == "Connected"));
                // Sets the private minutes-left field. After Escape disposes the form, the value
                // must be stored for the code and shown again in lbltimeout on the next Open.
                form.GetType().GetField("Timeout", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, 77);
                Escape(form);
                Assert.True(Until(() => form.IsDisposed, 5));
                Assert.Equal(77, PCSTAT_TELBEFEN_v1.Method.log.GetTimeOut(new ErrMsg(), code));
                form = Open(code);
                Assert.Equal("เวลาคงเหลือ: 77 นาที", Get<Label>(form, "lbltimeout").Text);
            }
            finally { Close(form); }
        }

        /// <summary>
        /// A fresh 64 code with one minute left closes after a single tick and stores 0. The fixed
        /// code 0000001 keeps its window open, and its Timeout field reads 120 after the tick.
        /// </summary>
        [Theory]
        [InlineData("64", true, 0)]
        [InlineData("0000001", false, 120)]
        public void At_zero_minutes_the_window_closes_except_for_staff(string prefix, bool closes, int minutes)
        {
            // The staff code is used as it is, without the time suffix.
            string code = prefix == "64" ? NewCode(prefix) : prefix;
            var form = Open(code);
            try
            {
                form.GetType().GetField("Timeout", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, 1);
                Call(form, "t_timeout_Tick", null, EventArgs.Empty);
                Until(() => form.IsDisposed, 3);
                Assert.Equal(closes, form.IsDisposed);
                Assert.Equal(minutes, closes ? PCSTAT_TELBEFEN_v1.Method.log.GetTimeOut(new ErrMsg(), code) : Get<int>(form, "Timeout"));
            }
            finally { Close(form); }
        }
    }
}
