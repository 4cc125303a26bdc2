/*
 * Keeps a local client executable up to date and starts it again, from a console window whose
 * close button is disabled while it runs. It first fetches and unpacks a playlist archive into the
 * client folder if that archive is not already there. It then tries a web update: it reads a
 * version from an update page and, when it differs from the local file version, stops the client
 * and downloads a new one. If the web step returns false, it tries up to ten LAN folders in order,
 * copying the first one that works over the client. The client is then started from Main, from
 * GetUpdate or from the LAN fallback's finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace GETUPDATE
{
    internal class Program
    {
        /// <summary>
        /// Tells DeleteMenu that its position argument is a command identifier, not a zero-based
        /// menu position.
        /// </summary>
        private const int MF_BYCOMMAND = 0;
        /// <summary>
        /// Command identifier of the window's Close item, 0xF060 in hexadecimal.
        /// </summary>
        public const int SC_CLOSE = 61536;

        [DllImport("user32.dll")]
        public static extern int DeleteMenu(IntPtr hMenu, int nPosition, int wFlags);

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("kernel32.dll", ExactSpelling = true)]
        private static extern IntPtr GetConsoleWindow();

        private static void Main(string[] args)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            var version = FileVersionInfo.GetVersionInfo(executingAssembly.Location);
            var currentVersion = version.FileVersion;
            Console.Title = "PCSTAT_TELBEFEN updating (Developed by Mr.John Doe) Version " + currentVersion;
            // Removes Close from the console's system menu, which also disables the window's close
            // button, so the update is harder to interrupt halfway.
            DeleteMenu(GetSystemMenu(GetConsoleWindow(), false), SC_CLOSE, MF_BYCOMMAND);
            var exeName = "pcstat_libubru.exe";
            var clientExePath = Resource.ClientPath + "\\" + exeName;
            // Its result is not used, and any failure inside it is caught, so the update steps run
            // either way.
            DownloadVideoPlaylist();
            // GetUpdateFromURL returns true when the local version already matches or the download
            // succeeded. It returns false when the client file is missing or any step throws, and
            // only then is the LAN fallback tried.
            if (!GetUpdateFromURL())
                GetUpdateFromLan();
            else
            {
                Console.WriteLine("Kill Process pcstat_libubru");
                // Stops any running client before starting it again. The 5-second pause below
                // gives those processes time to exit before the new start.
                foreach (var process in Process.GetProcessesByName("pcstat_libubru")) process.Kill();
                Console.WriteLine("Starting program please wait a moment ... ");
                Thread.Sleep(5000);
                Process.Start(clientExePath);
            }
        }

        private static bool DownloadVideoPlaylist()
        {
            var downloaded = false;
            var zipName = "playlist_net.zip";
            var zipPath = Resource.ClientPath + "\\" + zipName;
            var extractPath = Resource.ClientPath + "\\";
            // An existing archive means the playlist was already fetched, so nothing is downloaded
            // or extracted again.
            if (!File.Exists(zipPath))
                try
                {
                    var webClient = new WebClient();
                    var remoteUri = Resource.RemoteUri;
                    var address = new Uri(remoteUri + zipName);
                    webClient.DownloadFile(address, zipPath);
                    ZipFile.ExtractToDirectory(zipPath, extractPath);
                    Console.WriteLine("Downloading playlist are success");
                    downloaded = true;
                }
                catch
                {
                    // Removes a partly downloaded or unusable archive, so the File.Exists check
                    // above does not skip the download on the next run.
                    File.Delete(zipPath);
                }

            return downloaded;
        }

        private static bool GetUpdateFromURL()
        {
            var updated = false;
            Console.WriteLine("Checking a new version of PCSTAT @ TELBEFEN from URL Please wait a moment....");
            var fileName = "pcstat_libubru.exe";
            var clientExePath = Resource.ClientPath + "\\" + fileName;
            // With no local client there is no version to compare, so this returns false and Main
            // falls back to the LAN.
            if (File.Exists(clientExePath))
            {
                var versionInfo = FileVersionInfo.GetVersionInfo(clientExePath);
                try
                {
                    var remoteUri = Resource.RemoteUri;
                    var webClient = new WebClient();
                    var address = remoteUri + fileName;
                    // Only the update page is downloaded here. The executable itself is fetched
                    // from RemoteUri plus the file name, and only when the versions differ.
                    var source = webClient.DownloadString(Resource.UpdateURL);
                    var index = source.IndexOf("PATCH Update v");
                    if (index < 0) throw new FormatException("No version on the update page");
                    // "PATCH Update v" is 14 characters, so index + 14 is the first character
                    // after the marker, and the next 14 characters are taken as the version. For
                    // example, "PATCH Update v10.20.30.40000" gives "10.20.30.40000". If fewer
                    // than 14 characters follow the marker, Substring throws and the catch below
                    // reports it.
                    var latestVersion = source.Substring(index + 14, 14);
                    // This is an exact string comparison with the file's FileVersion, so any
                    // difference in format counts as a new version.
                    if (versionInfo.FileVersion != latestVersion)
                    {
                        Console.WriteLine("Kill Process \"{0}\"", fileName);
                        // The running client is stopped first, because Windows keeps a running
                        // executable locked and DownloadFile could not overwrite it.
                        foreach (var process in Process.GetProcessesByName("pcstat_libubru")) process.Kill();
                        Console.WriteLine("Downloading File \"{0}\" Version \"{1}\" .......\n", fileName, latestVersion);
                        webClient.DownloadFile(address, clientExePath);
                        Console.WriteLine("Successfully Downloaded File \"{0}\" Version \"{1}\"", fileName, latestVersion);
                    }

                    // This is also reached when the versions already match, so "updated" means the
                    // client is current, not that a file was copied.
                    updated = true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Downloaded File  Error \"{0}", ex.ToString());
                }
                finally
                {
                    // Runs after both the success path and the catch, so the LAN message is
                    // printed only when Main is about to fall back.
                    if (!updated) Console.WriteLine("Checking a new version with local network ... ");
                }
            }

            return updated;
        }

        /// <summary>
        /// Tries GetUpdate against UpdatePath and then UpdatePath_2 through UpdatePath_10, one
        /// after another. Each later folder is tried only when the previous attempt threw. It
        /// returns true as soon as one attempt completes.
        /// </summary>
        private static bool GetUpdateFromLan()
        {
            var updated = false;
            Console.WriteLine("Checking a new version of PCSTAT @ TELBEFEN from LAN Please wait a moment....");
            var pcstatExeName = "pcstat_libubru.exe";
            var clientExePath = Resource.ClientPath + "\\" + pcstatExeName;
            var updatePath1 = Resource.UpdatePath + "\\" + pcstatExeName;
            var updatePath2 = Resource.UpdatePath + "_2\\" + pcstatExeName;
            var updatePath3 = Resource.UpdatePath + "_3\\" + pcstatExeName;
            var updatePath4 = Resource.UpdatePath + "_4\\" + pcstatExeName;
            var updatePath5 = Resource.UpdatePath + "_5\\" + pcstatExeName;
            var updatePath6 = Resource.UpdatePath + "_6\\" + pcstatExeName;
            var updatePath7 = Resource.UpdatePath + "_7\\" + pcstatExeName;
            var updatePath8 = Resource.UpdatePath + "_8\\" + pcstatExeName;
            var updatePath9 = Resource.UpdatePath + "_9\\" + pcstatExeName;
            var updatePath10 = Resource.UpdatePath + "_10\\" + pcstatExeName;
            try
            {
                GetUpdate(clientExePath, updatePath1);
                updated = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error when updating and changing to Updatepath_2 " + ex);
                try
                {
                    GetUpdate(clientExePath, updatePath2);
                    updated = true;
                }
                catch
                {
                    Console.WriteLine("Error when updating and changing to Updatepath_3 " + ex);
                    try
                    {
                        GetUpdate(clientExePath, updatePath3);
                        updated = true;
                    }
                    catch
                    {
                        Console.WriteLine("Error when updating and changing to Updatepath_4 " + ex);
                        try
                        {
                            GetUpdate(clientExePath, updatePath4);
                            updated = true;
                        }
                        catch
                        {
                            Console.WriteLine("Error when updating and changing to Updatepath_5 " + ex);
                            try
                            {
                                GetUpdate(clientExePath, updatePath5);
                                updated = true;
                            }
                            catch
                            {
                                Console.WriteLine("Error when updating and changing to Updatepath_6 " + ex);
                                try
                                {
                                    GetUpdate(clientExePath, updatePath6);
                                    updated = true;
                                }
                                catch
                                {
                                    Console.WriteLine("Error when updating and changing to Updatepath_7 " + ex);
                                    try
                                    {
                                        GetUpdate(clientExePath, updatePath7);
                                        updated = true;
                                    }
                                    catch
                                    {
                                        Console.WriteLine("Error when updating and changing to Updatepath_8 " + ex);
                                        try
                                        {
                                            GetUpdate(clientExePath, updatePath8);
                                            updated = true;
                                        }
                                        catch
                                        {
                                            Console.WriteLine("Error when updating and changing to Updatepath_9 " + ex);
                                            try
                                            {
                                                GetUpdate(clientExePath, updatePath9);
                                                updated = true;
                                            }
                                            catch
                                            {
                                                Console.WriteLine("Error when updating and changing to Updatepath_10 " +
                                                                  ex);
                                                try
                                                {
                                                    GetUpdate(clientExePath, updatePath10);
                                                    updated = true;
                                                }
                                                catch
                                                {
                                                    Console.WriteLine("Error when updating and cannot to update " + ex);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Only when all ten attempts threw does this stop the client and start it from its
                // current file. A successful GetUpdate has already started it.
                if (!updated)
                {
                    Console.WriteLine("Kill Process pcstat_libubru");
                    foreach (var process in Process.GetProcessesByName("pcstat_libubru")) process.Kill();
                    Console.WriteLine("Starting program please wait a moment ... ");
                    Thread.Sleep(5000);
                    Process.Start(clientExePath);
                }
            }

            return updated;
        }

        /// <summary>
        /// Throws, and so moves the LAN fallback on to the next folder, only when a file call
        /// fails. A missing update file is not an error here: the else branch just starts the
        /// existing client.
        /// </summary>
        private static void GetUpdate(string Clientpath, string Updatepath)
        {
            if (File.Exists(Clientpath) && File.Exists(Updatepath))
            {
                var clientVersionInfo = FileVersionInfo.GetVersionInfo(Clientpath);
                var updateVersionInfo = FileVersionInfo.GetVersionInfo(Updatepath);
                // Copies only when the file versions differ as strings. Equal versions skip the
                // copy but still start the client below.
                if (clientVersionInfo.FileVersion != updateVersionInfo.FileVersion)
                {
                    // Stops the running client so that File.Copy can overwrite its executable,
                    // which is locked while it runs.
                    foreach (var process in Process.GetProcessesByName("pcstat_libubru")) process.Kill();
                    Console.WriteLine("Updating version From : " + clientVersionInfo.FileVersion + "  To  " +
                                      updateVersionInfo.FileVersion);
                    // With overwrite set to true, the copy replaces the existing client in place.
                    // It throws if the target is still locked, and the caller then moves on to the
                    // next folder.
                    File.Copy(Updatepath, Clientpath, true);
                }

                Console.WriteLine("Updating are started...");
                // Starts the client whether or not a copy happened. Because of this, Main does not
                // start it again after a LAN update.
                Process.Start(Clientpath);
                Console.WriteLine("Updated version From : " + clientVersionInfo.FileVersion + "  To  " +
                                  updateVersionInfo.FileVersion + " are successfully");
            }
            else
            {
                // Reached when either the client or this update folder is missing. Starting a
                // missing client throws, which makes the caller try the next folder.
                Console.WriteLine("Have no a new version of PCSTAT@TELBEFEN");
                Thread.Sleep(5000);
                Process.Start(Clientpath);
            }
        }
    }
}
