/*
 * Runs the GETUPDATE.exe updater under Mono in a client folder, then checks which kiosk build ends
 * up there and that a kiosk process is running afterwards. The constructor copies the test run's
 * own builds into both the client and web folders, so each test starts with nothing newer on
 * offer. A test makes an update available by putting a V2 build on the web folder or on a LAN
 * share. Dispose kills kiosks, deletes the LAN folders and restores the web kiosk and the client
 * updater, so the next test starts from the same state.
 */
using System;
using System.Diagnostics;
using System.IO;
using PCSTAT_TELBEFEN_v1;
using Xunit;
using static PCSTAT.Tests.Kiosk;

namespace PCSTAT.Tests
{
    /// <summary>
    /// GETUPDATE started in C:\PCSTAT (/PCSTAT here) against the hub stand-in's files, with the
    /// newer build of the test run in $PCSTAT_V2.
    /// </summary>
    public class GetUpdateTests : IDisposable
    {
        private const string Client = "/PCSTAT/";
        private const string Lan = "/PCSTAT_UPDATE/";
        private const string Lan2 = "/PCSTAT_UPDATE_2/";
        /// <summary>
        /// The FileVersion of the V2 kiosk build. Tests expect either this value or current, the
        /// version of the build under test.
        /// </summary>
        private const string Newer = "5.8.7651.12345";
        private static readonly string Build = Path.GetDirectoryName(typeof(GetUpdateTests).Assembly.Location) + "/";
        /// <summary>
        /// If a variable is unset, null plus "/" gives just "/", so the copies would target the
        /// root folder.
        /// </summary>
        private static readonly string V2 = Environment.GetEnvironmentVariable("PCSTAT_V2") + "/";
        private static readonly string Www = Environment.GetEnvironmentVariable("PCSTAT_WWW") + "/";
        private readonly string current = FileVersionInfo.GetVersionInfo(Build + "pcstat_libubru.exe").FileVersion;

        public GetUpdateTests()
        {
            // Kills leftover kiosks first so KioskRunning later counts only processes started
            // during this test.
            KillKiosks();
            File.Copy(Build + "pcstat_libubru.exe", Client + "pcstat_libubru.exe", true);
            File.Copy(Build + "GETUPDATE.exe", Client + "GETUPDATE.exe", true);
            File.Copy(Build + "pcstat_libubru.exe", Www + "pcstat_libubru.exe", true);
            File.Copy(Build + "GETUPDATE.exe", Www + "GETUPDATE.exe", true);
        }

        public void Dispose()
        {
            KillKiosks();
            if (Directory.Exists(Lan)) Directory.Delete(Lan, true);
            if (Directory.Exists(Lan2)) Directory.Delete(Lan2, true);
            File.Copy(Build + "pcstat_libubru.exe", Www + "pcstat_libubru.exe", true);
            File.Copy(Build + "GETUPDATE.exe", Client + "GETUPDATE.exe", true);
        }

        private static void KillKiosks()
        {
            // Waits up to five seconds for each killed process to exit before going on.
            foreach (var kiosk in Process.GetProcessesByName("pcstat_libubru")) { kiosk.Kill(); kiosk.WaitForExit(5000); }
        }

        private static string Version(string file) => FileVersionInfo.GetVersionInfo(file).FileVersion;

        private static void RunUpdater()
        {
            // The client folder is the working directory, so GETUPDATE works against the client's
            // files. The 90-second limit makes a hung updater fail the test instead of stalling
            // the run.
            var updater = Process.Start(new ProcessStartInfo("mono", "GETUPDATE.exe") { WorkingDirectory = Client, UseShellExecute = false });
            Assert.True(updater.WaitForExit(90000), "GETUPDATE did not end");
        }

        /// <summary>
        /// Polls for up to 20 seconds, pumping messages between checks.
        /// </summary>
        private static bool KioskRunning() => Until(() => Process.GetProcessesByName("pcstat_libubru").Length > 0, 20);

        [Fact]
        public void A_first_run_downloads_the_playlist_and_unpacks_it_beside_the_kiosk()
        {
            File.Delete(Client + "playlist_net.zip");
            File.Delete(Client + "playlist_net.ini");
            RunUpdater();
            // Only the start of the file is checked, including its CRLF line end, which shows that
            // the playlist was downloaded and unpacked.
            Assert.StartsWith("LAB3_WELCOME.mp4\r\n", File.ReadAllText(Client + "playlist_net.ini"));
            Assert.True(KioskRunning());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void A_newer_build_on_the_update_page_replaces_the_running_kiosk(bool newer)
        {
            if (newer) File.Copy(V2 + "pcstat_libubru.exe", Www + "pcstat_libubru.exe", true);
            // Started by the README's start command from a user's shell, which has no preload
            // library yet; through sh, since Mono knows the processes that it starts itself under
            // another name than the one GETUPDATE looks for.
            Process.Start(new ProcessStartInfo("sh", "-c \"LD_PRELOAD= bash " + Www + "../../start.sh kiosk &\"") { UseShellExecute = false });
            Assert.True(KioskRunning(), "the old kiosk did not start");
            var old = Process.GetProcessesByName("pcstat_libubru")[0];
            RunUpdater();
            // One second is enough only because RunUpdater has already waited for GETUPDATE to
            // end. The old process must be gone by then.
            Assert.True(old.WaitForExit(1000), "the old kiosk still runs");
            // When newer is false, the web copy is the build under test, so the client must keep
            // the current version.
            Assert.Equal(newer ? Newer : current, Version(Client + "pcstat_libubru.exe"));
            Assert.True(KioskRunning());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void When_the_web_update_fails_the_LAN_copy_is_taken(bool lanCopy)
        {
            // Deleting the web kiosk makes the web update fail. With lanCopy false nothing newer
            // exists anywhere, so the current build must stay and still be started.
            File.Delete(Www + "pcstat_libubru.exe");
            if (lanCopy)
            {
                Directory.CreateDirectory(Lan);
                File.Copy(V2 + "pcstat_libubru.exe", Lan + "pcstat_libubru.exe", true);
            }
            RunUpdater();
            Assert.Equal(lanCopy ? Newer : current, Version(Client + "pcstat_libubru.exe"));
            Assert.True(KioskRunning());
        }

        [Fact]
        public void A_broken_build_on_the_first_LAN_share_falls_back_to_the_second()
        {
            File.Delete(Www + "pcstat_libubru.exe");
            Directory.CreateDirectory(Lan);
            // A text file in place of the executable is a build that cannot be used. The client
            // must still end at Newer, which exists only on the second share.
            File.WriteAllText(Lan + "pcstat_libubru.exe", "half copied");
            Directory.CreateDirectory(Lan2);
            File.Copy(V2 + "pcstat_libubru.exe", Lan2 + "pcstat_libubru.exe", true);
            RunUpdater();
            Assert.Equal(Newer, Version(Client + "pcstat_libubru.exe"));
            Assert.True(KioskRunning());
        }

        [Fact]
        public void The_kiosk_downloads_GETUPDATE_when_its_version_differs_from_its_own()
        {
            // The client updater becomes the V2 build. Constructing and disposing the kiosk form
            // alone must bring back the web folder's updater, which holds the current version.
            File.Copy(V2 + "GETUPDATE.exe", Client + "GETUPDATE.exe", true);
            new frmPCSTATUBRU().Dispose();
            Assert.Equal(current, Version(Client + "GETUPDATE.exe"));
        }
    }
}
