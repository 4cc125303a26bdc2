/*
 * Runs a full-screen, locked-down video browser. On load it hides the Windows taskbar and start
 * menu, turns off Task Manager, and fills a tree with the video files found one folder level under
 * D:\MOVIES\. Picking a file by double-click or Enter kills any running vlc or Video.UI process
 * and opens the file with Process.Start, while timers poll for the player exiting, count down the
 * session minutes and close the form. Each start and end is sent as an RSA-encrypted MovieLog
 * through a SignalR hub proxy that ConnectAsync rebuilds on demand. A user close is cancelled
 * unless _altF4Pressed is set; Escape and the timeout set it, then let t_thisClose call Close.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PCSTAT_TELBEFEN_v1.Models;
using System.Linq;
using Microsoft.AspNet.SignalR.Client;
using PCSTAT_TELBEFEN_v1.Method;
using PCSTAT_TELBEFEN_v1.Resources;

namespace PCSTAT_TELBEFEN_v1
{
    public partial class frmMovie : Form
    {
        #region AltF4

        /// <summary>
        /// Hook id passed to SetWindowsHookEx to select a low-level keyboard hook.
        /// </summary>
        public const int WH_KEYBOARD_LL = 13;

        /// <summary>
        /// Commands for ShowWindow, used by KillStartMenu and ShowStartMenu to hide and show the
        /// taskbar window.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 1;

        /// <summary>
        /// Layout the low-level keyboard hook hands to LowLevelKeyboardProc; fields are read in
        /// declaration order, so their order must stay as it is.
        /// </summary>
        public struct KBDLLHOOKSTRUCT
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }
        /// <summary>
        /// Callback signature for the keyboard hook; lParam is passed by reference so it can be
        /// forwarded unchanged to CallNextHookEx.
        /// </summary>
        public delegate int LowLevelKeyboardProcDelegate(int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        /// <summary>
        /// Hook handle released by UnhookWindowsHookEx in frmMovie_FormClosing; it is static, so it
        /// is shared by every frmMovie instance.
        /// </summary>
        public static int intLLKey;

        /// <summary>
        /// Gate read by frmMovie_FormClosing: while false, a UserClosing close is cancelled and the
        /// shell is not restored. The Escape handlers and t_timeout_Tick set it to true before
        /// enabling t_thisClose.
        /// </summary>
        private bool _altF4Pressed;

        [DllImport("user32", EntryPoint = "SetWindowsHookExA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]

        public static extern int SetWindowsHookEx(int idHook, LowLevelKeyboardProcDelegate lpfn, int hMod, int dwThreadId);

        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]

        public static extern int UnhookWindowsHookEx(int hHook);

        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]

        public static extern int CallNextHookEx(int hHook, int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        [DllImport("user32.dll")]

        private static extern int FindWindow(string className, string windowText);

        [DllImport("user32.dll")]

        private static extern int ShowWindow(int hwnd, int command);

        [DllImport("user32")]
        public static extern bool ExitWindowsEx(uint uFlags, uint dwReason); // Enforce Shutdown, Restart

        [DllImport("user32")]
        public static extern void LockWorkStation();

        /// <summary>
        /// Decides per key event whether to swallow it: returning 1 stops the key there, while any
        /// other event goes on to the next hook through CallNextHookEx.
        /// </summary>
        public int LowLevelKeyboardProc(int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam)
        {
            bool blnEat = false;
            // Only the four listed wParam values are tested; any other message leaves blnEat false
            // and is passed on.
            switch (wParam)
            {
                case 256:
                case 257:
                case 260:
                case 261:
                    //Alt+Tab, Alt+Esc, Ctrl+Esc, window keys, i key
                    blnEat = (lParam.vkCode == 9 && lParam.flags == 32) | (lParam.vkCode == 27 && lParam.flags == 32) | (lParam.vkCode == 27 && lParam.flags == 0)
                        | (lParam.vkCode == 91 && lParam.flags == 1) | (lParam.vkCode == 92 && lParam.flags == 1)
                        | (lParam.vkCode == 73 && lParam.flags == 0);
                    break;
            }
            if (blnEat)
                return 1;
            else
                return CallNextHookEx(0, nCode, wParam, ref lParam);
        }

        /// <summary>
        /// Finds the top-level window whose class is Shell_TrayWnd and hides it; ShowStartMenu
        /// undoes this with SW_SHOW.
        /// </summary>
        public void KillStartMenu()
        {
            int hwnd = FindWindow("Shell_TrayWnd", "");
            ShowWindow(hwnd, SW_HIDE);
        }

        /// <summary>
        /// Static, so frmMovie_FormClosing can restore the taskbar window without needing any state
        /// from this instance.
        /// </summary>
        public static void ShowStartMenu()
        {
            int hwnd = FindWindow("Shell_TrayWnd", "");
            ShowWindow(hwnd, SW_SHOW);
        }




        #endregion

        #region personnal variable
        // get path in directory.
        string path = "";
        // file's name select
        string movie_name = "";
        /// <summary>
        /// Student or user code sent in every MovieLog and used for the timeout lookups. While it
        /// is empty, Playing_Started and Playing_Ended still update txtStatus but send nothing to
        /// the hub.
        /// </summary>
        public string std_code = "";
        /// <summary>
        /// Sent RSA-encrypted with each MovieLog alongside std_code.
        /// </summary>
        public string user_type ="";
        // User define Object.
        HubCon conn = new HubCon();
        /// <summary>
        /// Shared helper for the Task Manager and start menu switches, the machine details and the
        /// employee check in t_timeout_Tick.
        /// </summary>
        Method.func func = new Method.func();
        /// <summary>
        /// Message reused by frmMovie_FormClosing for the close-reason log; other methods build
        /// their own local ErrMsg.
        /// </summary>
        ErrMsg msg = new ErrMsg();
        ErrLog errlog = new ErrLog();
        // Timeout
        int Timeout = 120;
        #endregion

        public frmMovie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Locks down the desktop first and only then builds the movie tree and loads the remaining
        /// minutes. Every step runs on the UI thread before the form is shown.
        /// </summary>
        private void frmMovie_Load(object sender, EventArgs e)
        {

            KillStartMenu();
            func.DisableTaskManager();
            func.DisableStartMenu();
            func.DisableXAMLStartMenu();
            this.Focus();
            taskbar tsk = new taskbar();
            tsk.SetTaskbarState(taskbar.AppBarStates.AutoHide);
            tsk.HideTaskbar();
            // Root for everything the form opens. Tree FullPath values such as "Action\Film.mp4"
            // are appended to it, giving D:\MOVIES\Action\Film.mp4.
            path = "D:\\MOVIES\\";
            if (!Directory.Exists(path))
            {
                // Creating the folder lets GetDirectories below return an empty array instead of
                // throwing on a machine without it.
                Directory.CreateDirectory(path);
            }
            var directories = Directory.GetDirectories(path);
            if (directories.Length == 0)
            {
                // With no subfolders the tree holds only this message node. Its text does not end
                // in a video extension, so double-click and Enter ignore it.
                treeView1.Nodes.Add("ไม่พบไฟล์หนังในโฟลเดอร์ Movies กรุณาติดต่อ Admin ค่ะ");
            }
            // i is the index of the top-level node added for the current folder. It is raised in
            // both the try and the catch, so it stays equal to that folder's node even when
            // listing its files fails.
            var i = 0;
            foreach (var dir in directories)
            {
                // Node text is the folder name without the root, e.g. D:\MOVIES\Action becomes
                // "Action".
                treeView1.Nodes.Add(dir.Substring(path.Length));
                try
                {
                    var files = Directory.GetFiles(dir);
                    foreach (var file in files)
                    {
                        // Only the last four characters are compared, and case-sensitively, so
                        // "Film.MP4" or "Film.mpeg" are left out of the tree.
                        var fext = file.Substring(file.Length - 4, 4);
                        if (fext == ".mkv" || fext == ".mp4" || fext == ".wmv")
                        {
                            // dir.Length + 1 also drops the path separator, so
                            // D:\MOVIES\Action\Film.mp4 becomes child node "Film.mp4".
                            treeView1.Nodes[i].Nodes.Add(file.Substring(dir.Length + 1));
                        }
                    }
                    i++;
                }
                catch
                {
                    i++;
                }
            }
            var errmsg = new ErrMsg();
            // Remaining minutes for std_code are read back here; the Escape handlers and
            // t_timeout_Tick store them again with SetTimeOut.
            Timeout = Method.log.GetTimeOut(errmsg, std_code);
            lbltimeout.Text = "เวลาคงเหลือ: " + Timeout.ToString() + " นาที";
            try
            {
                // pgb_timeout accepts only 0 to 120. A value such as 150 or -5 throws, and the
                // catch leaves the bar at its last value while the label still shows the real
                // number.
                pgb_timeout.Value = Timeout;
            }
            catch
            {

            }


        }
        /// <summary>
        /// Handler for "return_movielog" replies, run on the UI thread through Invoke. It decrypts
        /// status and message with a new RSAKeys; both branches of the status check are empty, so a
        /// reply changes nothing on screen.
        /// </summary>
        private void GetReturn(MovieLog movie_encoded, object sender, EventArgs e)
        {
            Security sec = new Security();
            RSAKeys rsaKeys = new RSAKeys();
            MovieLog logval = new MovieLog();

            logval.status = sec.Decrypt_RSA(movie_encoded.status, rsaKeys);
            logval.message = sec.Decrypt_RSA(movie_encoded.message, rsaKeys);

            if (logval.status == "200")
            {

            }
            else
            {

            }
        }
        /// <summary>
        /// Stops the old HubConnection and builds a new one on every call, so the return handler is
        /// registered on the new proxy each time.
        /// </summary>
        public async void ConnectAsync(object sender, EventArgs e)
        {
            //connect to server side c# SignalR
            if (conn.Connection != null)
            {
                // Detaching Closed before stopping the old connection stops its shutdown from
                // marking the form Disconnected after the new connection has been built.
                conn.Connection.Closed -= Connection_Closed;
                conn.Connection.Stop(TimeSpan.Zero);
            }
            conn.Connection = new HubConnection(reConfig.ServerURI);
            conn.Connection.Closed += new Action(Connection_Closed);
            // Every call builds a fresh proxy, so the "return_movielog" handler below is
            // registered once per proxy and not piled onto an old one.
            conn.HubProxy = conn.Connection.CreateHubProxy("moviehub");

            //receive movie log result
            conn.HubProxy.On<MovieLog>("return_movielog", (movielog) =>

                this.Invoke(new Action(() => GetReturn(movielog, sender, e))));

            try
            {
                // A just-built connection has no id and is Disconnected, so this branch runs on
                // every call.
                if (conn.Connection.ConnectionId == null || conn.Connection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Disconnected)
                {
                    lblConnect.Text = "Connecting..";
                    lblConnect.ForeColor = Color.Blue;
                    
                    int timeout = 20000;
                    var task = conn.Connection.Start();
                    // Start is raced against a 20-second delay. If the delay wins, no label
                    // changes and the text stays "Connecting..", while the Start task keeps
                    // running on its own.
                    if (await Task.WhenAny(task, Task.Delay(timeout)) == task)
                    {
                        
                        // Only a connection that reached Connected state turns the label to
                        // "Connected". Any other state left after Start finishes shows
                        // "Disconnected".
                        if (conn.Connection.ConnectionId != "" && conn.Connection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
                        {
                            lblConnect.Text = "Connected";
                            lblConnect.ForeColor = Color.Lime;

                            lblstatus.Text = "กดปุ่ม ESC เพื่อออกจากหน้าต่างนี้";
                        }
                        else
                        {
                            lblConnect.Text = "Disconnected";
                            lblConnect.ForeColor = Color.Red;
                        }

                    }
                }
            }
            catch
            {
                // "Disconnected" is the exact text the Escape handlers test before retrying a
                // connection instead of closing.
                lblConnect.Text = "Disconnected";
                lblConnect.ForeColor = Color.Red;
                // Enabling t_started here means its next one-second tick launches whatever tree
                // node is selected at that moment.
                t_started.Enabled = true;
            }
        }
        /// <summary>
        /// Raised by SignalR off the UI thread, hence the Invoke. Only the text changes, so the
        /// label keeps its previous colour.
        /// </summary>
        private void Connection_Closed()
        {
            this.Invoke(new Action(() => {
                lblConnect.Text = "Disconnected";
            }));
        }

        /// <summary>
        /// Polls every second while a film plays. Once no vlc and no Video.UI process is left it
        /// reports the end of movie_name once and disables itself, so a later poll cannot send a
        /// second ENDED log.
        /// </summary>
        private void t_ended_Tick(object sender, EventArgs e)
        {
            var movies = Process.GetProcessesByName("vlc");
            var movies2 = Process.GetProcessesByName("Video.UI");
            if ((movies == null || movies.Length == 0) && (movies2 == null || movies2.Length == 0))
            {
                Playing_Ended(movie_name, sender, e);
                t_ended.Enabled = false;
            }
        }

        /// <summary>
        /// movie is a tree FullPath such as "Action\Film.mp4". The split at the first backslash
        /// gives movieType "Action" and playVideoName "Film.mp4".
        /// </summary>
        private void Playing_Started(string movie, object sender, EventArgs e)
        {
            try
            {
                // A path with no backslash, such as the empty-folder message node, makes IndexOf
                // return -1. The next Substring(0, -1) then throws, and the catch writes the error
                // to txtStatus before any status line is added.
                var playVideoName = movie.Substring(movie.IndexOf("\\") + 1);
                var movieType = movie.Substring(0, movie.IndexOf("\\"));

                txtStatus.Text += "Started: " + movie_name + " Time : " + DateTime.Now.ToString() + "\r\n";

                // ConnectAsync is started without waiting for it, so on this call the Connected
                // check further down usually fails and the STARTED log is not sent.
                if (conn.Connection.ConnectionId == null || conn.Connection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Disconnected)
                {
                    lblConnect.Text = "Connecting";
                    ConnectAsync(sender, e);
                }
                if (std_code != "")
                {
                    Security sec = new Security();
                    RSAKeys rsaKeys = new RSAKeys();
                    ErrMsg msg = new ErrMsg();
                    MovieLog movlog = new MovieLog();
                    computer_details pcDetail = new computer_details();

                    func.GetWorkGroup(pcDetail);

                    msg.message = "Started : " + movie_name;
                    msg.status = 200;

                    // connection_id is the only field sent as plain text; every other field is
                    // encrypted one by one with a fresh RSAKeys.
                    movlog.connection_id = conn.Connection.ConnectionId;
                    movlog.hub_server = sec.Encrypt_RSA(reConfig.ServerURI, rsaKeys);
                    movlog.message = sec.Encrypt_RSA(msg.message, rsaKeys);
                    movlog.movies_name = sec.Encrypt_RSA(playVideoName, rsaKeys);
                    movlog.movies_type = sec.Encrypt_RSA(movieType, rsaKeys);

                    movlog.msg_command = sec.Encrypt_RSA("STARTED", rsaKeys);
                    movlog.msg_message = sec.Encrypt_RSA("เริ่มเล่น Video", rsaKeys);
                    movlog.msg_nameofuser = sec.Encrypt_RSA(pcDetail.username, rsaKeys);

                    movlog.pc_local_ip = sec.Encrypt_RSA(func.GetLocalIPAddress(), rsaKeys);
                    movlog.pc_mac_address = sec.Encrypt_RSA(func.GetMACAddress(), rsaKeys);
                    movlog.pc_name_receiver = sec.Encrypt_RSA("SERVER2017", rsaKeys);
                    movlog.pc_name_sender = sec.Encrypt_RSA(pcDetail.computer_name, rsaKeys);
                    movlog.pc_username = sec.Encrypt_RSA(pcDetail.username, rsaKeys);
                    movlog.pc_workgroup = sec.Encrypt_RSA(pcDetail.workgroup, rsaKeys);


                    movlog.status = sec.Encrypt_RSA(msg.status.ToString(), rsaKeys);
                    movlog.std_code = sec.Encrypt_RSA(std_code, rsaKeys);
                    movlog.user_type = sec.Encrypt_RSA(user_type, rsaKeys);

                    //send movie log
                    if (conn.Connection.ConnectionId != null && conn.Connection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
                    {
                        // The log is sent only when the connection is Connected; otherwise the
                        // start is recorded in txtStatus alone.
                        conn.HubProxy.Invoke("movielog", movlog);
                    }
                }
            }
            catch (Exception ex)
            {
                txtStatus.Text += " Saving error !! " + ex.ToString();
            }
        }
        /// <summary>
        /// Same message as Playing_Started with command ENDED, and with no local IP or MAC address
        /// fields. Any exception, including a path without a backslash, is swallowed with no trace.
        /// </summary>
        private void Playing_Ended(string movie, object sender, EventArgs e)
        {
            try
            {
                // killProcess and the timeout can call this before any film was chosen; movie_name
                // then holds its initial "", which passes this null check and throws at the split,
                // and the catch swallows that.
                if (movie == null) return;
                var playVideoName = movie.Substring(movie.IndexOf("\\") + 1);
                var movieType = movie.Substring(0, movie.IndexOf("\\"));

                txtStatus.Text += "Ended: " + movie_name + " Time : " + DateTime.Now.ToString() + "\r\n";

                if (conn.Connection.ConnectionId == null || conn.Connection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Disconnected)
                {
                    lblConnect.Text = "Connecting";
                    ConnectAsync(sender, e);
                }
                if (std_code != "")
                {
                    Security sec = new Security();
                    RSAKeys rsaKeys = new RSAKeys();
                    ErrMsg msg = new ErrMsg();
                    MovieLog movlog = new MovieLog();
                    computer_details pcDetail = new computer_details();

                    func.GetWorkGroup(pcDetail);

                    msg.message = "Endded : " + movie_name;
                    msg.status = 200;

                    movlog.connection_id = conn.Connection.ConnectionId;
                    movlog.hub_server = sec.Encrypt_RSA(reConfig.ServerURI, rsaKeys);
                    movlog.message = sec.Encrypt_RSA(msg.message, rsaKeys);
                    movlog.movies_name = sec.Encrypt_RSA(playVideoName, rsaKeys);
                    movlog.movies_type = sec.Encrypt_RSA(movieType, rsaKeys);

                    movlog.msg_command = sec.Encrypt_RSA("ENDED", rsaKeys);
                    movlog.msg_message = sec.Encrypt_RSA("สิ้นสุดการเล่น Video", rsaKeys);
                    movlog.msg_nameofuser = sec.Encrypt_RSA(pcDetail.username, rsaKeys);

                    movlog.pc_name_receiver = sec.Encrypt_RSA("SERVER2017", rsaKeys);
                    movlog.pc_name_sender = sec.Encrypt_RSA(pcDetail.computer_name, rsaKeys);
                    movlog.pc_username = sec.Encrypt_RSA(pcDetail.username, rsaKeys);
                    movlog.pc_workgroup = sec.Encrypt_RSA(pcDetail.workgroup, rsaKeys);


                    movlog.status = sec.Encrypt_RSA(msg.status.ToString(), rsaKeys);
                    movlog.std_code = sec.Encrypt_RSA(std_code, rsaKeys);
                    movlog.user_type = sec.Encrypt_RSA(user_type, rsaKeys);

                    //send movie log
                    if (conn.Connection.ConnectionId != null)
                    {
                        conn.HubProxy.Invoke("movielog", movlog);
                    }
                }
            }
            catch
            {
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }


        /// <summary>
        /// One-shot deferred launch, armed when a running player had to be killed first, or when
        /// ConnectAsync failed. It reads the node selected at tick time, a second after it was
        /// armed, then arms t_ended and disables itself.
        /// </summary>
        private void t_started_Tick(object sender, EventArgs e)
        {
            movie_name = treeView1.SelectedNode.FullPath;
            string name = path + movie_name;
            // Process.Start on a file path opens it with its associated application; t_ended only
            // recognises vlc and Video.UI as players.
            Process.Start(name);

            Playing_Started(movie_name, sender, e);
            t_ended.Enabled = true;
            t_started.Enabled = false;
        }

        private void treeView1_MouseUp(object sender, MouseEventArgs e)
        {

        }



        /// <summary>
        /// Used by the timeout. Unlike killProcess it leaves t_ended running, so t_ended_Tick may
        /// send one more ENDED log after the kill.
        /// </summary>
        private void killProcess_ended(object sender, EventArgs e)
        {
            var movies = Process.GetProcessesByName("vlc");
            if (movies != null && movies.Any())
                foreach (var p in movies)
                {
                    p.Kill();
                    // Playing_Ended runs once per killed process, so two vlc processes give two
                    // ENDED logs for the same movie_name.
                    Playing_Ended(movie_name, sender, e);
                }
            else
            {
                movies = Process.GetProcessesByName("Video.UI");
                if (movies != null && movies.Any())
                    foreach (var p in movies)
                    {
                        p.Kill();
                        Playing_Ended(movie_name, sender, e);
                    }
            }

        }

        /// <summary>
        /// Kills every vlc process, or, only when none exists, every Video.UI process. t_ended is
        /// stopped before each kill so the poller cannot report the same end again.
        /// </summary>
        private void killProcess(object sender, EventArgs e)
        {
            var movies = Process.GetProcessesByName("vlc");
            if (movies != null && movies.Any())
                foreach (var p in movies)
                {
                    t_ended.Enabled = false;
                    p.Kill();
                    Playing_Ended(movie_name, sender, e);
                }
            else
            {
                movies = Process.GetProcessesByName("Video.UI");
                if (movies != null && movies.Any())
                    foreach (var p in movies)
                    {
                        t_ended.Enabled = false;
                        p.Kill();
                        Playing_Ended(movie_name, sender, e);
                    }
            }
        }

        /// <summary>
        /// Escape while the label reads "Disconnected" leaves _altF4Pressed false: the player is
        /// still killed and the minutes saved, but FormClosing cancels the close and a reconnect
        /// starts. Any other label text lets the form close half a second later through
        /// t_thisClose.
        /// </summary>
        private void frmMovie_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (lblConnect.Text == "Disconnected")
                {
                    _altF4Pressed = false;
                    ConnectAsync(sender, e);
                }
                else
                {
                    _altF4Pressed = true;
                }
                killProcess(sender, e);
                ErrMsg msg = new ErrMsg();
                // Stores the minutes still left so the next frmMovie_Load continues from them.
                Method.log.SetTimeOut(msg, std_code, Timeout);

                t_thisClose.Enabled = true;
            }
        }

        /// <summary>
        /// Same Escape handling as frmMovie_KeyDown, repeated here because key events go to the
        /// focused tree and not to the form.
        /// </summary>
        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (lblConnect.Text == "Disconnected")
                {
                    _altF4Pressed = false;
                    ConnectAsync(sender, e);
                }
                else
                {
                    _altF4Pressed = true;
                }
                killProcess(sender, e);
                ErrMsg msg = new ErrMsg();
                Method.log.SetTimeOut(msg, std_code, Timeout);
                t_thisClose.Enabled = true;
            }
        }

        /// <summary>
        /// Same Escape handling. Any other key is marked handled, which together with
        /// txtStatus_KeyPress keeps the status box from being edited by keyboard.
        /// </summary>
        private void txtStatus_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                if (lblConnect.Text == "Disconnected")
                {
                    _altF4Pressed = false;
                    ConnectAsync(sender, e);
                }
                else
                {
                    _altF4Pressed = true;
                }
                killProcess(sender, e);
                ErrMsg msg = new ErrMsg();
                Method.log.SetTimeOut(msg, std_code, Timeout);
                t_thisClose.Enabled = true;
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Calling Close from code raises FormClosing with UserClosing, so the close still depends
        /// on _altF4Pressed. If it is cancelled, disabling the timer here stops it retrying every
        /// 500 ms.
        /// </summary>
        private void t_thisClose_Tick(object sender, EventArgs e)
        {
            Close();
            t_thisClose.Enabled = false;
        }

        private void txtStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// t_connect starts enabled in the designer, so the first connection attempt runs one
        /// second after the form is created and never again from this timer.
        /// </summary>
        private void t_connect_Tick(object sender, EventArgs e)
        {
            ConnectAsync(sender, e);
            t_connect.Enabled = false;
        }

        /// <summary>
        /// Two independent steps: first the gate on _altF4Pressed, then logging for any close not
        /// started by the user. A close from Windows or Task Manager is not cancelled, but with the
        /// flag false it also skips restoring the shell.
        /// </summary>
        private void frmMovie_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!_altF4Pressed)
                {
                    // Only UserClosing is cancelled; other close reasons go through even while the
                    // flag is false.
                    if (e.CloseReason == CloseReason.UserClosing)
                        e.Cancel = true;
                    _altF4Pressed = false;
                }
                else
                {
                    // Undoes what frmMovie_Load and the hook changed: Task Manager, the
                    // Shell_TrayWnd window, the keyboard hook and the taskbar auto-hide state,
                    // then stops the SignalR connection.
                    func.EnableTaskManager();
                    ShowStartMenu();
                    UnhookWindowsHookEx(intLLKey);
                    taskbar tsk = new taskbar();
                    tsk.SetTaskbarState(taskbar.AppBarStates.AlwaysOnTop);
                    tsk.ShowTaskbar();

                    if (conn.Connection != null)
                        conn.Connection.Stop();
                }

                // Logged with status 502 and the reason name as message. Because this block never
                // runs for UserClosing, the UserClosing case in the switch below never matches
                // here.
                if (!(e.CloseReason == CloseReason.UserClosing))
                {
                    msg.status = 502;
                    switch (e.CloseReason)
                    {
                        case CloseReason.WindowsShutDown:
                            msg.message = "WindowsShutDown"; //close by windows;
                            break;
                        case CloseReason.ApplicationExitCall:
                            msg.message = "ApplicationExitCall";
                            break;
                        case CloseReason.FormOwnerClosing:
                            msg.message = "FormOwnerClosing";
                            break;
                        case CloseReason.MdiFormClosing:
                            msg.message = "MdiFormClosing";
                            break;
                        case CloseReason.TaskManagerClosing:
                            msg.message = "TaskManagerClosing";
                            break;
                        case CloseReason.UserClosing:
                            msg.message = "UserClosing";// close by program's functiion;
                            break;
                        default:
                            msg.message = "Unknown";
                            break;
                    }
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "WindowsShutDown", std_code);
                    Method.log.Write(errlog, msg);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fires every 60000 ms, one minute per tick. Starting from 120, the 120th tick brings
        /// Timeout to 0 and the bar to empty.
        /// </summary>
        private void t_timeout_Tick(object sender, EventArgs e)
        {
            Timeout--;
            lbltimeout.Text = "เวลาคงเหลือ: " + Timeout.ToString() + " นาที";
            // Values below zero are kept off the progress bar, whose minimum is 0, to avoid an
            // out-of-range exception.
            if (Timeout >=0)
            {
                pgb_timeout.Value = Timeout;
            }
            // For a signed-in employee the count restarts at 120 instead of closing. The label
            // already shows 0 and jumps to 119 on the next tick.
            if (Timeout <=0 && func.IsEmployeeSignin(std_code))
            { 
                Timeout = 120;
            }
            // For everyone else the session ends: the timer and tree are disabled, players are
            // killed, and _altF4Pressed is forced true so the Close from t_thisClose is not
            // cancelled.
            if (Timeout <= 0)
            {
                t_timeout.Enabled = false;
                treeView1.Enabled = false;
                killProcess_ended(sender, e);
                _altF4Pressed = true;
                ErrMsg msg = new ErrMsg();
                Method.log.SetTimeOut(msg, std_code, Timeout);
                t_thisClose.Enabled = true;
            }
        }

        /// <summary>
        /// Any drag or resize that ends with the form not maximized is undone, keeping the window
        /// full-screen.
        /// </summary>
        private void frmMovie_ResizeEnd(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        private void treeView1_MouseHover(object sender, EventArgs e)
        {
        }

        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {

        }

        /// <summary>
        /// Previews a cover for the hovered node. "Action\Film.mp4" gives
        /// D:\MOVIES\Action\Film.jpg, then Film.png as a fallback. If neither exists, the previous
        /// picture stays.
        /// </summary>
        private void treeView1_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            try
            {

                var videoName = e.Node.FullPath;
                // The last four characters are dropped whatever they are, so a folder node
                // "Action" looks for D:\MOVIES\Ac.jpg. A name shorter than four characters throws
                // and is ignored by the catch.
                string image = path + videoName.Substring(0, videoName.Length - 4) + ".jpg";
                if (File.Exists(image))
                {
                    pictureBox1.ImageLocation = image;
                }
                else
                {
                    var png = image.Substring(0, image.Length - 4) + ".png";
                    if (File.Exists(png))
                    {
                        pictureBox1.ImageLocation = png;
                    }
                }
            }
            catch { }
        }

        private void treeView1_DoubleClick(object sender, EventArgs e)
        {

        }

        private void treeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
        private void playvideo()
        {

        }

        /// <summary>
        /// Plays the selected node, not e.Node, and only when its path ends in .mkv, .mp4 or .wmv,
        /// so folder nodes do nothing. oldMovie keeps the previous name so the ENDED log names the
        /// film being stopped.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                var oldMovie = movie_name;
                bool playerKilled = false;
                movie_name = treeView1.SelectedNode.FullPath;
                string name = path + movie_name;
                var fext = name.Substring(name.Length - 4, 4);
                if (fext == ".mkv" || fext == ".mp4" || fext == ".wmv")
                {
                    var movies = Process.GetProcessesByName("vlc");
                    if (movies != null && movies.Any())
                        foreach (var p in movies)
                        {
                            t_ended.Enabled = false;
                            p.Kill();
                            // t_ended is disabled before the kill so its poll does not send a
                            // second ENDED log for the same film.
                            Playing_Ended(oldMovie, sender, e);
                            playerKilled = true;
                        }
                    else
                    {
                        movies = Process.GetProcessesByName("Video.UI");
                        if (movies != null && movies.Any())
                            foreach (var p in movies)
                            {
                                t_ended.Enabled = false;
                                p.Kill();
                                Playing_Ended(oldMovie, sender, e);
                                playerKilled = true;
                            }
                    }
                    // With no player running the file opens at once. Otherwise the launch is left
                    // to t_started a second later, which re-reads the selected node.
                    if (!playerKilled)
                    {
                        Process.Start(name);
                        Playing_Started(movie_name, sender, e);
                        t_ended.Enabled = true;
                    }
                    else
                    {
                        t_started.Enabled = true;
                    }
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Enter on a node does the same as a double-click, with the same kill-then-defer rule for
        /// a running player.
        /// </summary>
        private void treeView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                try
                {
                    var oldMovie = movie_name;
                    bool playerKilled = false;
                    movie_name = treeView1.SelectedNode.FullPath;
                    string name = path + movie_name;
                    var fext = name.Substring(name.Length - 4, 4);
                    if (fext == ".mkv" || fext == ".mp4" || fext == ".wmv")
                    {
                        var movies = Process.GetProcessesByName("vlc");
                        if (movies != null && movies.Any())
                            foreach (var p in movies)
                            {
                                t_ended.Enabled = false;
                                p.Kill();
                                Playing_Ended(oldMovie, sender, e);
                                playerKilled = true;
                            }
                        else
                        {
                            movies = Process.GetProcessesByName("Video.UI");
                            if (movies != null && movies.Any())
                                foreach (var p in movies)
                                {
                                    t_ended.Enabled = false;
                                    p.Kill();
                                    Playing_Ended(oldMovie, sender, e);
                                    playerKilled = true;
                                }
                        }
                        if (!playerKilled)
                        {
                            Process.Start(name);
                            Playing_Started(movie_name, sender, e);
                            t_ended.Enabled = true;
                        }
                        else
                        {
                            t_started.Enabled = true;
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Refreshes the cover after arrow-key navigation, using the same .jpg then .png lookup as
        /// the hover handler. KeyUp is used because by then the selection has already moved.
        /// </summary>
        private void treeView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                try
                {
                    var videoName = treeView1.SelectedNode.FullPath;
                    string image = path + videoName.Substring(0, videoName.Length - 4) + ".jpg";
                    if (File.Exists(image))
                    {
                        pictureBox1.ImageLocation = image;
                    }
                    else
                    {
                        var png = image.Substring(0, image.Length - 4) + ".png";
                        if (File.Exists(png))
                        {
                            pictureBox1.ImageLocation = png;
                        }
                    }
                }
                catch { }
            }
        }
    }
}
