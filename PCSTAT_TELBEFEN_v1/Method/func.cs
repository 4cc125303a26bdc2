/*
 * Gathers machine facts (host name, first IPv4 address, MAC address and WMI computer-system
 * fields), toggles per-user Explorer and Task Manager registry values, renames the computer
 * through the registry, and decides from fixed name and code lists whether a request may act on
 * this machine. All registry writes go through SetReg, which swallows every failure, so its
 * callers cannot tell whether a value was stored. Encode and Decode pass each string field of a
 * computers object through the RSA helpers. They then record the outcome by filling an ErrLog with
 * log.SetLog and appending it with log.Write. The log class also keeps a per-day, per-code file
 * that GetTimeOut reads and SetTimeOut overwrites to hold a remaining-time counter.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.AccessControl;
using System.Text;
using System.Windows.Forms;
using PCSTAT_TELBEFEN_v1.Models;
using static System.Environment;

namespace PCSTAT_TELBEFEN_v1.Method
{
    /// <summary>
    /// Holds no fields; every member works only from its arguments, the registry, the environment
    /// or WMI, so an instance can be created wherever one is needed.
    /// </summary>
    public class func
    {
        /// <summary>
        /// Writes one value under HKEY_LOCAL_MACHINE or HKEY_CURRENT_USER. It tries CreateSubKey
        /// first and, if anything in that attempt throws, tries again through OpenSubKey with
        /// full-control rights. Any other HKEY string leaves rk null, so both attempts end in a
        /// NullReferenceException that is caught. The method never throws and returns nothing to
        /// show success or failure.
        /// </summary>
        public void SetReg(string HKEY, string subKey, string key, object value, RegistryValueKind RegistryValueKind)
        {
            try
            {
                // The key keeps the access rules it has or inherits; only the value is written.
                RegistryKey rk = null;

                switch (HKEY)
                {
                    case "HKEY_LOCAL_MACHINE":
                        // CreateSubKey opens the key if it already exists. If that fails, the
                        // catch below retries with OpenSubKey.
                        rk = Registry.LocalMachine.CreateSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryOptions.None);
                        break;

                    case "HKEY_CURRENT_USER":
                        rk = Registry.CurrentUser.CreateSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryOptions.None);
                        break;
                }
                using (rk)
                {
                    rk.SetValue(key, value, RegistryValueKind);
                }
            }
            catch
            {
                try
                {
                    RegistryKey rk = null;

                    switch (HKEY)
                    {
                        case "HKEY_LOCAL_MACHINE":
                            // OpenSubKey returns null for a missing key, so the retry only helps
                            // when the key already exists; a null key fails at SetValue and lands
                            // in the empty catch.
                            rk = Registry.LocalMachine.OpenSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
                            break;

                        case "HKEY_CURRENT_USER":
                            rk = Registry.CurrentUser.OpenSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
                            break;
                    }
                    using (rk)
                    {
                        rk.SetValue(key, value, RegistryValueKind);
                    }
                }
                catch
                {

                }

            }

        }

        /// <summary>
        /// Sets the EnableXAMLStartMenu DWORD to 1 for the current user. DisableXAMLStartMenu
        /// writes 0 to the same value, and the EnableStartMenu and DisableStartMenu pair below
        /// follow the same pattern with their own value name.
        /// </summary>
        public void EnableXAMLStartMenu()
        {
            string subKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\";
            string rootKey = "HKEY_CURRENT_USER";

            SetReg(rootKey, subKey, "EnableXAMLStartMenu", 1, RegistryValueKind.DWord);
        }

        public void DisableXAMLStartMenu()
        {
            string subKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\";
            string rootKey = "HKEY_CURRENT_USER";

            SetReg(rootKey, subKey, "EnableXAMLStartMenu", 0, RegistryValueKind.DWord);
        }


        public void EnableStartMenu()
        {
            string subKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\";
            string rootKey = "HKEY_CURRENT_USER";

            SetReg(rootKey, subKey, "EnableStartMenu", 1, RegistryValueKind.DWord);
        }

        public void DisableStartMenu()
        {
            string subKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\";
            string rootKey = "HKEY_CURRENT_USER";

            SetReg(rootKey, subKey, "EnableStartMenu", 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Writes DisableTaskMgr = 1 under the current user's Policies\System key, which Windows
        /// reads to block Task Manager for that user. EnableTaskManager writes 0 to the same value
        /// rather than deleting it.
        /// </summary>
        public void DisableTaskManager()
        {

            string subKey = @"Software\Microsoft\Windows\CurrentVersion\Policies\System\";
            string rootKey = "HKEY_CURRENT_USER";

            SetReg(rootKey, subKey, "DisableTaskMgr", 1, RegistryValueKind.DWord);

        }

        public void EnableTaskManager()
        {

            string subKey = @"Software\Microsoft\Windows\CurrentVersion\Policies\System\";
            string rootKey = "HKEY_CURRENT_USER";

            SetReg(rootKey, subKey, "DisableTaskMgr", 0, RegistryValueKind.DWord);

        }

        /// <summary>
        /// Reads the whole file at path_filename and returns its text untrimmed, so a trailing
        /// newline in the file stays in the result. A missing file, or any read or delete error,
        /// yields "".
        /// </summary>
        public string GetComputerName(string path_filename)
        {
            string computer_name = "";
            StreamReader sr = null;
            try
            {

                if (File.Exists(path_filename))
                {
                    using (sr = new StreamReader(path_filename))
                    {
                        computer_name = sr.ReadToEnd();
                        sr.Close();
                        sr = null;
                        // The file is deleted only when its content has something besides
                        // whitespace, so a blank file is left in place for the next call.
                        if (computer_name.Trim() != "")
                        {
                            File.Delete(path_filename);
                        }
                    }
                }

                return computer_name;
            }
            catch
            {
                computer_name = "";
                sr = null;
                return computer_name;
            }
            finally
            {
                sr = null;
            }
        }

        /// <summary>
        /// Writes the new name to the active and stored computer-name keys in upper case and to the
        /// TCP/IP HostName and NV HostName values in lower case; for example "Lab-07" becomes
        /// "LAB-07" and "lab-07". Because SetReg swallows its own failures, the result is false
        /// only when ComputerName is null and ToUpper throws. A result of true does not mean the
        /// values were written.
        /// </summary>
        public bool ChangeComputerName(string ComputerName)
        {
            try
            {
                string rootkey = "HKEY_LOCAL_MACHINE";
                string[] subkey = {
                        @"SYSTEM\CurrentControlSet\Control\ComputerName\ActiveComputerName",
                        @"SYSTEM\CurrentControlSet\Control\ComputerName\ComputerName",
                        @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters"
                };
                SetReg(rootkey, subkey[0], "ComputerName", ComputerName.ToUpper(), RegistryValueKind.String);
                SetReg(rootkey, subkey[1], "ComputerName", ComputerName.ToUpper(), RegistryValueKind.String);
                SetReg(rootkey, subkey[2], "HostName", ComputerName.ToLower(), RegistryValueKind.String);
                SetReg(rootkey, subkey[2], "NV HostName", ComputerName.ToLower(), RegistryValueKind.String);


                return true;
            }
            catch
            {

                return false;
            }

        }

        /// <summary>
        /// Fills com_encoded with the RSA-encrypted form of each string field of com and copies
        /// connection_id without encrypting it. msg carries the outcome back to the caller: status
        /// 200 on success, or 500 if any step throws. The success log records e.ToString() as the
        /// event name, and the failure log records the exception text instead.
        /// </summary>
        public void Encode(RSAKeys rsakeys, computers com, computers com_encoded, ErrMsg msg, string Thisname, object sender, EventArgs e)
        {
            Security security = new Security();
            ErrLog errLog = new ErrLog();
            try
            {
                com_encoded.std_code = security.Encrypt_RSA(com.std_code, rsakeys);
                com_encoded.hub_server = security.Encrypt_RSA(com.hub_server, rsakeys);
                com_encoded.msg_nameofuser = security.Encrypt_RSA(com.msg_nameofuser, rsakeys);
                com_encoded.pc_local_ip = security.Encrypt_RSA(com.pc_local_ip, rsakeys);
                com_encoded.pc_mac_address = security.Encrypt_RSA(com.pc_mac_address, rsakeys);
                com_encoded.pc_name_receiver = security.Encrypt_RSA(com.pc_name_receiver, rsakeys);
                com_encoded.pc_name_sender = security.Encrypt_RSA(com.pc_name_sender, rsakeys);
                com_encoded.pc_username = security.Encrypt_RSA(com.pc_username, rsakeys);
                com_encoded.pc_workgroup = security.Encrypt_RSA(com.pc_workgroup, rsakeys);
                com_encoded.user_type = security.Encrypt_RSA(com.user_type, rsakeys);
                com_encoded.status = security.Encrypt_RSA(com.status, rsakeys);
                com_encoded.use_end_date = security.Encrypt_RSA(com.use_end_date, rsakeys);
                com_encoded.use_end_time = security.Encrypt_RSA(com.use_end_time, rsakeys);
                com_encoded.use_start_date = security.Encrypt_RSA(com.use_start_date, rsakeys);
                com_encoded.use_start_time = security.Encrypt_RSA(com.use_start_time, rsakeys);
                com_encoded.connection_id = com.connection_id;
                com_encoded.message = security.Encrypt_RSA(com.message, rsakeys);
                com_encoded.msg_command = security.Encrypt_RSA(com.msg_command, rsakeys);
                com_encoded.msg_message = security.Encrypt_RSA(com.msg_message, rsakeys);
                // Runs only after every field has been encrypted; if any Encrypt_RSA call throws,
                // control jumps to the catch and this call is skipped.
                security.DeleteKeyInCSP(rsakeys.secretkey);

                msg.status = 200; msg.message = "Encoded Computer object are successfully";
                // The log user is derived from the plain std_code through Security.Secret_key, not
                // from its encrypted form.
                log.SetLog(errLog, msg, Thisname, sender, e.ToString(), com.msg_command + " " + com.msg_message + "Encode Computer object are successfully", Security.Secret_key(com.std_code));
                log.Write(errLog, msg);
            }
            catch (Exception ex)
            {

                msg.status = 500; msg.message = "Encoding Computer object is fail";
                log.SetLog(errLog, msg, Thisname, sender, ex.ToString(), com.msg_command + " " + com.msg_message + "Encoding Computer object is fail", Security.Secret_key(com.std_code));
                log.Write(errLog, msg);
            }
        }

        /// <summary>
        /// Mirror of Encode: fills com_decode with the decrypted fields of com_encoded, copies
        /// connection_id as it is, and reports 200 or 500 through msg. The failure log reads
        /// com_decode.std_code, which holds the decrypted code only if that first decryption
        /// succeeded; otherwise it holds whatever com_decode already had.
        /// </summary>
        public void Decode(RSAKeys rsakeys, computers com_encoded, computers com_decode, ErrMsg msg, string Thisname, object sender, EventArgs e)
        {
            ErrLog errLog = new ErrLog();
            Security security = new Security();
            try
            {
                var passphrase = security.GeneratePassphrase(com_encoded.connection_id);

                com_decode.std_code = security.Decrypt_RSA(com_encoded.std_code, rsakeys);
                com_decode.hub_server = security.Decrypt_RSA(com_encoded.hub_server, rsakeys);
                com_decode.msg_nameofuser = security.Decrypt_RSA(com_encoded.msg_nameofuser, rsakeys);
                com_decode.pc_local_ip = security.Decrypt_RSA(com_encoded.pc_local_ip, rsakeys);
                com_decode.pc_mac_address = security.Decrypt_RSA(com_encoded.pc_mac_address, rsakeys);
                com_decode.pc_name_receiver = security.Decrypt_RSA(com_encoded.pc_name_receiver, rsakeys);
                com_decode.pc_name_sender = security.Decrypt_RSA(com_encoded.pc_name_sender, rsakeys);
                com_decode.pc_username = security.Decrypt_RSA(com_encoded.pc_username, rsakeys);
                com_decode.pc_workgroup = security.Decrypt_RSA(com_encoded.pc_workgroup, rsakeys);
                com_decode.user_type = security.Decrypt_RSA(com_encoded.user_type, rsakeys);
                com_decode.status = security.Decrypt_RSA(com_encoded.status, rsakeys);
                com_decode.use_end_date = security.Decrypt_RSA(com_encoded.use_end_date, rsakeys);
                com_decode.use_end_time = security.Decrypt_RSA(com_encoded.use_end_time, rsakeys);
                com_decode.use_start_date = security.Decrypt_RSA(com_encoded.use_start_date, rsakeys);
                com_decode.use_start_time = security.Decrypt_RSA(com_encoded.use_start_time, rsakeys);
                com_decode.connection_id = com_encoded.connection_id;
                com_decode.message = security.Decrypt_RSA(com_encoded.message, rsakeys);
                com_decode.msg_command = security.Decrypt_RSA(com_encoded.msg_command, rsakeys);
                com_decode.msg_message = security.Decrypt_RSA(com_encoded.msg_message, rsakeys);
                // As in Encode, the key is removed only when every field has been decrypted
                // without an exception.
                security.DeleteKeyInCSP(rsakeys.secretkey);

                msg.status = 200; msg.message = "Decoded Computer object are successfully";
                log.SetLog(errLog, msg, Thisname, sender, e.ToString(), com_encoded.msg_command + " " + com_encoded.msg_message + "Encode Computer object are successfully", Security.Secret_key(com_decode.std_code));
                log.Write(errLog, msg);
            }
            catch (Exception ex)
            {
                msg.status = 500; msg.message = "Decoding Computer object is fail";
                log.SetLog(errLog, msg, Thisname, sender, ex.ToString(), com_encoded.msg_command + " " + com_encoded.msg_message + "Decoding Computer object is fail", Security.Secret_key(com_decode.std_code));
                log.Write(errLog, msg);
            }
        }

        /// <summary>
        /// Resolves this machine's own host name through DNS and returns the first IPv4 address in
        /// the order DNS lists them, skipping IPv6 entries. It returns "" when no IPv4 address
        /// exists. On a lookup error it returns a message string rather than an address, so callers
        /// get a string in every case.
        /// </summary>
        public string GetLocalIPAddress()
        {
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());

                string ip_address = "";

                foreach (var ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ip_address = ip.ToString();
                        break;
                    }
                }

                return ip_address;

            }
            catch (Exception ex)
            {
                return "No network adapters with an IPv4 address in the system! " + ex.Message;
            }
        }

        /// <summary>
        /// Returns the first qualifying adapter's physical address as six hyphen-joined pairs. It
        /// returns "" if no adapter reports at least 12 hex digits, or "error : " plus the message
        /// on failure.
        /// </summary>
        public string GetMACAddress()
        {
            try
            {
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                String sMacAddress = string.Empty;
                string ret = "";
                foreach (NetworkInterface adapter in nics)
                {
                    // Adapters with fewer than 12 hex digits, such as those reporting an empty
                    // address, are skipped.
                    if (adapter.GetPhysicalAddress().ToString().Length < 12) continue;
                    // Only the first adapter reported with a 12-digit address is used, whatever its
                    // kind or state.
                    if (sMacAddress == string.Empty)// only return MAC Address from first card  
                    {
                        sMacAddress = adapter.GetPhysicalAddress().ToString();

                        // Only even i from 0 to 10 take a pair, which gives six pairs; for example
                        // "001A2B3C4D5E" builds "00-1A-2B-3C-4D-5E-" before the last "-" is
                        // trimmed. An address longer than 12 digits keeps only its first 12.
                        for (int i = 0; i < 12; i++)
                        {
                            if (i % 2 == 0 && i != 11)
                            {
                                ret += sMacAddress.Substring(i, 2) + "-";
                            }
                        }
                        // Removes the trailing "-".
                        ret = ret.Substring(0, ret.Length - 1);

                        break;
                    }
                }

                return ret;

            }
            catch (Exception ex)
            {
                return "error : " + ex.Message;
            }
        }

        /// <summary>
        /// Queries WMI's Win32_ComputerSystem and copies Name, UserName, Domain and Workgroup into
        /// com. If the query returns several objects, the last one wins. A WMI error is not caught
        /// here and reaches the caller.
        /// </summary>
        public void GetWorkGroup(computer_details com)
        {
            ManagementObjectSearcher computerSystemObjSearcher = new ManagementObjectSearcher("SELECT * FROM WIN32_COMPUTERSYSTEM");
            ManagementObjectCollection computerSystemObjCollection = computerSystemObjSearcher.Get();
            foreach (ManagementObject computerSystemObj in computerSystemObjCollection)
            {
                com.computer_name = GetPropertyValue(computerSystemObj, "Name");
                com.username = GetPropertyValue(computerSystemObj, "UserName");
                com.domain_name = GetPropertyValue(computerSystemObj, "Domain");
                com.workgroup = GetPropertyValue(computerSystemObj, "Workgroup");
            }

        }

        /// <summary>
        /// Returns a WMI property as text. It returns "" when the object or property is missing,
        /// when the property is an array, or when reading it throws. A null value maps to "False"
        /// for a Boolean and to "0" for the UInt16, UInt32 and UInt64 types; null values of any
        /// other type give "".
        /// </summary>
        public static string GetPropertyValue(ManagementObject mo, string p)
        {
            string propertyValue = "";
            try
            {
                // The lookup runs before the null checks, so a null mo or an unknown property name
                // throws here and the catch turns the result into "".
                PropertyData prop = mo.Properties[p];
                if (mo == null) return propertyValue; if (prop == null) return propertyValue; if (prop.IsArray) return propertyValue;
                if (prop.Value == null)
                {

                    switch (prop.Type)
                    {
                        //boolean
                        case CimType.Boolean: return "False";

                        //numeric
                        case CimType.UInt16:
                        case CimType.UInt32:
                        case CimType.UInt64: return "0";
                    }
                }
                else propertyValue = mo.Properties[p].Value.ToString();

            }
            catch
            {
                propertyValue = "";
            }
            return propertyValue;
        }

        /// <summary>
        /// Returns the local date as yyyy-MM-dd and the time as 24-hour HH:mm:ss, each part
        /// zero-padded; for example 9:05:03 in the morning gives "09:05:03".
        /// </summary>
        public static void GetCurrentDateTime(out string date, out string time)
        {
            date = DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00");
            time = DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + ":" + DateTime.Now.Second.ToString("00");
        }

        /// <summary>
        /// Starts shutdown.exe to reboot with no delay (/t 0); shutdown below powers off the same
        /// way. Neither method waits for the process or checks its result.
        /// </summary>
        public static void Restart()
        {
            System.Diagnostics.Process.Start("shutdown", "/r /t 0");
        }

        public static void shutdown()
        {
            System.Diagnostics.Process.Start("shutdown", "/s /t 0");
        }

        /// <summary>
        /// Returns true only when all three checks pass: the sender's PC name differs from this
        /// machine's name, this machine's name is not in the server list, and this machine's WMI
        /// workgroup is not in the list either. Name comparisons ignore case because both sides are
        /// upper-cased. A null pc_name_sender throws out of the method.
        /// </summary>
        public bool IsCanAction(PCSTAT_TELBEFEN_v1.Models.computers com)
        {
            string[] server = {
                    "SERVER2017","STAFF1-PC",
                    "ASUS-PC","DEVSOFT","DEV-PC","STAFF2-PC"
                };

            bool isCanAction = false;

            if (com.pc_name_sender.ToUpper() != Environment.MachineName.ToUpper())
            {
                var index = Array.IndexOf(server, Environment.MachineName.ToUpper());
                if (index <= -1)
                {
                    PCSTAT_TELBEFEN_v1.Models.computer_details details = new PCSTAT_TELBEFEN_v1.Models.computer_details();
                    // The workgroup lookup runs only when the first two checks pass. An empty
                    // workgroup from GetPropertyValue matches no entry, so it still allows the
                    // action.
                    this.GetWorkGroup(details);

                    index = Array.IndexOf(server, details.workgroup.ToUpper());

                    if (index <= -1)
                    {
                        isCanAction = true;
                    }

                }
            }
            return isCanAction;
        }

        /// <summary>
        /// Returns true when std_code exactly equals one of the listed codes. The comparison is
        /// ordinal and case-sensitive, and a null or empty code matches none.
        /// </summary>
        public bool IsAdminSignin(string std_code)
        {
            bool isAdmin = false;
            string[] admin = {
                "0810000001",
                "0810000002",
                "0810000003",
                "0810000004",
                "0810000005",
                "0810000006",
                "0810000007",
                "0810000008",
                "0810000009",
                "0810000005"
            };

            try
            {
                foreach (var item in admin)
                {
                    if (std_code == item)
                    {
                        isAdmin = true;
                        break;
                    }
                }
            }
            catch
            {
                isAdmin = false;
            }
            return isAdmin;
        }

        /// <summary>
        /// Compares only the first five characters of the upper-cased machine name with the two
        /// prefixes, so "MOVIE-12" matches through "MOVIE". A name shorter than five characters is
        /// compared whole and cannot match.
        /// </summary>
        public bool IsMovieRoom()
        {
            bool isMovieRoom = false;
            string machineName = Environment.MachineName.ToUpper();
            if (machineName.Length > 5) machineName = machineName.Substring(0, 5);

            string[] movie = { "MOVIE", "DEVSO" };
            try
            {
                foreach (var item in movie)
                {
                    if (machineName == item)
                    {
                        isMovieRoom = true;
                        break;
                    }
                }
            }
            catch
            {
                isMovieRoom = false;
            }
            return isMovieRoom;
        }

        /// <summary>
        /// Uses the same exact-match test as IsAdminSignin against a separate list. Codes are
        /// compared as plain strings, so leading zeros matter: "0000001" matches, but "1" does not.
        /// </summary>
        public bool IsEmployeeSignin(string std_code)
        {
            bool isEmployee = false;
            string[] employee = {
                "0000001",
                "0000005",
                "0000002",
                "0000003",
                "0000004",
                "0000005",
                "0000006",
                "0000007",
                "0000008",
                "1000000000001"
            };

            try
            {
                foreach (var item in employee)
                {
                    if (std_code == item)
                    {
                        isEmployee = true;
                        break;
                    }
                }
            }
            catch
            {
                isEmployee = false;
            }
            return isEmployee;
        }
    }

    /// <summary>
    /// Static helpers that build log records in an ErrLog and append them to a daily text file.
    /// They also keep a small per-code counter file, with all files under one fixed directory that
    /// is created on demand.
    /// </summary>
    class log
    {
        /// <summary>
        /// Appends one record to &lt;log.date&gt;.log by reading the whole file, then rewriting it
        /// as the old text, a line break and the new record. Each record is a brace-enclosed list
        /// of key : "value" pairs ending in "},". Any I/O error is swallowed, so logging never
        /// throws to the caller.
        /// </summary>
        public static void Write(ErrLog log, ErrMsg msg)
        {
            string errordir = @"d:\ubrulog\";
            string logfile = errordir + log.date + ".log";
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                if (!Directory.Exists(errordir))
                {
                    Directory.CreateDirectory(errordir);
                }
                if (!File.Exists(logfile))
                {
                    fs = File.Create(logfile, 1024);
                    fs.Close();
                }
                string line = "";
                using (StreamReader sr = new StreamReader(logfile))
                {
                    line = sr.ReadToEnd();
                    sr.Close();
                    // The reader is already closed here, so opening a writer on the same path
                    // succeeds. StreamWriter(path) truncates the file, which is why the old text
                    // is written back first.
                    sw = new StreamWriter(logfile);
                    if (line != "")
                    {
                        sw.WriteLine(line);
                    }
                    sw.Write("{User : \"" + log.user + "\",");
                    sw.Write("Machine : \"" + log.machine + "\",");
                    sw.Write("Date : \"" + log.date + "\",");
                    sw.Write("Time : \"" + log.time + "\",");
                    sw.Write("Form : \"" + log.form + "\",");
                    sw.Write("Control : \"" + log.control + "\",");
                    sw.Write("Method : \"" + log.method + "\",");
                    sw.Write("Error_code : \"" + log.status.ToString() + "\",");
                    sw.Write("Error_message : \"" + log.message + "\",");
                    sw.Write("Description : \"" + log.description + "\"},");
                    sw.Close();
                }
            }
            catch
            {
                fs = null;
                sw = null;
            }
        }

        /// <summary>
        /// Fills every field of log from its arguments and the clock. sender contributes its Name
        /// and type name only if it casts to a Windows Forms Control; otherwise both stay "". The
        /// method field is sendername + "_" + eventname, for example "btnSave_" followed by the
        /// event text. An empty or null std_code is replaced by a fixed code before Secret_key is
        /// applied.
        /// </summary>
        public static void SetLog(ErrLog log, ErrMsg msg, string frmName, object sender, string eventname, string description, string std_code)
        {
            string control = "";
            string sendername = "";
            if (sender != null)
            {
                try
                {
                    Control ctr = (Control)sender;
                    sendername = ctr.Name;
                    control = sender.GetType().ToString();
                }
                catch
                {

                }
            }


            if (std_code == null || std_code == "")
                log.user = Security.Secret_key("1000000000001");
            else
                log.user = Security.Secret_key(std_code);
            // date has the same yyyy-MM-dd shape that Write uses as the file name, so all records
            // of one day share a file.
            log.date = DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00");
            log.time = DateTime.Now.ToString("HH:mm:ss");
            log.description = description;
            log.status = msg.status;
            log.message = msg.message;
            log.form = frmName;
            log.machine = Environment.MachineName;
            log.method = sendername + "_" + eventname;
            log.control = control;
        }

        /// <summary>
        /// Returns the remaining-time value stored in &lt;yyyy-MM-dd&gt;_&lt;std_code&gt;.log,
        /// creating an empty file first if none exists. An empty file gives 120, so the first call
        /// of each day starts at 120 because the date is part of the name. A stored number is
        /// returned as it is. Unparsable content, an invalid code or an I/O error gives 0 with
        /// status 500.
        /// </summary>
        public static int GetTimeOut(ErrMsg msg, string std_code)
        {
            int timeremain = 0;
            FileStream fs = null;
            string errordir = @"d:\ubrulog\";
            string nowdate = DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00");
            // The path is built before the check below; a null code becomes "<date>_.log" because
            // string concatenation treats null as "".
            string logfile = errordir + nowdate + "_" + std_code + ".log";
            try
            {
                // A code holding any character invalid in a file name, such as '\' or ':', throws
                // here and ends in the catch with status 500.
                if (std_code != null && std_code.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    throw new ArgumentException("Invalid code", nameof(std_code));
                }
                if (!Directory.Exists(errordir))
                {
                    Directory.CreateDirectory(errordir);
                }
                if (!File.Exists(logfile))
                {
                    fs = File.Create(logfile, 1024);
                    fs.Close();
                }
                string lastime = "";
                using (StreamReader sr = new StreamReader(logfile))
                {
                    lastime = sr.ReadToEnd();
                    sr.Close();
                }

                msg.status = 200; msg.message = "Read file are success";
                if (lastime == "") //not_init
                {
                    timeremain = 120;
                }
                else //init 
                {
                    // A stored 0 comes back as 0, unlike the empty-file case that gives 120, so a
                    // counter that has run out stays at 0 for the rest of that day.
                    timeremain = Convert.ToInt32(lastime);
                }
            }
            catch
            {
                msg.status = 500; msg.message = "Read file are fail";
                timeremain = 0;
            }
            return timeremain;
        }

        /// <summary>
        /// Overwrites the per-day counter file that GetTimeOut reads with timeremain, clamping
        /// negatives to 0; for example -5 is stored as "0". The path is built the same way as in
        /// GetTimeOut, so both calls must run on the same local date to share a file. Status 200 or
        /// 500 is reported through msg.
        /// </summary>
        public static void SetTimeOut(ErrMsg msg, string std_code, int timeremain)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            string errordir = @"d:\ubrulog\";
            string nowdate = DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00");
            string logfile = errordir + nowdate + "_" + std_code + ".log";
            try
            {
                if (std_code != null && std_code.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    throw new ArgumentException("Invalid code", nameof(std_code));
                }
                if (!Directory.Exists(errordir))
                {
                    Directory.CreateDirectory(errordir);
                }
                if (!File.Exists(logfile))
                {
                    fs = File.Create(logfile, 1024);
                    fs.Close();
                }
                // StreamWriter(path) truncates the file, so it holds only the latest value,
                // written without a line break.
                sw = new StreamWriter(logfile);
                if (timeremain <= 0)
                {
                    timeremain = 0;
                }
                sw.Write(timeremain);
                sw.Close();

                msg.status = 200; msg.message = "Set Time out are success";
            }
            catch
            {
                msg.status = 500; msg.message = "Set Time out are fail";
            }
        }
    }
}
