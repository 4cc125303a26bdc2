/*
 * Form that collects a person's record, encrypts each field separately with Security.Encrypt_RSA
 * and sends it to the hub through addstudent. The hub's reply comes back asynchronously, and
 * GetReturn decrypts and shows it. The connection in conn is opened when the form loads, reopened
 * when Save finds it down, and stopped on closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.AspNet.SignalR.Client;
using PCSTAT_TELBEFEN_v1.Method;
using PCSTAT_TELBEFEN_v1.Models;
using PCSTAT_TELBEFEN_v1.Resources;

namespace PCSTAT_TELBEFEN_v1
{
    public partial class frmStudents : Form
    {
        /// <summary>
        /// Holds the current connection and proxy; ConnectAsync replaces both, and btnSave_Click
        /// and frmStudents_FormClosing read them.
        /// </summary>
        HubCon conn = new HubCon();

        public frmStudents()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Connects to the hub's student list; the hub answers each saved record with
        /// return_addstudent.
        /// </summary>
        public async void ConnectAsync()
        {
            conn.Connection = new HubConnection(reConfig.ServerURI);
            conn.HubProxy = conn.Connection.CreateHubProxy("studenthub");
            // SignalR raises this handler off the UI thread, so Invoke moves GetReturn onto it
            // before it touches labels.
            conn.HubProxy.On<Student>("return_addstudent", (student) =>
                this.Invoke(new Action(() => GetReturn(student))));
            try
            {
                lblConnect.Text = "Connecting..";
                lblConnect.ForeColor = Color.Yellow;
                await conn.Connection.Start();
                lblConnect.Text = "Connected";
                lblConnect.ForeColor = Color.Lime;
            }
            catch
            {
                // Any failure of Start ends here and its error is not shown; the form stays usable
                // and Save retries the connection.
                lblConnect.Text = "Disconnected";
                lblConnect.ForeColor = Color.Red;
            }
        }

        private void GetReturn(Student student_encoded)
        {
            Security sec = new Security();
            RSAKeys rsaKeys = new RSAKeys();
            string status = sec.Decrypt_RSA(student_encoded.status, rsaKeys);
            string message = sec.Decrypt_RSA(student_encoded.message, rsaKeys);
            lblStatus.Text = "Status : " + status + ", Message : " + message;
            // Only a decrypted status of exactly "200" counts as success; a null status decrypts
            // to an empty string and shows red.
            lblStatus.ForeColor = status == "200" ? Color.Lime : Color.Red;
        }

        private void frmStudents_Load(object sender, EventArgs e)
        {
            ConnectAsync();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (conn.Connection == null || conn.Connection.State != Microsoft.AspNet.SignalR.Client.ConnectionState.Connected)
            {
                lblStatus.Text = "ไม่สามารถเชื่อมต่อ Server ได้ กรุณาลองใหม่อีกครั้งค่ะ";
                lblStatus.ForeColor = Color.Red;
                // Reconnects in the background and returns without queuing the record, so the user
                // must press Save again.
                ConnectAsync();
                return;
            }
            Security sec = new Security();
            RSAKeys rsaKeys = new RSAKeys();
            Student student = new Student();
            // Every field, even an empty one, becomes at least one 256-byte block, so each is sent
            // as at least 344 Base64 characters.
            student.user_type = sec.Encrypt_RSA(cboUserType.Text.Trim(), rsaKeys);
            student.std_code = sec.Encrypt_RSA(txtStdCode.Text.Trim(), rsaKeys);
            student.std_idcard = sec.Encrypt_RSA(txtIdCard.Text.Trim(), rsaKeys);
            student.std_name = sec.Encrypt_RSA(txtName.Text.Trim(), rsaKeys);
            student.gender = sec.Encrypt_RSA(cboGender.Text.Trim(), rsaKeys);
            student.fac_name = sec.Encrypt_RSA(txtFaculty.Text.Trim(), rsaKeys);
            student.branch_name = sec.Encrypt_RSA(txtBranch.Text.Trim(), rsaKeys);
            student.std_type = sec.Encrypt_RSA(txtStdType.Text.Trim(), rsaKeys);
            lblStatus.Text = "กำลังบันทึก...";
            lblStatus.ForeColor = Color.Yellow;
            // The call is not awaited; its outcome arrives later through return_addstudent.
            conn.HubProxy.Invoke("addstudent", student);
        }

        private void frmStudents_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (conn.Connection != null)
                conn.Connection.Stop();
        }
    }
}
