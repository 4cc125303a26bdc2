/*
 * Runs a full-screen lock screen that loops a video playlist until someone enters a code. The code
 * is sent over a SignalR hub as an RSA-encrypted usage record, and the desktop unlocks when the
 * hub's broadcast reply allows it. The constructor builds two daily guest codes and checks the
 * updater's version. Load builds the playlist and locks the shell: taskbar hidden, Task Manager
 * and Start menu disabled. ConnectAsync replaces the hub connection and routes each
 * "broadcastmessage" through SetText on the UI thread. There the decoded status selects sign-in,
 * admin mode, red error text or relock, and msg_command selects a remote action. Admin menu items
 * send encrypted commands to a machine, workgroup or ALL, and logout sends a status 900 record
 * before any shutdown, restart or logoff.
 */
using System;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.AspNet.SignalR.Client;
using PCSTAT_TELBEFEN_v1.Resources;
using PCSTAT_TELBEFEN_v1.Models;
using System.Diagnostics;
using System.IO;
using PCSTAT_TELBEFEN_v1.Method;
using AxWMPLib;

namespace PCSTAT_TELBEFEN_v1
{
    public partial class frmPCSTATUBRU : Form
    {
        #region DLLs

        /// <summary>
        /// Mirrors the native low-level keyboard record field for field. Sequential layout keeps
        /// this order so the marshaller can fill it from the pointer Windows hands to the hook
        /// callback.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct KBDLLHOOKSTRUCT
        {
            public int vkCode; //Specifies a virtual-key code. The code must be a value in the range 1 to 254.  
            public int scanCode; // Specifies a hardware scan code for the key.  
            public int flags;  // Specifies the extended-key flag, event-injected flag, context code, and transition-state flag.  
            public int time; // Specifies the time stamp for this message.  
            public int dwExtraInfo; // Specifies extra information associated with the message.   
        }

        /// <summary>
        /// Callback shape for a low-level keyboard hook. lParam is taken by ref so the native
        /// record is marshalled into KBDLLHOOKSTRUCT and can be handed on to CallNextHookEx
        /// unchanged.
        /// </summary>
        public delegate int LowLevelKeyboardProcDelegate(int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        /// <summary>
        /// 13 is the Win32 id for a low-level keyboard hook. intLLKey is the handle that
        /// UnhookWindowsHookEx receives in mnuExit_Click and in the Alt+F4 branch of FormClosing.
        /// </summary>
        public const int WH_KEYBOARD_LL = 13;
        // Variable to hold the handle for the keyboard hook
        public static int intLLKey;

        /// <summary>
        /// Binds to the ANSI export by its exact name. The hook handle comes back as an int, and
        /// Win32 returns 0 when the hook cannot be installed.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetWindowsHookExA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int SetWindowsHookEx
        (
            int idHook,
            LowLevelKeyboardProcDelegate lpfn,
            int hMod,
            int dwThreadId
        );

        /// <summary>
        /// Removes a hook by handle. It is called on the sign-out path and when the admin close
        /// path lets the form close.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int UnhookWindowsHookEx
        (
            int hHook
        );

        /// <summary>
        /// Hands a keystroke on to the next hook so the focused window still receives it. The first
        /// argument here is always 0 rather than a stored handle.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int CallNextHookEx
        (
            int hHook,
            int nCode,
            int wParam,
            ref KBDLLHOOKSTRUCT lParam
        );

        /// <summary>
        /// Decides per keystroke whether to swallow it. Returning 1 stops it, and anything else
        /// goes to CallNextHookEx. For example, Alt+Tab arrives with wParam 260, vkCode 0x09 and
        /// flags 0x20 (the Alt-down bit), so it is eaten. A plain Tab has flags 0 and passes
        /// through.
        /// </summary>
        public int LowLevelKeyboardProc(int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam)
        {
            // Starts false so that every message outside the four key message types falls through
            // to CallNextHookEx untouched.
            bool fEatKeystroke = false;

            // 256, 257, 260 and 261 are WM_KEYDOWN, WM_KEYUP, WM_SYSKEYDOWN and WM_SYSKEYUP. Both
            // the down and the up halves are tested, so neither half of a blocked combination
            // reaches the shell. The flag values test exact equality, so an extra flag bit lets a
            // key through.
            if (wParam == 256 || wParam == 257 || wParam == 260 || wParam == 261)
            {
                // Disable the system key combinations
                fEatKeystroke =
                     (
                        lParam.vkCode == 0x09 && lParam.flags == 0x20) || // Disable alt+tab
                        (lParam.vkCode == 0x1B && lParam.flags == 0x20) || // Disable alt+esc
                        (lParam.vkCode == 0x1B && lParam.flags == 0x00) || // Disable crtl+esc
                        (lParam.vkCode == 0x5B && lParam.flags == 0x01) || // Disable left Windows key
                        (lParam.vkCode == 0x5C && lParam.flags == 0x01) || // Disable right Windows key
                        (lParam.vkCode == 0x49 && lParam.flags == 0x00); // Disable I key
            }

            // A nonzero return tells Windows the key has been handled and must not travel further
            // down the chain.
            if (fEatKeystroke)
                return 1;
            else
                return CallNextHookEx(0, nCode, wParam, ref lParam);
        }

        #endregion DLLs

        #region "NofifyICon"
        /// <summary>
        /// Form-level record. The constructor fills pc_name_sender, and logging plus the logout
        /// calls in mnuExit_Click, mnu_close_Click and the "this machine" menu items read its
        /// std_code and msg_command. Several methods declare a local also named com that hides this
        /// field inside them.
        /// </summary>
        private PCSTAT_TELBEFEN_v1.Models.computers com = new computers();
        /// <summary>
        /// Holds the current SignalR HubConnection and its HubProxy. ConnectAsync replaces both on
        /// every call, and the null checks before Stop guard the case where no connection has been
        /// made yet.
        /// </summary>
        private HubCon conn = new HubCon();
        /// <summary>
        /// Helper object used for workgroup lookup, admin and employee checks, enabling and
        /// disabling Task Manager and the Start menu, and encoding and decoding hub records.
        /// </summary>
        private PCSTAT_TELBEFEN_v1.Method.func func = new Method.func();
        /// <summary>
        /// One status/message object shared by almost every method. Each writer overwrites status
        /// and message before calling log.SetLog and log.Write. StdCode_KeyPress later reads
        /// msg.status in its finally block, so any write between its try and finally changes that
        /// decision.
        /// </summary>
        private PCSTAT_TELBEFEN_v1.Models.ErrMsg msg = new PCSTAT_TELBEFEN_v1.Models.ErrMsg();
        private PCSTAT_TELBEFEN_v1.Models.ErrLog errlog = new PCSTAT_TELBEFEN_v1.Models.ErrLog();
        /// <summary>
        /// Code of the user treated as signed in. logout encrypts it into the sign-out record.
        /// Status 900 clears it, and SIGNINALL sets it to a fixed value.
        /// </summary>
        public string std_code = "";
        public string gender = "";
        public string user_type = "";

        /// <summary>
        /// Becomes true on every unlock path (status 200, status 800, SIGNINALL and offline
        /// super-admin). Only status 900 sets it back to false.
        /// </summary>
        public bool IsSignin = false;

        /// <summary>
        /// Only mnu_close_Click sets this to true. FormClosing reads it to choose between
        /// cancelling a user close and letting the program exit with the shell restored.
        /// </summary>
        private bool _altF4Pressed;
        /// <summary>
        /// The playlist file's lines, split on CRLF. Load turns each line into media, and Playing
        /// and Stop index into it with count_pls.
        /// </summary>
        public string[] public_playlist;


        /// <summary>
        /// Looks up the window of class Shell_TrayWnd, the taskbar, and hides it. ShowStartMenu
        /// reverses this. A missing window gives handle 0, which ShowWindow ignores.
        /// </summary>
        public void KillStartMenu()
        {
            int hwnd = FindWindow("Shell_TrayWnd", "");
            ShowWindow(hwnd, SW_HIDE);
        }

        /// <summary>
        /// Static counterpart of KillStartMenu. It shows the taskbar window again on the sign-out
        /// and admin close paths.
        /// </summary>
        public static void ShowStartMenu()
        {
            int hwnd = FindWindow("Shell_TrayWnd", "");
            ShowWindow(hwnd, SW_SHOW);
        }


        public string CommandFromAdmin = "";
        #endregion "NofifyICon"

        /// <summary>
        /// Builds two guest codes from today's date: yyyyMMdd followed by "01" for male or "02" for
        /// female. A LAB1 machine then appends "01" and a LAB2 machine "02". For date digits D,
        /// LAB2 gives D+"01"+"02" for male, which is 12 characters and within txtStdCode.MaxLength
        /// of 13. The codes are computed once here, so they keep the date on which the form was
        /// created.
        /// </summary>
        public frmPCSTATUBRU()
        {
            InitializeComponent();
            // Only the machine name is set. MAC address and IP stay empty on this record, and
            // StdCode_KeyPress fills them on its own record when it sends.
            com.pc_name_sender = System.Environment.MachineName;
            com.pc_mac_address = "";
            com.pc_local_ip = "";
            tmp_male = System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + "01";
            tmp_female = System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + "02";

            // The workgroup decides whether the student/non-student buttons appear. On LAB1 and
            // LAB2 they are shown. Every other workgroup hides them and keeps the 10-character
            // guest codes.
            computer_details pcinfo = new computer_details();
            func.GetWorkGroup(pcinfo);
            switch (pcinfo.workgroup)
            {
                case "LAB1":
                    tmp_male += "01";
                    tmp_female += "01";
                    showBtnForTrainningRoom();
                    break;
                case "LAB2":
                    tmp_male += "02";
                    tmp_female += "02";
                    showBtnForTrainningRoom();
                    break;
                default:
                    hideBtnForTrainningRoom();
                    break;
            }

            try
            {
                // Compares the FileVersion strings of the updater and of the main executable under
                // reConfig.Thispath. Any difference, older or newer, triggers a download. If
                // either file is missing, GetVersionInfo throws and the catch below logs it.
                FileVersionInfo updaterVersion = FileVersionInfo.GetVersionInfo(reConfig.Thispath + "GETUPDATE.exe");
                FileVersionInfo programVersion = FileVersionInfo.GetVersionInfo(reConfig.Thispath + "pcstat_libubru.exe");
                if (updaterVersion.FileVersion != programVersion.FileVersion)
                {
                    DownloadGetUpdate();
                }
            }
            catch (Exception ex)
            {
                // The version check failing is logged only. Construction carries on, so the lock
                // screen still appears.
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, null, ex.ToString(), "update_get_name error", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }
        }

        /// <summary>
        /// Downloads the updater over the local copy at the same path and returns true on success.
        /// Every exception is swallowed, so false is the only sign of failure, and the constructor
        /// ignores the result. The call is synchronous on the UI thread, so form creation waits for
        /// it.
        /// </summary>
        private static bool DownloadGetUpdate()
        {
            bool isDownloaded = false;
            string fileName = "GETUPDATE.exe";
            string localPath = reConfig.Thispath + fileName;
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                string remoteUri = reConfig.remoteUri;
                // The URI is plain concatenation, so reConfig.remoteUri must end with a path
                // separator for the file name to land in the right folder.
                Uri uri = new Uri(remoteUri + fileName);
                client.DownloadFile(uri, localPath);
                Console.WriteLine("Downloading playlist are success");
                isDownloaded = true;
            }
            catch (Exception)
            {
            }
            return isDownloaded;
        }

        #region Lockscreen
        /// <summary>
        /// Raw user32 window lookup and show/hide. Handles are carried as int and used only by
        /// KillStartMenu and ShowStartMenu.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int FindWindow(string className, string windowText);
        [DllImport("user32.dll")]
        private static extern int ShowWindow(int hwnd, int command);

        /// <summary>
        /// Win32 ShowWindow command values: 0 hides the window and 1 shows it normally.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 1;

        /// <summary>
        /// With flags 0, ExitWindowsEx logs off the session; logout uses it for LOGOFF.
        /// LockWorkStation locks the session and is used by lockscreen.
        /// </summary>
        [DllImport("user32")]
        public static extern bool ExitWindowsEx(uint uFlags, uint dwReason);

        [DllImport("user32")]
        public static extern void LockWorkStation();
        #endregion

        #region "Functions"


        #region "Clients"

        /// <summary>
        /// Invoke the shutdown command to client
        /// </summary>
        private void shutdown(object sender, EventArgs e, computers com)
        {
            // Acts only when the decoded command is SHUTDOWN and func.IsCanAction approves it. On
            // success it logs status 200 with sender and receiver masked by Security.Secret_key,
            // then calls logout("SHUTDOWN"). logout sends the sign-out record and, once that send
            // completes, runs shutdown /s /t 0.
            try
            {
                if (com.msg_command == "SHUTDOWN" && func.IsCanAction(com))
                {
                    msg.status = 200;
                    msg.message = "shutdown are successed [Command : " + com.msg_command + " Sent by " + Security.Secret_key(com.pc_name_sender) + " response by " + Security.Secret_key(com.pc_name_receiver) + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "shutdown is successed", com.std_code);
                    Method.log.Write(errlog, msg);
                    logout(com.msg_command, sender, e);

                }
                else
                {
                    // Wrong command or refused action: status 501 is logged and the machine is
                    // left alone.
                    msg.status = 501;
                    msg.message = "Sent shutdown  command is fail [Command : " + com.msg_command + " Sent by " + Security.Secret_key(com.pc_name_sender) + " response by " + Security.Secret_key(com.pc_name_receiver) + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "sent shutdown command is fail", com.std_code);
                    Method.log.Write(errlog, msg);

                }
            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "shutdown is fail   [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "shutdown is fail", com.std_code);
                Method.log.Write(errlog, msg);

            }

        }

        /// <summary>
        /// Invoke the restart command to client
        /// </summary>
        private void restart(object sender, EventArgs e, computers com)
        {
            // Same gate as shutdown with RESTART. logout then runs shutdown /r /t 0 after its send
            // completes. Names are logged unmasked here.
            try
            {
                if (com.msg_command == "RESTART" && func.IsCanAction(com))
                {

                    msg.status = 200;
                    msg.message = "restart are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "restart are successed", com.std_code);
                    Method.log.Write(errlog, msg);
                    logout(com.msg_command, sender, e);
                }
                else
                {
                    // A refused restart is logged with status 500 and nothing else happens.
                    msg.status = 500;
                    msg.message = "restart ommand are fail IsCanAction = false [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "sent restart command is successed", com.std_code);
                    Method.log.Write(errlog, msg);
                }
            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "restart is fail [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "restart is fail", com.std_code);
                Method.log.Write(errlog, msg);

            }
        }

        /// <summary>
        /// Invoke the logoff command to client
        /// </summary>
        private void logoff(object sender, EventArgs e, computers com)
        {
            try
            {

                // Passes LOGOFF to logout, which ends the session with ExitWindowsEx after
                // sending. Both branches log status 200; only the message text and the logout call
                // differ.
                if (com.msg_command == "LOGOFF" && func.IsCanAction(com))
                {
                    msg.status = 200;
                    msg.message = "logoff are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "logoff is successed", com.std_code);
                    Method.log.Write(errlog, msg);
                    logout(com.msg_command, sender, e);
                }
                else
                {
                    msg.status = 200;
                    msg.message = "sent logoff are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "sent logoff is successed", com.std_code);
                    Method.log.Write(errlog, msg);

                }

            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "logoff is fail [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "logoff is fail", com.std_code);
                Method.log.Write(errlog, msg);
            }

        }


        /// <summary>
        /// Invoke the lockscreen command to client
        /// </summary>
        private void lockscreen(object sender, EventArgs e, computers com)
        {
            try
            {

                // Sends the sign-out record through logout, stops the hub connection and then
                // locks the Windows session. Once the connection is stopped, this machine takes no
                // further hub broadcasts until ConnectAsync runs again.
                if (com.msg_command == "LOCKSCREEN" && func.IsCanAction(com))
                {
                    msg.status = 200;
                    msg.message = "lockscreen are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "lockscreen is successed", com.std_code);
                    Method.log.Write(errlog, msg);
                    logout(com.msg_command, sender, e);

                    // The null check covers a lockscreen that somehow arrives before any
                    // connection object was created.
                    if (conn.Connection != null)
                    {
                        conn.Connection.Stop();
                    }

                    LockWorkStation();
                }
                else
                {
                    msg.status = 200;
                    msg.message = "sent lockscreen command are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "sent lockscreen is successed", com.std_code);
                    Method.log.Write(errlog, msg);

                }

            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "lockscreen is fail [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "lockscreen is fail", com.std_code);
                Method.log.Write(errlog, msg);

            }

        }


        /// <summary>
        /// Invoke the Unlockscreen command to client
        /// </summary>
        private void signinall(object sender, EventArgs e, computers com)
        {
            try
            {

                // Remote unlock. It pauses the video, hides the form, restores the taskbar and
                // re-enables Task Manager and both Start menus. The label text is reset ready for
                // the next prompt.
                if (com.msg_command == "SIGNINALL" && func.IsCanAction(com))
                {
                    IsSignin = true;
                    wmp1.Ctlcontrols.pause();
                    this.Visible = false;
                    // No real user is behind a remote unlock, so a fixed code stands in as
                    // std_code. logout will encrypt this value into the later sign-out record.
                    std_code = "999999999";
                    lblConnectstatus.Text = "กรุณากรอกรหัสนักศึกษา #Version " + Application.ProductVersion;
                    lblConnectstatus.ForeColor = Color.LightGreen;
                    txtStdCode.Text = "";
                    Method.taskbar tb = new Method.taskbar();
                    tb.SetTaskbarState(Method.taskbar.AppBarStates.AlwaysOnTop);
                    tb.ShowTaskbar();
                    mnu_closethis.Visible = false;
                    func.EnableTaskManager();
                    func.EnableStartMenu();
                    func.EnableXAMLStartMenu();

                    msg.status = 200;
                    msg.message = "signin are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "signin is successed", com.std_code);
                    Method.log.Write(errlog, msg);

                    // Compares the first five characters of the machine name, upper-cased. A
                    // machine name shorter than five characters makes Substring throw, which the
                    // catch below logs as a failure after the unlock steps have already run. A
                    // MOVIE machine opens frmMovie modally and signs out with mnuExit_Click when
                    // it closes.
                    if (System.Environment.MachineName.ToUpper().Substring(0, 5) == "MOVIE" || System.Environment.MachineName.ToUpper().Substring(0, 5) == "MOVIE")
                    {
                        frmMovie f = new frmMovie();
                        f.std_code = com.std_code;
                        f.ShowDialog();
                        f.Focus();
                        mnuExit_Click(sender, e);

                    }


                }
                else
                {
                    msg.status = 200;
                    msg.message = "sent signin command are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "sent signin is successed", com.std_code);
                    Method.log.Write(errlog, msg);

                }

            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "signout is fail [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "signout is fail", com.std_code);
                Method.log.Write(errlog, msg);

            }
        }

        /// <summary>
        /// Invoke the Lockscreen command to client
        /// </summary>
        private void signoutall(object sender, EventArgs e, computers com)
        {
            try
            {

                // Remote relock. On success it hands off to mnuExit_Click, which itself sends the
                // sign-out record and shows the lock form again.
                if (com.msg_command == "SIGNOUTALL" && func.IsCanAction(com))
                {
                    msg.status = 200;
                    msg.message = "signout are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "signout is successed", com.std_code);
                    Method.log.Write(errlog, msg);
                    mnuExit_Click(sender, e);


                }
                else
                {
                    msg.status = 200;
                    msg.message = "sent signout command are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "sent signout is successed", com.std_code);
                    Method.log.Write(errlog, msg);

                }

            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "signout is fail [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "signout is fail", com.std_code);
                Method.log.Write(errlog, msg);

            }

        }


        /// <summary>
        /// Invoke the closeall command to client
        /// </summary>
        private void closeall(object sender, EventArgs e, computers com)
        {
            try
            {

                // Sends the sign-out record and then calls mnu_close_Click. That sets
                // _altF4Pressed before Close, so FormClosing allows the exit instead of cancelling
                // it. Afterwards this machine no longer listens for hub commands.
                if (com.msg_command == "CLOSEALL" && func.IsCanAction(com))
                {

                    msg.status = 200;
                    msg.message = "closeall are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "closeall is successed", com.std_code);
                    Method.log.Write(errlog, msg);
                    logout(com.msg_command, sender, e);
                    mnu_close_Click(sender, e);

                }
                else
                {
                    msg.status = 200;
                    msg.message = "sent closeall command are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "sent closeall is successed", com.std_code);
                    Method.log.Write(errlog, msg);

                }

            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "signout is fail [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "signout is fail", com.std_code);
                Method.log.Write(errlog, msg);


            }

        }



        #endregion "Clients"


        #region "Admins"

        /// <summary>
        /// Shows the admin items of the tray menu. With isMiniAdmin true, the close-program items
        /// (mnu_closeprogram_other, mnu_closeprogram_all, mnu_closethis) and mnu_line4 end hidden.
        /// With false, mnu_closeprogram_other and mnu_closethis end visible. mnu_decode is hidden
        /// in both cases.
        /// </summary>
        private void showadmin_menu(bool isMiniAdmin)
        {
            mnu_closeprogram_other.Visible = true;
            if (isMiniAdmin)
            {
                mnu_closeprogram_other.Visible = false;
                mnu_line4.Visible = false;
                mnu_closethis.Visible = false;
                mnu_closeprogram_all.Visible = false;
            }

            // This runs after the if above and sets mnu_closethis from the flag in both cases, so
            // a full admin sees "close this program" and a mini admin does not.
            mnu_closethis.Visible = !isMiniAdmin;
            mnu_signout_other.Visible = true;
            mnu_shutdown_other.Visible = true;
            mnu_shutdownthis.Visible = true;
            mnu_restart_other.Visible = true;
            mnu_restartthis.Visible = true;
            mnu_line1.Visible = true;
            mnu_line2.Visible = true;
            mnu_line3.Visible = true;
            mnu_signin_other.Visible = true;
            mnu_addstudent.Visible = true;
            mnu_report.Visible = true;
            mnu_decode.Visible = false;
        }

        /// <summary>
        /// Hides every admin item and separator. It runs at Load and on sign-out, leaving only
        /// mnuExit and mnu_about of the top-level items as set in the designer.
        /// </summary>
        private void hideadmin_menu()
        {
            mnu_closeprogram_other.Visible = false;
            mnu_closethis.Visible = false;
            mnu_signout_other.Visible = false;
            mnu_shutdown_other.Visible = false;
            mnu_shutdownthis.Visible = false;
            mnu_restart_other.Visible = false;
            mnu_restartthis.Visible = false;
            mnu_line1.Visible = false;
            mnu_line2.Visible = false;
            mnu_line3.Visible = false;
            mnu_line4.Visible = false;
            mnu_signin_other.Visible = false;

            mnu_addstudent.Visible = false;
            mnu_report.Visible = false;
            mnu_decode.Visible = false;
        }


        #endregion "Admins"

        /// <summary>
        /// Handles every hub broadcast, already marshalled to the UI thread by ConnectAsync. The
        /// encrypted record is decoded into coms, and status "999" only re-enables the input box.
        /// Other statuses drive the sign-in switch, but only when this machine sent the original
        /// request. Afterwards the command dispatch runs for any broadcast whose receiver matches
        /// this machine.
        /// </summary>
        public void SetText(computers com, object sender, EventArgs e)
        {
            computers coms = new computers();
            RSAKeys keys = new RSAKeys();
            ErrLog errLog = new ErrLog();
            ErrMsg err = new ErrMsg();

            // func.Decode reads the encrypted incoming record and writes the readable fields into
            // the fresh coms object. The original com is not changed.
            func.Decode(keys, com, coms, err, this.Name, sender, e);

            // Status 999 skips both the sign-in switch and the command dispatch below.
            if (coms.status == "999")
            {
                txtStdCode.Enabled = true;
                txtStdCode.SelectAll();
                txtStdCode.Focus();

            }
            else
            {

                // Replies meant for other machines are broadcast to everyone too, so this
                // comparison keeps another machine's sign-in result from unlocking this one.
                if (coms.pc_name_sender == System.Environment.MachineName)
                {
                    lblConnectstatus.Text = "Status : " + coms.status + ", Message: " + coms.message;
                    lblConnectstatus.ForeColor = Color.LightGreen;
                    lblConnectstatus.Visible = true;
                    timer3.Enabled = true;
                    bool isMiniAdmin = false;
                    // Promotes an admin to status 800 in two ways. One is a 200 reply whose
                    // user_type is the admin type string; the other is func.IsAdminSignin
                    // approving the text still in the input box. Both set isMiniAdmin to true, so
                    // case 800 always calls showadmin_menu(true) and hides the close-program
                    // items. Example: a 200 reply with the admin user_type goes to case 800, not
                    // case 200.
                    if ((coms.user_type.Trim() == "ผู้ดูแลระบบ" && coms.status == "200") || func.IsAdminSignin(txtStdCode.Text.Trim()))
                    {
                        coms.status = "800";
                        coms.message = "ท่านคือผู้ดูแลระบบ ข้าน้อยขอคาราวะ 1 จอก...กรุณาระมัดระวังเรื่องการสั่งการเครื่องอื่นด้วยนะคะ";
                        isMiniAdmin = true;


                    }
                    // 200 unlocks for a normal user and 800 unlocks in admin mode. 900 relocks.
                    // 501–509 only turn the label red, and 300 and 400 change nothing. Any other
                    // code falls through, leaving the label text set above.
                    switch (coms.status)
                    {
                        case "200":
                            try
                            {
                                IsSignin = true;
                                try
                                {
                                    // The ActiveX wrapper can throw InvalidCastException when
                                    // paused. In that case the auto-close batch file is run,
                                    // copied together with its companion file from the server
                                    // paths first if the local batch is missing. Sign-in continues
                                    // either way.
                                    wmp1.Ctlcontrols.pause();

                                }
                                catch (InvalidCastException icex)
                                {
                                    PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "ตำแหน่งที่ 0 Error when pause window medial player", std_code);
                                    PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);

                                    if (System.IO.File.Exists(reConfig.AutocloseBatfileLocal))
                                    {
                                        Process.Start(reConfig.AutocloseBatfileLocal);
                                    }
                                    else
                                    {
                                        System.IO.File.Copy(PCSTAT_TELBEFEN_v1.Resources.reConfig.AutocloseBatfileServer, PCSTAT_TELBEFEN_v1.Resources.reConfig.AutocloseBatfileLocal, true);
                                        System.IO.File.Copy(PCSTAT_TELBEFEN_v1.Resources.reConfig.AutoCloseServer, PCSTAT_TELBEFEN_v1.Resources.reConfig.AutoCloseLocal, true);
                                        Process.Start(reConfig.AutocloseBatfileLocal);
                                    }

                                }

                                // Hiding the form exposes the desktop. std_code takes the code the
                                // server returned rather than the typed text, and the input box is
                                // cleared so the code is not left on screen.
                                this.Visible = false;
                                // The numbered position entries written through this block mark
                                // how far it got, so a log that stops at a given number locates
                                // the failure.
                                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "ตำแหน่งที่ 1", std_code);
                                PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);
                                std_code = coms.std_code;
                                txtStdCode.Text = "";
                                taskbar tb = new Method.taskbar();
                                tb.SetTaskbarState(Method.taskbar.AppBarStates.AlwaysOnTop);
                                tb.ShowTaskbar();
                                mnu_closethis.Visible = false;
                                // Normal users get the taskbar and Start menus back, but unlike
                                // status 800 and SIGNINALL, this path does not re-enable Task
                                // Manager.
                                func.EnableStartMenu();
                                func.EnableXAMLStartMenu();

                                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "ตำแหน่งที่ 2", std_code);
                                PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);

                                // The inner block only writes two log entries. The stop fallback
                                // in its catch runs only if those log writes throw. The empty
                                // finally changes nothing.
                                try
                                {
                                    try
                                    {
                                        PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "ทดลอง pause windows media player", std_code);
                                        PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);
                                        PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "pause สำเร็จ", std_code);
                                        PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);
                                    }
                                    catch (Exception ex)
                                    {
                                        PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "pause error " + ex.ToString(), std_code);
                                        PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);

                                        try
                                        {
                                            PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "ทดลอง stop windows media player" + ex.ToString(), std_code);
                                            PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);
                                            this.wmp1.Ctlcontrols.stop();
                                            PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "stop สำเร็จ", std_code);
                                            PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);
                                        }
                                        catch (InvalidCastException iex)
                                        {
                                            PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "stop error " + iex.ToString(), std_code);
                                            PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);

                                        }



                                    }
                                }
                                finally
                                { }

                                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, err, this.Name, sender, e.ToString(), "ตรวจสอบข้อมูลสำเร็จ", Security.Secret_key(coms.std_code));
                                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, err);

                                // Movie-room machines, or either of two fixed codes, open frmMovie
                                // modally, passing code and user type. When that window closes,
                                // mnuExit_Click signs the user out and relocks, so the session
                                // lasts as long as frmMovie does.
                                if ((System.Environment.MachineName.Substring(0, 5).ToUpper() == "MOVIE" || System.Environment.MachineName.Substring(0, 5).ToUpper() == "MOVIE"
                                    || std_code == "1000000000001") || std_code == "1000001")
                                {
                                    frmMovie f = new frmMovie();
                                    f.std_code = coms.std_code;
                                    f.user_type = coms.user_type;
                                    f.ShowDialog();
                                    mnuExit_Click(sender, e);


                                }


                                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "ตำแหน่งที่ 3", std_code);
                                PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);

                            }
                            catch (Exception ex)
                            {
                                // Any failure during the unlock steps is logged with status 500.
                                // Steps done before the failure, such as hiding the form, are not
                                // undone.
                                err.status = 500;
                                err.message = "Error ขณะ SetText";
                                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, err, this.Name, sender, ex.ToString(), "ตรวจสอบข้อมูลล้มเหลว", Security.Secret_key(coms.std_code));
                                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, err);
                                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errLog, err, this.Name, sender, e.ToString(), "ตำแหน่งที่ 4 Error", std_code);
                                PCSTAT_TELBEFEN_v1.Method.log.Write(errLog, err);

                            }
                            break;
                        // 300 and 400 leave the screen as it is; the status text set above is
                        // still shown.
                        case "300":
                            break;
                        case "400":
                            break;
                        // 501–509 mark rejections from the server. Each only turns the status text
                        // red, and the user stays at the lock screen with the input re-enabled
                        // below.
                        case "501":
                            lblConnectstatus.ForeColor = Color.Red;
                            break;
                        case "502":
                            lblConnectstatus.ForeColor = Color.Red;
                            break;

                        case "503":
                            lblConnectstatus.ForeColor = Color.Red;


                            break;
                        case "504":
                            lblConnectstatus.ForeColor = Color.Red;

                            break;
                        case "505":
                            lblConnectstatus.ForeColor = Color.Red;
                            break;
                        case "506":
                            lblConnectstatus.ForeColor = Color.Red;

                            break;
                        case "507":
                            lblConnectstatus.ForeColor = Color.Red;

                            break;
                        case "508":
                            lblConnectstatus.ForeColor = Color.Red;

                            break;
                        case "509":
                            lblConnectstatus.ForeColor = Color.Red;
                            break;

                        // Admin unlock. It hides the form, shows the admin menu and restores the
                        // taskbar. Task Manager and both Start menus are enabled, and the video is
                        // paused. Any exception is swallowed, so a partly applied unlock is
                        // possible.
                        case "800":
                            try
                            {
                                IsSignin = true;
                                this.Visible = false;
                                showadmin_menu(isMiniAdmin);
                                err.status = 500;
                                err.message = "ผู้ดูแลระบบเข้าสู่ระบบ SIGNIN_OFFLINE (" + System.Environment.MachineName + ") ";
                                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, err, this.Name, sender, e.ToString(), "ผู้ดูแลระบบเข้าสู่ระบบ SIGNIN_OFFLINE  (" + System.Environment.MachineName + ")", Security.Secret_key(coms.std_code));
                                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, err);
                                std_code = coms.std_code;
                                taskbar tb = new Method.taskbar();
                                tb.SetTaskbarState(Method.taskbar.AppBarStates.AlwaysOnTop);
                                tb.ShowTaskbar();
                                func.EnableTaskManager();
                                func.EnableStartMenu();
                                func.EnableXAMLStartMenu();

                                this.wmp1.Ctlcontrols.pause();



                            }
                            catch { }
                            break;
                        // Relock for a sign-out reply. It clears std_code and IsSignin, auto-hides
                        // and hides the taskbar, and disables Task Manager and the Start menus.
                        // Form visibility is not changed here.
                        case "900":
                            std_code = "";
                            IsSignin = false;
                            try
                            {
                                taskbar tb = new Method.taskbar();
                                tb.SetTaskbarState(Method.taskbar.AppBarStates.AutoHide);
                                tb.HideTaskbar();
                                func.DisableTaskManager();
                                func.DisableStartMenu();
                                func.DisableXAMLStartMenu();
                                err.status = 900;
                                err.message = "ผู้ดูแลระบบออกจากระบบ SIGNOUT_OFFLINE";
                                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, err, this.Name, sender, e.ToString(), "ผู้ดูแลระบบออกจากระบบ SIGNOUT_OFFLINE", Security.Secret_key(coms.std_code));
                                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, err);
                            }
                            catch { }
                            break;

                    }
                }

                // Every non-999 message re-enables and focuses the input box, including messages
                // that were not addressed to this machine.
                txtStdCode.Enabled = true;
                txtStdCode.SelectAll();
                txtStdCode.Focus();


                // Target matching is case-insensitive on the machine name, this machine's
                // workgroup or the literal "ALL". For example, a command sent to "LAB1" is run by
                // every machine whose workgroup is LAB1, including the admin's own machine if it
                // is in LAB1.
                PCSTAT_TELBEFEN_v1.Models.computer_details pcinfo = new computer_details();
                func.GetWorkGroup(pcinfo);
                if ((coms.pc_name_receiver.ToUpper() == System.Environment.MachineName.ToUpper()
                    || pcinfo.workgroup.ToUpper() == coms.pc_name_receiver.ToUpper()) || coms.pc_name_receiver.ToUpper() == "ALL")
                {
                    // Each handler re-checks msg_command and asks func.IsCanAction before acting.
                    // Commands not listed here are ignored.
                    switch (coms.msg_command)
                    {
                        case "SHUTDOWN":
                            shutdown(sender, e, coms);
                            break;
                        case "RESTART":
                            restart(sender, e, coms);
                            break;
                        case "LOGOFF":
                            logoff(sender, e, coms);
                            break;
                        case "LOCKSCREEN":
                            lockscreen(sender, e, coms);
                            break;
                        case "SIGNOUTALL":
                            signoutall(sender, e, coms);
                            break;
                        case "CLOSEALL":
                            closeall(sender, e, coms);
                            break;
                        case "SIGNINALL":
                            signinall(sender, e, coms);
                            break;


                    }


                }


            }


        }

        private void LogoutStatus(PCSTAT_TELBEFEN_v1.Models.ErrMsg msg)
        {
            lblConnectstatus.Text = "Status : " + msg.status.ToString() + ", Message : " + msg.message;
        }


        /// <summary>
        /// Replaces the hub connection and tries to start it within 20 seconds. Input is disabled
        /// while connecting and re-enabled on every outcome that reaches the end. On a failed
        /// connect, the code already in std_code can still sign in offline if it is a super-admin,
        /// mini-admin or employee code. Because the method is async void, callers continue as soon
        /// as the first await begins.
        /// </summary>
        public async void ConnectAsync(object sender, EventArgs e)
        {
            try
            {
                txtStdCode.Enabled = false;
                lblConnectstatus.Text = "Connecting to server - กำลังเชื่อมต่อกับ Server กรุณารอสักครู่ค่ะ";
                lblConnectstatus.ForeColor = Color.Yellow;

                // Unsubscribing before Stop keeps the old connection's Closed event from calling
                // Connection_Closed. TimeSpan.Zero asks for an immediate stop without waiting on
                // the server.
                if (conn.Connection != null)
                {
                    conn.Connection.Closed -= Connection_Closed;
                    conn.Connection.Stop(TimeSpan.Zero);
                }
                conn.Connection = new HubConnection(reConfig.ServerURI);
                conn.Connection.Closed += Connection_Closed;


                // The proxy name must match the hub name on the server or no messages will arrive.
                conn.HubProxy = conn.Connection.CreateHubProxy("pcstathub");

                lblConnectstatus.ForeColor = Color.LightGreen;
                lblConnectstatus.Visible = true;
                timer3.Enabled = true;





                // SignalR raises this on its own thread. Invoke moves SetText onto the UI thread
                // because it touches controls. sender and e are captured from this ConnectAsync
                // call and reused for every later message.
                conn.HubProxy.On<computers>("broadcastmessage", com => this.Invoke(new Action(() => SetText(com, sender, e))));

                // A freshly built connection has no id yet and is Disconnected, so after the
                // replacement above this branch runs on every call.
                if (conn.Connection.ConnectionId == null || conn.Connection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Disconnected)
                {
                    int timeout = 20000; // 20 seconds 

                    var task = conn.Connection.Start();
                    // WhenAny returns whichever task finishes first without rethrowing a fault. A
                    // faulted Start therefore lands in the branch below, and the state check there
                    // reports failure. If the delay wins, Start keeps running in the background.
                    if (await Task.WhenAny(task, Task.Delay(timeout)) == task)
                    {
                        txtStdCode.Enabled = true;
                        txtStdCode.Focus();
                        txtStdCode.SelectAll();

                        // Success needs both an id and the Connected state. On success the
                        // reconnect timer is switched off.
                        if (conn.Connection.ConnectionId != null && conn.Connection.State == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
                        {
                            lblConnectstatus.Text = "Connected server are successfully";
                            lblConnectstatus.ForeColor = Color.LightGreen;
                            msg.status = 200;
                            msg.message = "Connected server are successfully";
                            PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "ConnectAsync are successfully", com.std_code);
                            PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                            timer5.Enabled = false;
                            txtStdCode.Enabled = true;
                            timer3.Enabled = true;

                        }
                        else
                        {
                            // Start finished but did not connect. Offline sign-in is then decided
                            // from std_code, which StdCode_KeyPress sets from the input box before
                            // calling here.
                            lblConnectstatus.Text = "Connecting are fail - ไม่สามารถเชื่อมต่อกับ Server ได้ กรุณาติดต่อเจ้าหน้าที่ค่ะ";
                            lblConnectstatus.ForeColor = Color.Red;
                            msg.status = 500;
                            msg.message = "Connecting are fail - ไม่สามารถเชื่อมต่อกับ Server ได้ กรุณาติดต่อเจ้าหน้าที่ค่ะ";
                            PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "ConnectAsync are fail", com.std_code);
                            PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                            var security = new PCSTAT_TELBEFEN_v1.Method.Security();


                            // Mini-admin and employee checks use the same code value as the
                            // super-admin check on the next line.
                            bool isMiniAdmin = func.IsAdminSignin(std_code);

                            bool isEmpSignin = func.IsEmployeeSignin(std_code);
                            // Check Is for Admin mode
                            bool isSuperAdmin = security.GeneratePassphrase(std_code) == "SUPER_ADMIN_PASSPHRASE_HASH_PLACEHOLDER";
                            // Any of the three roles may unlock without the server. Every other
                            // code stays locked, with the red status text shown.
                            if (isSuperAdmin || isMiniAdmin || isEmpSignin)
                            {

                                txtStdCode.Enabled = true;

                                try
                                {

                                    // std_code is replaced by the current text of the input box
                                    // before the box is cleared.
                                    this.Visible = false;
                                    std_code = txtStdCode.Text;
                                    txtStdCode.Text = "";
                                    var tb = new taskbar();

                                    // A super admin gets the full admin menu and a mini admin the
                                    // restricted one. An employee gets no admin menu but, in the
                                    // movie room, opens frmMovie and is signed out when it closes.
                                    if (isSuperAdmin)
                                    {
                                        showadmin_menu(false);
                                    }

                                    if (isMiniAdmin)
                                    {
                                        showadmin_menu(isMiniAdmin);
                                    }

                                    tb.SetTaskbarState(taskbar.AppBarStates.AlwaysOnTop);
                                    tb.ShowTaskbar();
                                    func.EnableStartMenu();
                                    func.EnableXAMLStartMenu();
                                    this.wmp1.Ctlcontrols.pause();

                                    if (isEmpSignin)
                                    {
                                        if(func.IsMovieRoom())
                                        {
                                            frmMovie f = new frmMovie();
                                            f.ShowDialog();
                                            f.Focus();
                                            mnuExit_Click(sender, e);
                                        }
                                    }

                                }
                                catch
                                {

                                }






                            }




                        }
                    }
                    else
                    {
                        // The 20-second wait ran out before Start finished.
                        txtStdCode.Enabled = true;
                        lblConnectstatus.Text = "Connecting are fail - ไม่สามารถเชื่อมต่อกับ Server ได้ กรุณาติดต่อเจ้าหน้าที่ค่ะ";
                        lblConnectstatus.ForeColor = Color.Red;
                    }

                }



            }
            catch (HttpRequestException x)
            {
                // Only HttpRequestException is caught here. It reports the server as unreachable
                // and re-enables input.
                lblConnectstatus.Text = "Unable connect to server : Start Server before connecting..";
                lblConnectstatus.ForeColor = Color.Red;
                msg.status = 500;
                msg.message = "Unable connect to server : Start Server before connecting..";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "ConnectAsync are fail", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                txtStdCode.Enabled = true;
                txtStdCode.Focus();
            }

        }


        /// <summary>
        /// Called when the hub connection closes. It only re-enables Task Manager and does not
        /// touch the lock screen or the taskbar.
        /// </summary>
        private void Connection_Closed()
        {
            func.EnableTaskManager();
        }


        /// <summary>
        /// Brings the form to the front from any thread by re-invoking itself on the UI thread.
        /// Setting TopMost to true raises the window, and restoring the old value keeps its z-order
        /// behaviour unchanged.
        /// </summary>
        public void BringToTop()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action(BringToTop));
                return;
            }

            // If we are minimized, bring us back to a normal window
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Normal;

            // Get our current "TopMost" value
            bool top = this.TopMost;

            // Set our form to be Top Most, this will bring us to front
            this.TopMost = true;

            // Set our form to back to the way it was.
            this.TopMost = top;
        }


        /// <summary>
        /// Builds a looping playlist, then locks the shell and hides the admin menu. Playlist
        /// errors are swallowed so the lock steps in the second block still run when the video
        /// cannot load.
        /// </summary>
        private void frmPCSTATUBRU_Load(object sender, EventArgs e)
        {
            string playlist_path = "";
            try
            {
                // Movie-room machines use the configured movie playlist and folder with a
                // backslash separator. All others read playlist_net.ini beside the executable and
                // use the LAB3 video folder with a forward slash. LAB is reused by Playing to
                // build file paths.
                if (func.IsMovieRoom())
                {
                    playlist_path = reConfig.MOVIE_Playlist;
                    LAB = reConfig.MOVIE_VDO + "\\";
                }
                else
                {
                    playlist_path = System.Windows.Forms.Application.StartupPath + "\\playlist_net.ini";
                    LAB = reConfig.LAB3_VDO + "/";
                }

                // A missing playlist file leaves the player empty; the lock screen still appears.
                if (System.IO.File.Exists(playlist_path))
                {
                    string playlist = "";

                    using (StreamReader sr = new StreamReader(playlist_path))
                    {
                        playlist = sr.ReadToEnd();
                        sr.Close();
                    }

                    // Splits on CRLF only. A trailing CRLF in the file leaves an empty last
                    // element, and that element becomes a media item whose path is LAB alone.
                    public_playlist = Regex.Split(playlist, "\r\n");
                    //Name Playlist Name
                    string playlistname = Environment.MachineName.ToUpper() + "_" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
                    // The name joins the machine name and the current time down to seconds, for
                    // example "plst_" + name + "_" + 14 digits. Each Load therefore creates a
                    // separate playlist in the player's collection.
                    WMPLib.IWMPPlaylist wmpPlaylist = wmp1.playlistCollection.newPlaylist("plst_" + playlistname);


                    foreach (string video in public_playlist)
                    {
                        WMPLib.IWMPMedia media;
                        media = wmp1.newMedia(LAB + video);
                        wmpPlaylist.appendItem(media);
                    }
                    wmp1.currentPlaylist = wmpPlaylist;
                    // Loop mode restarts the playlist after the last item. uiMode "none" hides the
                    // player's own controls.
                    wmp1.settings.setMode("loop", true);
                    wmp1.uiMode = "none";
                    wmp1.Ctlcontrols.play();
                }
            }
            catch (Exception wmpex) { }



            // The label is upper-cased so the machine name appears the same on every screen.
            lblpcname.Text = Environment.MachineName.ToUpper();
            try
            {
                // The order here locks the desktop: the taskbar window is hidden, Task Manager and
                // both Start menus are disabled, and the form is pinned on top. A failure part way
                // through is logged, and any steps already done stay in effect.
                KillStartMenu();
                func.DisableTaskManager();
                func.DisableStartMenu();
                func.DisableXAMLStartMenu();
                this.TopMost = true;
                this.BringToFront();
                this.Focus();
                var tb = new taskbar();
                tb.SetTaskbarState(taskbar.AppBarStates.AutoHide);
                tb.HideTaskbar();
                wmp1.fullScreen = false;
                wmp1.enableContextMenu = true;
                // Ctlenabled false stops clicks on the video from operating the player. The mouse
                // and key events of wmp1 still fire and reveal the input box.
                wmp1.Ctlenabled = false;
                hideadmin_menu();
                msg.status = 200;
                msg.message = "frmPCSTATUBRU_Load are successfully";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "frmPCSTATUBRU_Load are successfully", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "frmPCSTATUBRU_Load are successfully";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "frmPCSTATUBRU_Load are successfully", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }

        }

        public int count_pls = 0;
        public string LAB = "";
        /// <summary>
        /// Plays the playlist entry at count_pls if that file exists, then advances the index. If
        /// the player's URL is empty it first loads that file. An index past the end throws and is
        /// logged in the catch. uiMode is reset to "none" after every attempt.
        /// </summary>
        private void Playing(object sender, EventArgs e, _WMPOCXEvents_PlayStateChangeEvent we)
        {
            string strEvent = "";
            // The log text comes from the player event when no EventArgs is given, otherwise from
            // e.
            if (e == null)
            {
                strEvent = we.ToString();
            }
            else
            {
                strEvent = e.ToString();
            }
            try
            {

                // Example: LAB ending in a separator and entry "a.mp4" at count_pls 2 gives LAB +
                // "a.mp4". It plays and count_pls becomes 3.
                string files = LAB + public_playlist[count_pls];
                if (File.Exists(files))
                {
                    if (wmp1.URL == "")
                    {
                        wmp1.URL = files;
                    }
                    wmp1.Ctlcontrols.play();
                    count_pls++;
                }

                msg.status = 200;
                msg.message = "Playing are successfully";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, strEvent, "Playing are successfully", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "Playing are fail";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "Playing are fail", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }
            wmp1.uiMode = "none";
        }

        /// <summary>
        /// Pauses the player and logs the outcome. Which object supplies the logged event text
        /// follows the same rule as Playing.
        /// </summary>
        private void pause(object sender, EventArgs e, _WMPOCXEvents_PlayStateChangeEvent we)
        {
            string strEvent = "";
            if (e == null)
            {
                strEvent = we.ToString();
            }
            else
            {
                strEvent = e.ToString();
            }
            try
            {


                wmp1.Ctlcontrols.pause();

                msg.status = 200;
                msg.message = "paused are successfully";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, strEvent, "paused are successfully", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "paused are fail";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "paused are fail", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }


        }

        /// <summary>
        /// Stops the player and clears its URL so the next Playing call loads a fresh file.
        /// count_pls wraps to 0 once it passes the last index: with 3 entries, 3 &gt; 2 resets it
        /// to 0.
        /// </summary>
        private void Stop(object sender, EventArgs e, _WMPOCXEvents_PlayStateChangeEvent we)
        {
            if (count_pls > public_playlist.Length - 1)
            {
                count_pls = 0;
            }

            string strEvent = "";
            if (e == null)
            {
                strEvent = we.ToString();
            }
            else
            {
                strEvent = e.ToString();
            }
            try
            {


                wmp1.Ctlcontrols.stop();
                wmp1.URL = "";
                msg.status = 200;
                msg.message = "Stoped are successfully";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, strEvent, "Stoped are successfully", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "Stoped are fail";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "Stoped are fail", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }


        }

        #endregion "functions"

        #region "Events"
        private void frmPCSTATUBRU_Validated(object sender, EventArgs e)
        {

        }



        #region "auto hide cursor"
        /// <summary>
        /// Shows and focuses the code box and restarts the 40-second t_hideStdCode timer.
        /// Exceptions are swallowed so a control problem never escapes a key or mouse handler.
        /// </summary>
        private void showctrl()
        {
            try
            {
                txtStdCode.Visible = true;
                txtStdCode.Focus();
                t_hideStdCode.Enabled = true;
            }
            catch { }

        }
        private void hidectrl()
        {
            try
            {
            }
            catch { }
        }

        /// <summary>
        /// Escape triggers a reconnect only while the current connection has no id. If no
        /// connection object exists yet, reading ConnectionId throws.
        /// </summary>
        private void txtStdCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                hidectrl();
                if (conn.Connection.ConnectionId == null)
                {
                    ConnectAsync(sender, e);
                }


            }

        }

        private void txtStdCode_MouseLeave(object sender, EventArgs e)
        {
            hidectrl();
        }

        private void lblStatus_MouseHover(object sender, EventArgs e)
        {

        }

        private void txtStdCode_MouseHover(object sender, EventArgs e)
        {
            showctrl();

        }

        /// <summary>
        /// One-shot: it disables itself after the first tick, so showctrl must run again to restart
        /// it.
        /// </summary>
        private void t_hideStdCode_Tick(object sender, EventArgs e)
        {

            hidectrl();
            t_hideStdCode.Enabled = false;
        }




        #endregion "auto hide cursor"
        /// <summary>
        /// A close by the user, such as Alt+F4, is cancelled unless mnu_close_Click set
        /// _altF4Pressed first. Closes for other reasons are never cancelled. Those send the
        /// sign-out record, log the reason with status 502 and stop the hub connection. The whole
        /// body sits in a catch-all, so an error never blocks shutdown.
        /// </summary>
        private void frmPCSTATUBRU_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Without the admin flag, only UserClosing is cancelled. For example, a Windows
                // shutdown skips the cancel and is handled by the block below.
                if (!_altF4Pressed)
                {
                    if (e.CloseReason == CloseReason.UserClosing)
                        e.Cancel = true;
                    _altF4Pressed = false;
                }
                else
                {

                    // Admin close path: the shell is restored (Task Manager, taskbar, keyboard
                    // hook removed), the sign-out record is sent and the connection is stopped
                    // before the form goes away.
                    func.EnableTaskManager();
                    ShowStartMenu();
                    UnhookWindowsHookEx(intLLKey);
                    taskbar tb = new Method.taskbar();
                    tb.SetTaskbarState(taskbar.AppBarStates.AlwaysOnTop);
                    tb.ShowTaskbar();
                    logout("", sender, e);
                    if (this.conn.Connection != null)
                    {
                        conn.Connection.Stop();
                    }
                }
                // Covers shutdown, Task Manager, Application.Exit and owner closes. The reason is
                // written into msg.message for the log entry.
                if (e.CloseReason != CloseReason.UserClosing)
                {
                    logout("", sender, e);
                    msg.status = 502;
                    switch (e.CloseReason)
                    {
                        case CloseReason.WindowsShutDown:
                            msg.message = "WindowsShutDown";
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
                            msg.message = "UserClosing";
                            break;
                        default:
                            msg.message = "Unknown";
                            break;

                    }
                    PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "WindowsShutDown", com.std_code);
                    PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                    if (this.conn.Connection != null)
                    {
                        conn.Connection.Stop();
                    }

                }


            }
            catch { }
        }

        /// <summary>
        /// Enabled with a one-second interval in the designer, so the first connection attempt
        /// starts about a second after the form is created. It then disables itself and never
        /// repeats.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            lblConnectstatus.Text = "Connecting to Server ... ";
            ConnectAsync(sender, e);
            timer2.Enabled = false;

        }

        /// <summary>
        /// One-shot, three seconds after it is enabled. It replaces whatever status text is showing
        /// with the code prompt and the program version.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            lblConnectstatus.Text = "กรอกรหัสนักศึกษาค่ะ - Press enter your student code   #Version " + Application.ProductVersion;
            lblConnectstatus.ForeColor = Color.LightGreen;
            timer3.Enabled = false;

        }

        /// <summary>
        /// Pins the form on top and takes focus on every tick while it is enabled.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            // Set the form always on top
            TopMost = true;
            this.BringToFront();
            this.Focus();
        }




        #region "Logout and exit program"


        private void btnLogout_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Need the Command for ShutDown,Reboot or Logof Actions 
        /// </summary>
        public async void logout(string command, object sender, EventArgs e)
        {
            lblConnectstatus.Visible = true;
            var security = new Security();
            try
            {
                computers login = new computers();
                RSAKeys keys = new RSAKeys();

                login.std_code = security.Encrypt_RSA(std_code, keys);
                login.status = security.Encrypt_RSA("900", keys);

                computer_details pcinfo = new computer_details();
                func.GetWorkGroup(pcinfo);
                // LAB1, LAB2 and IT_ROOM tag the record as a training-room sign-out; every other
                // workgroup sends "Logout". The tag is encrypted along with the rest of the record
                // below.
                switch (pcinfo.workgroup)
                {
                    case "LAB1":
                        login.message = "TRAINNING_ROOM";
                        break;
                    case "LAB2":
                        login.message = "TRAINNING_ROOM";
                        break;
                    case "IT_ROOM":
                        login.message = "TRAINNING_ROOM";
                        break;
                    default:
                        login.message = "Logout";
                        break;
                }

                login.pc_workgroup = security.Encrypt_RSA(pcinfo.workgroup, keys);
                login.pc_name_sender = security.Encrypt_RSA(pcinfo.computer_name, keys);
                login.message = security.Encrypt_RSA(login.message, keys);


                // The lock screen is shown again before the await, so it returns even when the
                // send is slow or fails.
                this.Visible = true;

                // Async void means callers regain control here. Code that follows a logout call,
                // such as Connection.Stop in lockscreen, can run before this send finishes.
                await conn.HubProxy.Invoke("Send", login);




                msg.status = 200;
                msg.message = "ส่งคำขอออกจากระบบสำเร็จ";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "ส่งคำขอออกจากระบบสำเร็จ", login.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);

                // A power action runs only after a successful send. For example,
                // logout("SHUTDOWN") whose Send throws leaves the machine running.
                switch (command)
                {
                    case "SHUTDOWN":
                        Process.Start("shutdown", "/s /t 0");
                        break;
                    case "RESTART":
                        Process.Start("shutdown", "/r /t 0");
                        break;
                    case "LOGOFF":

                        // Flags 0 request a plain logoff of the current session; the reason code
                        // is 0.
                        ExitWindowsEx(0, 0);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "ส่งคำขอออกจากระบบ ล้มเหลว";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "ส่งคำขอออกจากระบบ ล้มเหลว", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }
        }
        /// <summary>
        /// Exit Signin Mode
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reconnect retry every two seconds. Failed sends enable it, and a successful connect in
        /// ConnectAsync disables it.
        /// </summary>
        private void timer5_Tick(object sender, EventArgs e)
        {
            ConnectAsync(sender, e);
        }

        /// <summary>
        /// Restores a minimized form to maximized and activates it. A form that is already showing
        /// is just activated.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            this.Activate();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }


        /// <summary>
        /// Exit From signin to signout mode 
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Sign-out and relock, used by the tray menu, remote SIGNOUTALL, timer7 and the end of
            // frmMovie sessions. It sends the sign-out record, shows the taskbar, re-enables Task
            // Manager and removes the keyboard hook. The lock form is brought to the front, the
            // video resumes and the admin menu is hidden.
            try
            {
                // Passes the form-level com.msg_command, which this class never assigns. From here
                // logout therefore sends the record but only runs a power action if that field
                // holds a matching value.
                logout(com.msg_command, sender, e);
                func.EnableTaskManager();
                ShowStartMenu();
                UnhookWindowsHookEx(intLLKey);
                Method.taskbar tb = new Method.taskbar();
                tb.SetTaskbarState(taskbar.AppBarStates.AlwaysOnTop);
                tb.ShowTaskbar();
                TopMost = true;
                this.BringToFront();
                this.Focus();
                // Resumes only from paused or stopped, so a player that is already playing or
                // buffering is left alone.
                if (wmp1.playState == WMPLib.WMPPlayState.wmppsPaused || wmp1.playState == WMPLib.WMPPlayState.wmppsStopped)
                {
                    wmp1.Ctlcontrols.play();
                }

                mnu_closethis.Visible = false;
                hideadmin_menu();
                txtStdCode.Text = "";
                txtStdCode.Focus();
                msg.status = 200;
                msg.message = "Exit ออกจากระบบ สำเร็จ";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "Exit ออกจากระบบ สำเร็จ", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
            }
            catch (Exception ex)
            {
                msg.status = 500;
                msg.message = "Exit ออกจากระบบ ล้มเหลว";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "Exit ออกจากระบบ ล้มเหลว", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);

            }

        }
        /// <summary>
        /// Exit program with admin command
        /// </summary>
        private void mnu_close_Click(object sender, EventArgs e)
        {


            // Exits the program. Setting _altF4Pressed before Close is what lets FormClosing allow
            // the close and restore the shell; without it the close would be cancelled.
            try
            {
                _altF4Pressed = true;
                logout(com.msg_command, sender, e);
                msg.status = 200;
                msg.message = "ผู้ดูแลระบบสั่งปิดโปรแกรม EXIT_PROGRAM OFFLINE";
                PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "ผู้ดูแลระบบสั่งปิดโปรแกรม EXIT_PROGRAM OFFLINE", com.std_code);
                PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                Close();
            }
            catch
            {
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Notification Controler
        /// </summary>
        private void timer6_Tick(object sender, EventArgs e)
        {
            timer6.Enabled = false;
        }

        #region "Admin Menu Controler"

        private void sHUTDOWNALLToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Shows the about box modally; the tray menu waits until it is closed.
        /// </summary>
        private void mnu_about_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.ShowDialog();
            frm.Focus();
        }

        /// <summary>
        /// Asks for confirmation, defaulting to No. It then sends the sign-out record, stops the
        /// hub connection and shuts down at once. The shutdown is started here directly, not
        /// through logout's command switch.
        /// </summary>
        private void mnu_shutdownthis_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("คุณต้องการ SHUTDOWN เครื่องนี้ใช่หรือไม่ ?", "คำยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    logout(com.msg_command, sender, e);
                    msg.status = 200;
                    msg.message = "shutdown are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "shutdown is successed", com.std_code);
                    Method.log.Write(errlog, msg);
                    if (this.conn.Connection != null)
                    {
                        conn.Connection.Stop();
                    }
                    Process.Start("shutdown", "/s /t 0");



                }
                catch (Exception ex)
                {
                    msg.status = 500;
                    msg.message = "shutdown are fail [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "shutdown are fail", com.std_code);
                    Method.log.Write(errlog, msg);
                }
            }
        }

        /// <summary>
        /// Same sequence as mnu_shutdownthis_Click, but ends with shutdown /r /t 0 to restart
        /// instead of power off.
        /// </summary>
        private void mnu_restartthis_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("คุณต้องการ RESTART เครื่องนี้ใช่หรือไม่ ?", "คำยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    logout(com.msg_command, sender, e);
                    msg.status = 200;
                    msg.message = "restart are successed [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "restart are successed", com.std_code);
                    Method.log.Write(errlog, msg);
                    if (this.conn.Connection != null)
                    {
                        conn.Connection.Stop();
                    }
                    Process.Start("shutdown", "/r /t 0");



                }
                catch (Exception ex)
                {
                    msg.status = 500;
                    msg.message = "restart are fail [Command : " + com.msg_command + " Sent by " + com.pc_name_sender + " response by " + com.pc_name_receiver + " ]";
                    Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "restart are fail", com.std_code);
                    Method.log.Write(errlog, msg);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then builds a SIGNOUTALL record with status 300. Sender,
        /// receiver, command, status and message are each RSA-encrypted. Each receiving machine
        /// that matches the name runs signoutall and relocks. Nothing is sent while the connection
        /// has no id.
        /// </summary>
        private void Signout_all(object sender, EventArgs e, string pcname_or_workgroup)
        {

            var s = new Security();
            if (MessageBox.Show("คุณต้องการ ล็อกหน้าจอ เครื่องอื่น ใช่หรือไม่ ? { " + pcname_or_workgroup + " } ", "คำยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    // This local com hides the form-level field, so the catch below logs the
                    // std_code of this unsent record.
                    computers com = new computers();
                    if (conn.Connection.ConnectionId != null)
                    {
                        com.connection_id = conn.Connection.ConnectionId;
                    }
                    RSAKeys keys = new RSAKeys();
                    com.pc_name_sender = s.Encrypt_RSA(System.Environment.MachineName, keys);
                    com.pc_name_receiver = s.Encrypt_RSA(pcname_or_workgroup, keys);
                    com.msg_command = s.Encrypt_RSA("SIGNOUTALL", keys);
                    com.status = s.Encrypt_RSA("300", keys);
                    com.message = s.Encrypt_RSA("ปลดล็อกหน้าจอทุกเครื่อง", keys);

                    // Invoke's task is not awaited. The catch therefore only sees exceptions
                    // raised while building the record or starting the call, not a failed
                    // delivery.
                    if (conn.Connection.ConnectionId != null)
                    {
                        conn.HubProxy.Invoke("Send", com);
                    }

                }
                catch (Exception ex)
                {
                    lblConnectstatus.Text = "ไม่สามารถล็อกหน้าจอเครื่องได้ เนื่องจากการเชื่อมต่อไปยัง Server ไม่สมบูรณ์ : กรุณารอสักครู่..เรากำลังพยายามเชื่อมต่ออยู่ หรือ ติดต่อเจ้าหน้าที่....";
                    msg.status = 500;
                    msg.message = "ไม่สามารถล็อกหน้าจอทุกเครื่องได้ เนื่องจากการเชื่อมต่อไปยัง Server ไม่สมบูรณ์ : กรุณารอสักครู่..เรากำลังพยายามเชื่อมต่ออยู่ หรือ ติดต่อเจ้าหน้าที่.... " + ex.ToString();
                    PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "Connot signout ", com.std_code);
                    PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                    txtStdCode.Enabled = true;
                    txtStdCode.Focus();
                    timer5.Enabled = true;
                }
            }
        }

        private void mnu_exitall_Click(object sender, EventArgs e)
        {

        }

        private void mnu_closeall_Click(object sender, EventArgs e)
        {

        }

        private void mnu_restartall_Click(object sender, EventArgs e)
        {

        }

        private void mnu_shutdownall_Click(object sender, EventArgs e)
        {

        }

        private void signin_all(object sender, EventArgs e, string pcname_or_workgroup)
        {
            var s = new Security();
            if (MessageBox.Show("คุณต้องการ ปลดล็อกหน้าจอ เครื่องอื่น  ๆ ใช่หรือไม่ ? { " + pcname_or_workgroup + " }  ", "คำยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    computers com = new computers();
                    if (conn.Connection.ConnectionId != null)
                    {
                        com.connection_id = conn.Connection.ConnectionId;
                    }
                    RSAKeys keys = new RSAKeys();
                    com.pc_name_sender = s.Encrypt_RSA(System.Environment.MachineName, keys);
                    com.pc_name_receiver = s.Encrypt_RSA(pcname_or_workgroup, keys);
                    com.msg_command = s.Encrypt_RSA("SIGNINALL", keys);
                    com.status = s.Encrypt_RSA("300", keys);
                    com.message = s.Encrypt_RSA("Admin สั่งให้เครื่องอื่น ๆ เข้าสู่ระบบทุกเครื่อง", keys);

                    if (conn.Connection.ConnectionId != null)
                    {
                        conn.HubProxy.Invoke("Send", com);
                    }

                }
                catch (Exception ex)
                {
                    lblConnectstatus.Text = "ไม่สามารถสั่งปลดล็อกเครื่องอื่น ๆ ได้ เนื่องจากการเชื่อมต่อไปยัง Server ไม่สมบูรณ์ : กรุณารอสักครู่..เรากำลังพยายามเชื่อมต่ออยู่ หรือ ติดต่อเจ้าหน้าที่....";
                    lblConnectstatus.ForeColor = Color.Red;
                    msg.status = 500;
                    msg.message = "ไม่สามารถสั่งปลดล็อกเครื่องได้ เนื่องจากการเชื่อมต่อไปยัง Server ไม่สมบูรณ์ : กรุณารอสักครู่..เรากำลังพยายามเชื่อมต่ออยู่ หรือ ติดต่อเจ้าหน้าที่.... " + ex.ToString();
                    PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "Cannot unlock screen Receiver is : " + pcname_or_workgroup, com.std_code);
                    PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                    txtStdCode.Enabled = true;
                    txtStdCode.Focus();
                    timer5.Enabled = true;
                }

            }
        }

        private void mnu_signinall_Click(object sender, EventArgs e)
        {

        }

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the user list form modally; the tray menu is blocked until it closes.
        /// </summary>
        private void mnu_addstudent_Click(object sender, EventArgs e)
        {
            frmStudents f = new frmStudents();
            f.ShowDialog();

            f.Focus();
        }



        /// <summary>
        /// Every per-group menu handler passes its own trimmed Text as the receiver. Changing an
        /// item's Text in the designer therefore changes which workgroup the command reaches, and
        /// "ALL" reaches every machine.
        /// </summary>
        private void mnu_signout_journal_Click(object sender, EventArgs e)
        {
            Signout_all(sender, e, mnu_signout_journal.Text.Trim());
        }

        private void mnu_signout_librarian_Click(object sender, EventArgs e)
        {
            Signout_all(sender, e, mnu_signout_librarian.Text.Trim());
        }

        private void mnu_closeprogram_lab3_Click(object sender, EventArgs e)
        {
            closeprogram_all(sender, e, mnu_closeprogram_lab3.Text.Trim());
        }

        private void mnu_restart_lab1_Click(object sender, EventArgs e)
        {
            restart_all(sender, e, mnu_restart_lab1.Text.Trim());
        }

        private void mnu_signin_lab1_Click(object sender, EventArgs e)
        {
            signin_all(sender, e, mnu_signin_lab1.Text.Trim());
        }

        private void mnu_signin_all_Click(object sender, EventArgs e)
        {
            signin_all(sender, e, mnu_signin_all.Text.Trim());
        }

        private void mnu_signin_lab2_Click(object sender, EventArgs e)
        {
            signin_all(sender, e, mnu_signin_lab2.Text.Trim());

        }

        private void mnu_signin_lab3_Click(object sender, EventArgs e)
        {
            signin_all(sender, e, mnu_signin_lab3.Text.Trim());
        }

        private void mnu_signin_circuration_Click(object sender, EventArgs e)
        {
            signin_all(sender, e, mnu_signin_circuration.Text.Trim());
        }

        private void mnu_signin_librarian_Click(object sender, EventArgs e)
        {
            signin_all(sender, e, mnu_signin_librarian.Text.Trim());
        }

        private void mnu_signin_libcenter_Click(object sender, EventArgs e)
        {
            signin_all(sender, e, mnu_signin_libcenter.Text.Trim());
        }

        private void mnu_signin_opac_Click(object sender, EventArgs e)
        {
            signin_all(sender, e, mnu_signin_opac.Text.Trim());
        }

        private void mnu_signin_journal_Click(object sender, EventArgs e)
        {
            signin_all(sender, e, mnu_signin_journal.Text.Trim());
        }

        private void mnu_signout_all_Click(object sender, EventArgs e)
        {
            Signout_all(sender, e, mnu_signout_all.Text.Trim());
        }

        private void mnu_signout_opac_Click(object sender, EventArgs e)
        {
            Signout_all(sender, e, mnu_signout_opac.Text.Trim());
        }

        private void mnu_signout_libcenter_Click(object sender, EventArgs e)
        {
            Signout_all(sender, e, mnu_signout_libcenter.Text.Trim());
        }

        private void mnu_signout_circuration_Click(object sender, EventArgs e)
        {
            Signout_all(sender, e, mnu_signout_circuration.Text.Trim());
        }

        private void mnu_signout_lab3_Click(object sender, EventArgs e)
        {
            Signout_all(sender, e, mnu_signout_lab3.Text.Trim());
        }

        private void mnu_signout_lab2_Click(object sender, EventArgs e)
        {
            Signout_all(sender, e, mnu_signout_lab2.Text.Trim());
        }

        private void mnu_signout_lab1_Click(object sender, EventArgs e)
        {
            Signout_all(sender, e, mnu_signout_lab1.Text.Trim());
        }

        /// <summary>
        /// Asks for confirmation and sends CLOSEALL to the named target. Matching machines sign out
        /// and exit through mnu_close_Click, after which they ignore hub commands. Without a
        /// connection id the method returns silently. Only HttpRequestException is caught.
        /// </summary>
        private void closeprogram_all(object sender, EventArgs e, string pcname_or_workgroup)
        {
            var s = new Security();
            if (MessageBox.Show("คุณต้องการ ปิดโปรแกรมเครื่องอื่น ๆ ใช่หรือไม่ {" + pcname_or_workgroup + "} (หลังจากใช้คำสั่งนี้จะไม่สามารถควบคุมเครื่องอื่นๆ ได้อีกต่อไป) ?", "คำยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    computers com = new computers();
                    RSAKeys keys = new RSAKeys();
                    if (conn.Connection.ConnectionId != null)
                    {
                        com.connection_id = conn.Connection.ConnectionId;
                        com.pc_name_sender = s.Encrypt_RSA(System.Environment.MachineName, keys);
                        com.pc_name_receiver = s.Encrypt_RSA(pcname_or_workgroup, keys);
                        com.msg_command = s.Encrypt_RSA("CLOSEALL", keys);
                        com.status = s.Encrypt_RSA("300", keys);
                        com.message = s.Encrypt_RSA("ปิดโปรแกรมเครื่องอื่น ๆ", keys);
                        conn.HubProxy.Invoke("Send", com);
                    }

                }
                catch (HttpRequestException x)
                {
                    lblConnectstatus.Text = "ไม่สามารถสั่งปิดโปรแกรมเครื่องอื่น ๆ ได้ เนื่องจากการเชื่อมต่อไปยัง Server ไม่สมบูรณ์ : กรุณารอสักครู่..เรากำลังพยายามเชื่อมต่ออยู่ หรือ ติดต่อเจ้าหน้าที่....";
                    lblConnectstatus.ForeColor = Color.Red;
                    msg.status = 500;
                    msg.message = "ไม่สามารถสั่งปิดโปรแกรามเครื่องอื่น ๆ ได้ เนื่องจากการเชื่อมต่อไปยัง Server ไม่สมบูรณ์ : กรุณารอสักครู่..เรากำลังพยายามเชื่อมต่ออยู่ หรือ ติดต่อเจ้าหน้าที่....";
                    PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "Closing this program on other pc are fail", com.std_code);
                    PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                    txtStdCode.Enabled = true;
                    txtStdCode.Focus();
                    timer5.Enabled = true;
                }



            }
        }

        private void mnu_closeprogram_all_Click(object sender, EventArgs e)
        {
            closeprogram_all(sender, e, mnu_closeprogram_all.Text.Trim());
        }

        private void mnu_restart_lab2_Click(object sender, EventArgs e)
        {
            restart_all(sender, e, mnu_restart_lab2.Text.Trim());
        }

        private void mnu_closeprogram_lab1_Click(object sender, EventArgs e)
        {
            closeprogram_all(sender, e, mnu_closeprogram_lab1.Text.Trim());
        }


        private void mnu_closeprogram_lab2_Click(object sender, EventArgs e)
        {
            closeprogram_all(sender, e, mnu_closeprogram_lab2.Text.Trim());
        }



        private void mnu_closeprogram_circuration_Click(object sender, EventArgs e)
        {
            closeprogram_all(sender, e, mnu_closeprogram_circuration.Text.Trim());
        }

        private void mnu_closeprogram_librarian_Click(object sender, EventArgs e)
        {
            closeprogram_all(sender, e, mnu_closeprogram_librarian.Text.Trim());
        }

        private void mnu_closeprogram_libcenter_Click(object sender, EventArgs e)
        {
            closeprogram_all(sender, e, mnu_closeprogram_libcenter.Text.Trim());
        }

        private void mnu_closeprogram_opac_Click(object sender, EventArgs e)
        {
            closeprogram_all(sender, e, mnu_closeprogram_opac.Text.Trim());
        }

        private void mnu_closeprogram_journal_Click(object sender, EventArgs e)
        {
            closeprogram_all(sender, e, mnu_closeprogram_journal.Text.Trim());
        }

        /// <summary>
        /// Same pattern with SHUTDOWN. Matching machines that pass func.IsCanAction send their
        /// sign-out record and power off once it is delivered.
        /// </summary>
        private void shutdown_all(object sender, EventArgs e, string pcname_or_workgroup)
        {
            var s = new Security();
            if (MessageBox.Show("คุณต้องการ Shutdown เครื่องอื่น  ๆ  ใช่หรือไม่  {" + pcname_or_workgroup + "} ?", "คำยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    computers com = new computers();
                    RSAKeys keys = new RSAKeys();
                    if (conn.Connection.ConnectionId != null)
                    {
                        com.connection_id = conn.Connection.ConnectionId;
                        com.pc_name_sender = s.Encrypt_RSA(System.Environment.MachineName, keys);
                        com.pc_name_receiver = s.Encrypt_RSA(pcname_or_workgroup, keys);
                        com.msg_command = s.Encrypt_RSA("SHUTDOWN", keys);
                        com.status = s.Encrypt_RSA("300", keys);
                        com.message = s.Encrypt_RSA("Admin สั่งให้เครื่องอื่น ๆ Shutdown", keys);
                        conn.HubProxy.Invoke("Send", com);
                    }

                }
                catch (HttpRequestException x)
                {
                    lblConnectstatus.Text = "ไม่สามารถสั่งปิดเครื่องได้ เนื่องจากการเชื่อมต่อไปยัง Server ไม่สมบูรณ์ : กรุณารอสักครู่..เรากำลังพยายามเชื่อมต่ออยู่ หรือ ติดต่อเจ้าหน้าที่....";
                    msg.status = 500;
                    msg.message = "ไม่สามารถสั่งปิดเครื่องได้ เนื่องจากการเชื่อมต่อไปยัง Server ไม่สมบูรณ์ : กรุณารอสักครู่..เรากำลังพยายามเชื่อมต่ออยู่ หรือ ติดต่อเจ้าหน้าที่....";
                    PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "Shutdown are fail", com.std_code);
                    PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                    txtStdCode.Enabled = true;
                    txtStdCode.Focus();
                    timer5.Enabled = true;
                }



            }
        }

        private void mnu_shutdown_lab1_Click(object sender, EventArgs e)
        {
            shutdown_all(sender, e, mnu_shutdown_lab1.Text.Trim());
        }

        private void mnu_shutdown_lab2_Click(object sender, EventArgs e)
        {
            shutdown_all(sender, e, mnu_shutdown_lab2.Text.Trim());
        }

        private void mnu_shutdown_lab3_Click(object sender, EventArgs e)
        {
            shutdown_all(sender, e, mnu_shutdown_lab3.Text.Trim());
        }

        private void mnu_shutdown_circuration_Click(object sender, EventArgs e)
        {
            shutdown_all(sender, e, mnu_shutdown_circuration.Text.Trim());
        }

        private void mnu_shutdown_librarian_Click(object sender, EventArgs e)
        {
            shutdown_all(sender, e, mnu_shutdown_librarian.Text.Trim());
        }

        private void mnu_shutdown_libcenter_Click(object sender, EventArgs e)
        {
            shutdown_all(sender, e, mnu_shutdown_libcenter.Text.Trim());
        }

        private void mnu_shutdown_opac_Click(object sender, EventArgs e)
        {
            shutdown_all(sender, e, mnu_shutdown_opac.Text.Trim());
        }

        private void mnu_shutdown_journal_Click(object sender, EventArgs e)
        {
            shutdown_all(sender, e, mnu_shutdown_journal.Text.Trim());
        }

        private void mnu_shutdown_all_Click(object sender, EventArgs e)
        {
            shutdown_all(sender, e, mnu_shutdown_all.Text.Trim());
        }

        /// <summary>
        /// Same pattern with RESTART. Matching machines that pass func.IsCanAction send their
        /// sign-out record and restart once it is delivered.
        /// </summary>
        private void restart_all(object sender, EventArgs e, string pcname_or_workgroup)
        {
            var s = new Security();
            if (MessageBox.Show("คุณต้องการ Restart เครื่องอื่น  ๆ ใช่หรือไม่ ? {" + pcname_or_workgroup + "} ", "คำยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    computers com = new computers();
                    RSAKeys keys = new RSAKeys();
                    if (conn.Connection.ConnectionId != null)
                    {
                        com.connection_id = conn.Connection.ConnectionId;
                        com.pc_name_sender = s.Encrypt_RSA(System.Environment.MachineName, keys);
                        com.pc_name_receiver = s.Encrypt_RSA(pcname_or_workgroup, keys);
                        com.msg_command = s.Encrypt_RSA("RESTART", keys);
                        com.status = s.Encrypt_RSA("300", keys);
                        com.message = s.Encrypt_RSA("Admin สั่งให้เครื่องอื่น ๆ Restart", keys);
                        conn.HubProxy.Invoke("Send", com);
                    }

                }
                catch (HttpRequestException x)
                {
                    lblConnectstatus.Text = "ไม่สามารถสั่ง Restart เครื่องได้ เนื่องจากการเชื่อมต่อไปยัง Server ไม่สมบูรณ์ : กรุณารอสักครู่..เรากำลังพยายามเชื่อมต่ออยู่ หรือ ติดต่อเจ้าหน้าที่....";
                    msg.status = 500;
                    msg.message = "ไม่สามารถสั่ง restart เครื่องได้ เนื่องจากการเชื่อมต่อไปยัง Server ไม่สมบูรณ์ : กรุณารอสักครู่..เรากำลังพยายามเชื่อมต่ออยู่ หรือ ติดต่อเจ้าหน้าที่....";
                    PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "restart are fail", com.std_code);
                    PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                    txtStdCode.Enabled = true;
                    txtStdCode.Focus();
                    timer5.Enabled = true;
                }



            }
        }
        #endregion

        private void mnu_restart_all_Click(object sender, EventArgs e)
        {
            restart_all(sender, e, mnu_restart_all.Text.Trim());
        }

        private void mnu_restart_lab3_Click(object sender, EventArgs e)
        {
            restart_all(sender, e, mnu_restart_lab3.Text.Trim());
        }

        private void mnu_restart_circuration_Click(object sender, EventArgs e)
        {
            restart_all(sender, e, mnu_restart_circuration.Text.Trim());
        }

        private void mnu_restart_librarian_Click(object sender, EventArgs e)
        {
            restart_all(sender, e, mnu_restart_librarian.Text.Trim());
        }

        private void mnu_restart_libcenter_Click(object sender, EventArgs e)
        {
            restart_all(sender, e, mnu_restart_libcenter.Text.Trim());
        }

        private void mnu_restart_opac_Click(object sender, EventArgs e)
        {
            restart_all(sender, e, mnu_restart_opac.Text.Trim());
        }

        private void mnu_restart_journal_Click(object sender, EventArgs e)
        {
            restart_all(sender, e, mnu_restart_journal.Text.Trim());
        }

        /// <summary>
        /// Enter in the typed-target box copies the name into all five target boxes, then sends.
        /// For example, typing "LAB3" in the sign-out box also fills the sign-in, restart, shutdown
        /// and close boxes.
        /// </summary>
        private void mnu_signout_pcname_or_workgroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                string pc = mnu_signout_pcname_or_workgroup.Text.Trim();
                autoshowpcname(pc);
                Signout_all(sender, e, mnu_signout_pcname_or_workgroup.Text.Trim());
            }
        }

        private void mnu_signin_pcname_or_workgroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                string pc = mnu_signin_pcname_or_workgroup.Text.Trim();
                autoshowpcname(pc);
                signin_all(sender, e, mnu_signin_pcname_or_workgroup.Text.Trim());
            }
        }

        /// <summary>
        /// Keeps the five target text boxes identical so the last typed target is ready in every
        /// submenu.
        /// </summary>
        private void autoshowpcname(string pcname)
        {
            mnu_closeprogram_pcname_or_workgroup.Text = pcname;
            mnu_signout_pcname_or_workgroup.Text = pcname;
            mnu_shutdown_pcname_or_workgroup.Text = pcname;
            mnu_restart_pcname_or_workgroup.Text = pcname;
            mnu_signin_pcname_or_workgroup.Text = pcname;
        }

        private void mnu_closeprogram_pcname_or_workgroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                string pc = mnu_closeprogram_pcname_or_workgroup.Text.Trim();
                autoshowpcname(pc);
                closeprogram_all(sender, e, mnu_closeprogram_pcname_or_workgroup.Text.Trim());
            }


        }

        private void mnu_shutdown_pcname_or_workgroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                string pc = mnu_shutdown_pcname_or_workgroup.Text.Trim();
                autoshowpcname(pc);
                shutdown_all(sender, e, mnu_shutdown_pcname_or_workgroup.Text.Trim());
            }
        }

        private void mnu_restart_pcname_or_workgroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                string pc = mnu_restart_pcname_or_workgroup.Text.Trim();
                autoshowpcname(pc);
                restart_all(sender, e, mnu_restart_pcname_or_workgroup.Text.Trim());
            }
        }

        /// <summary>
        /// Hands the configured statistics address to the shell, which opens it with its default
        /// handler.
        /// </summary>
        private void mnu_report_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(reConfig.WebStats);
        }

        private void frmPCSTATUBRU_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One-shot sign-out: it calls mnuExit_Click on the first tick and then disables itself.
        /// </summary>
        public void timer7_Tick(object sender, EventArgs e)
        {
            mnuExit_Click(sender, e);
            timer7.Enabled = false;
        }

        private void mnu_decode_Click(object sender, EventArgs e)
        {
            frmDecode f = new frmDecode();
            f.ShowDialog();
        }

        /// <summary>
        /// Any move or resize by the user snaps the form back to maximized, so the lock screen
        /// keeps covering the desktop.
        /// </summary>
        private void frmPCSTATUBRU_ResizeEnd(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// One-shot fallback ten seconds after it is enabled. It re-enables the input box and
        /// unlocks offline if the typed text is a mini-admin code, hiding the close-program items.
        /// Otherwise it shows a red message if the connection still has no id. Any exception,
        /// including a connection object that does not yet exist, is swallowed.
        /// </summary>
        private void t_timerout_Tick(object sender, EventArgs e)
        {
            txtStdCode.Enabled = true;

            try
            {

                if (func.IsAdminSignin(txtStdCode.Text.Trim()))
                {

                    this.Visible = false;
                    std_code = txtStdCode.Text;
                    txtStdCode.Text = "";
                    var tb = new taskbar();

                    tb.SetTaskbarState(taskbar.AppBarStates.AlwaysOnTop);
                    tb.ShowTaskbar();
                    mnu_closethis.Visible = false;
                    mnu_closeprogram_all.Visible = false;
                    func.EnableStartMenu();
                    func.EnableXAMLStartMenu();
                    this.wmp1.Ctlcontrols.pause();
                }
                else
                {
                    if (conn.Connection.ConnectionId == null)
                    {
                        lblConnectstatus.Text = "ไม่สามารถเชื่อมต่อ Server ได้ กรุณาติดต่อเจ้าหน้าที่ค่ะ !!!";
                        lblConnectstatus.ForeColor = Color.Red;
                    }
                }



            }
            catch
            {

            }


            t_timerout.Enabled = false;
        }

        private void mnu_signin_movie_room_Click(object sender, EventArgs e)
        {
            signin_all(sender, e, mnu_signin_movie_room.Text.Trim());
        }

        private void mnu_signout_movie_room_Click(object sender, EventArgs e)
        {
            Signout_all(sender, e, mnu_signout_movie_room.Text.Trim());
        }

        private void mnu_restart_movie_room_Click(object sender, EventArgs e)
        {
            restart_all(sender, e, mnu_restart_movie_room.Text.Trim());
        }

        private void mnu_shutdown_movie_room_Click(object sender, EventArgs e)
        {
            shutdown_all(sender, e, mnu_shutdown_movie_room.Text.Trim());
        }

        private void mnu_closeprogram_movie_room_Click(object sender, EventArgs e)
        {
            closeprogram_all(sender, e, mnu_closeprogram_movie_room.Text.Trim());
        }

        /// <summary>
        /// Escape pressed while the form has focus starts a fresh connection attempt.
        /// </summary>
        private void frmPCSTATUBRU_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {

                ConnectAsync(sender, e);
            }
        }

        #region BrowserEvents
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }
        #endregion "BrowserEvents"


        #endregion Clients

        #region Wmp
        private void wmp1_OpenStateChange(object sender, _WMPOCXEvents_OpenStateChangeEvent e)
        {

        }


        /// <summary>
        /// Any key over the video reveals the code box. Escape additionally starts a reconnect.
        /// </summary>
        private void wmp1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            showctrl();
            if (e.KeyCode == Keys.Escape)
            {
                ConnectAsync(sender, e);
            }
        }

        /// <summary>
        /// Key and mouse releases over the video both reveal the code box, so touching the screen
        /// brings the prompt back.
        /// </summary>
        private void wmp1_KeyUpEvent(object sender, _WMPOCXEvents_KeyUpEvent e)
        {
            showctrl();
        }

        private void wmp1_MouseUpEvent(object sender, _WMPOCXEvents_MouseUpEvent e)
        {
            showctrl();
        }

        private void wmp1_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {

        }

        #endregion Wmp

        #region "StdCode Event"
        /// <summary>
        /// Sends a typed code to the server. It records the text in std_code and disables input
        /// until a reply or timeout re-enables it. When disconnected it only calls ConnectAsync,
        /// whose failure branch can still sign an admin or employee in offline from std_code. When
        /// connected it builds a usage record, encrypts it with a key derived from the connection
        /// id and sends it.
        /// </summary>
        private void StdCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            std_code = txtStdCode.Text.Trim();
            txtStdCode.Enabled = false;

            // Requires both an id and the Connected state. A connection that exists but is
            // reconnecting still takes the ConnectAsync path.
            if (conn.Connection.ConnectionId == null || conn.Connection.State != Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
            {
                ConnectAsync(sender, e);
            }
            else
            {
                computer_details pcinfo = new computer_details();
                func.GetWorkGroup(pcinfo);


                computers com = new computers();
                com.hub_server = reConfig.ServerURI;
                Security security = new Security();
                // Admin codes are tagged SIGNIN_OFFLINE with status 800; every other code is a
                // SET_STAT usage record with status 400. The server's reply decides what SetText
                // does.
                if (security.GeneratePassphrase(std_code) == "SUPER_ADMIN_PASSPHRASE_HASH_PLACEHOLDER" || func.IsAdminSignin(std_code))
                {
                    com.msg_command = "SIGNIN_OFFLINE";
                    com.msg_message = "ผู้ดูแลระบบเข้าสู่ระบบด้วยวิธี Offline";
                    com.status = "800";
                    com.message = "Admin signin offline";
                }
                else
                {
                    com.msg_command = "SET_STAT";
                    com.msg_message = "บันทึกสถิติการใช้งานเครื่องคอมพิวเตอร์";
                    com.status = "400";
                    com.message = "Set statistic of pc usage";
                }

                // Identity fields come from func.GetWorkGroup and func's network helpers. The
                // receiver name is fixed, and the code is re-read from the box rather than from
                // std_code.
                com.msg_nameofuser = pcinfo.username;
                com.pc_local_ip = func.GetLocalIPAddress();
                com.pc_mac_address = func.GetMACAddress();
                com.pc_name_receiver = "SERVER2017";
                com.pc_name_sender = pcinfo.computer_name;
                com.pc_username = pcinfo.username;
                com.pc_workgroup = pcinfo.workgroup;
                com.std_code = txtStdCode.Text.Trim();

                // Guest codes only count on LAB1, LAB2, LAB3 and IT_ROOM machines. For example, on
                // a LAB1 machine typing tmp_male sets the external-visitor user type and the
                // TRAINNING_ROOM message, while the same text elsewhere is sent as a student code.
                if ((com.pc_workgroup == "LAB1" || com.pc_workgroup == "LAB2" || com.pc_workgroup == "LAB3" || com.pc_workgroup == "IT_ROOM")
                    && (txtStdCode.Text.Trim() == tmp_male || txtStdCode.Text.Trim() == tmp_female))
                {
                    com.user_type = "บุคคลภายนอก";
                    com.message = "TRAINNING_ROOM";
                }
                else
                {
                    com.user_type = "นักศึกษา";
                }


                if (conn.Connection.ConnectionId != null)
                {
                    com.connection_id = conn.Connection.ConnectionId;
                }

                // Fills the start date and time and leaves the end fields empty. The sign-out
                // record sent by logout carries status 900 instead.
                func.GetCurrentDateTime(out string date, out string time);
                com.use_start_date = date;
                com.use_start_time = time;
                com.use_end_date = "";
                com.use_end_time = "";

                computers data = new computers();
                RSAKeys keys = new RSAKeys();
                // The key material depends on connection_id, so this must run after connection_id
                // is copied onto the record above. Moving it earlier would derive keys the server
                // does not expect.
                keys.secretkey = security.GeneratePassphrase(com.connection_id + "Server");
                security.generatekeys(keys);
                // Writes the encrypted fields into data. Only data is sent; com stays readable and
                // is used for the log entries below.
                func.Encode(keys, com, data, msg, this.Name, sender, e);

                try
                {

                    // The id is checked again before sending. Invoke is not awaited, so status 200
                    // here means the call was started, not that the server accepted it.
                    if (conn.Connection.ConnectionId != null)
                    {
                        conn.HubProxy.Invoke("Send", data);

                        msg.status = 200;
                        msg.message = "conn.HubProxy.Invoke is successfully";
                        PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), this.com.msg_command + " " + this.com.msg_message + "conn.HubProxy.Invoke is successfully", Security.Secret_key(com.std_code));
                        PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                    }

                    else
                    {
                        // No id: status 500 is recorded, input re-enabled and the two-second
                        // reconnect timer started. The finally block below reads this status.
                        msg.status = 500;
                        msg.message = "Connection is null";
                        PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), this.com.msg_command + " " + this.com.msg_message + " Connection is null", Security.Secret_key(com.std_code));
                        PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                        txtStdCode.Enabled = true;
                        txtStdCode.Focus();
                        timer5.Enabled = true;
                    }
                    // Send a message to server;

                }
                catch (Exception ex)
                {
                    // A send that throws shows the exception text in the status line and
                    // re-enables input. It does not start the reconnect timer.
                    lblConnectstatus.Text = " Cannot send data to server : " + ex.Message;
                    msg.status = 500;
                    msg.message = "Cannot send data to server";
                    PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), this.com.msg_command + " " + this.com.msg_message + " Cannot send data to server ", Security.Secret_key(com.std_code));
                    PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                    txtStdCode.Enabled = true;
                    txtStdCode.Focus();

                }

                finally
                {

                    // Runs after every send attempt. A super-admin code whose send ended with
                    // status 500 still unlocks with the full admin menu, and the taskbar is shown.
                    if (security.GeneratePassphrase(std_code) == "SUPER_ADMIN_PASSPHRASE_HASH_PLACEHOLDER" && msg.status == 500)
                    {
                        try
                        {

                            var tb = new taskbar();

                            tb.SetTaskbarState(taskbar.AppBarStates.AlwaysOnTop);
                            tb.ShowTaskbar();

                            IsSignin = true;
                            this.Visible = false;
                            showadmin_menu(false);
                            msg.status = 500;
                            msg.message = "ผู้ดูแลระบบสั่งปิดโปรแกรม CLOSE_OFFLINE โดยไม่ได้เชื่อมต่อ SERVER ";
                            PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, e.ToString(), "ผู้ดูแลระบบสั่งปิดโปรแกรม CLOSE_OFFLINE  โดยไม่ได้เชื่อมต่อ SERVER ", this.com.std_code);
                            PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                        }
                        catch { }
                    }

                }

            }
        }

        /// <summary>
        /// Only Enter is handled. It first starts the auto-close batch file, copying it and its
        /// companion from the server paths if the local batch is missing, then runs the sign-in
        /// send. A batch failure is logged and sign-in still proceeds.
        /// </summary>
        private void txtStdCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {

                try
                {
                    if (System.IO.File.Exists(reConfig.AutocloseBatfileLocal))
                    {
                        Process.Start(reConfig.AutocloseBatfileLocal);
                    }
                    else
                    {
                        System.IO.File.Copy(PCSTAT_TELBEFEN_v1.Resources.reConfig.AutocloseBatfileServer, PCSTAT_TELBEFEN_v1.Resources.reConfig.AutocloseBatfileLocal, true);
                        System.IO.File.Copy(PCSTAT_TELBEFEN_v1.Resources.reConfig.AutoCloseServer, PCSTAT_TELBEFEN_v1.Resources.reConfig.AutoCloseLocal, true);
                        Process.Start(reConfig.AutocloseBatfileLocal);
                    }
                }
                catch (Exception ex)
                {
                    msg.status = 500;
                    msg.message = "Cannot start the closing batch file";
                    PCSTAT_TELBEFEN_v1.Method.log.SetLog(errlog, msg, this.Name, sender, ex.ToString(), "Cannot start the closing batch file", com.std_code);
                    PCSTAT_TELBEFEN_v1.Method.log.Write(errlog, msg);
                }

                // Called even when the batch step threw, so the code is always submitted on Enter.
                StdCode_KeyPress(sender, e);
            }
        }



        /// <summary>
        /// Guest codes built in the constructor. StdCode_KeyPress compares the typed text to them,
        /// and the gender buttons fill the box with them.
        /// </summary>
        public string tmp_male = "";
        public string tmp_female = "";

        private void frmPCSTATUBRU_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Student path: hides the choice buttons and shows an empty, focused code box with a back
        /// button.
        /// </summary>
        private void btnIsStdTelbefen_Click(object sender, EventArgs e)
        {
            // Is Student Telbefen 
            btnFemale.Visible = false;
            btnMale.Visible = false;
            btnNoStdTelbefen.Visible = false;
            btnIsStdTelbefen.Visible = false;
            txtStdCode.Visible = true;
            btnback.Visible = true;
            txtStdCode.Text = "";
            txtStdCode.Focus();

        }

        /// <summary>
        /// Visitor path: swaps the student/non-student pair for the two gender buttons and hides
        /// the code box.
        /// </summary>
        private void btnNoStdTelbefen_Click(object sender, EventArgs e)
        {
            // Is not a Student Telbefen 
            btnFemale.Visible = true;
            btnMale.Visible = true;
            btnNoStdTelbefen.Visible = false;
            btnIsStdTelbefen.Visible = false;
            txtStdCode.Visible = false;
            btnback.Visible = false;
            txtStdCode.Focus();
        }

        // Show btnForTrainning


        private void showBtnForTrainningRoom()
        {
            // Called only from the constructor. LAB1 and LAB2 machines show the
            // student/non-student pair and all other workgroups hide it.
            btnIsStdTelbefen.Visible = true;
            btnNoStdTelbefen.Visible = true;
        }

        private void hideBtnForTrainningRoom()
        {
            btnIsStdTelbefen.Visible = false;
            btnNoStdTelbefen.Visible = false;
        }

        /// <summary>
        /// Shows the code box and both pairs of choice buttons again and hides the back button
        /// itself. The pairs share positions on the panel.
        /// </summary>
        private void btnback_Click(object sender, EventArgs e)
        {

            btnFemale.Visible = true;
            btnMale.Visible = true;
            btnNoStdTelbefen.Visible = true;
            btnIsStdTelbefen.Visible = true;
            txtStdCode.Visible = true;
            btnback.Visible = false;
        }

        /// <summary>
        /// Fills the box with the female guest code and submits it with a synthetic Enter. Calling
        /// StdCode_KeyPress directly skips the auto-close batch that txtStdCode_KeyPress runs.
        /// </summary>
        private void btnFemale_Click(object sender, EventArgs e)
        {
            // Is Female 
            btnFemale.Visible = false;
            btnMale.Visible = false;
            btnNoStdTelbefen.Visible = false;
            btnIsStdTelbefen.Visible = false;
            btnback.Visible = true;
            txtStdCode.Text = tmp_female;

            txtStdCode.Visible = true;
            StdCode_KeyPress(sender, new KeyPressEventArgs((char)Keys.Enter));
        }

        /// <summary>
        /// Same as btnFemale_Click with the male guest code. The visible code box shows the
        /// submitted value masked, because the box uses the system password character.
        /// </summary>
        private void btnMale_Click(object sender, EventArgs e)
        {
            // Is male             
            btnFemale.Visible = false;
            btnMale.Visible = false;
            btnNoStdTelbefen.Visible = false;
            btnIsStdTelbefen.Visible = false;
            btnback.Visible = true;
            txtStdCode.Text = tmp_male;
            txtStdCode.Visible = true;
            StdCode_KeyPress(sender, new KeyPressEventArgs((char)Keys.Enter));
        }
        #endregion "StdCode Event"

        #endregion "Events"

    }
}
