/*
 * Tool window that decrypts pasted Base64 ciphertext with Security.Decrypt_RSA and shows the plain
 * text or the error.
 */
using System;
using System.Windows.Forms;
using PCSTAT_TELBEFEN_v1.Method;
using PCSTAT_TELBEFEN_v1.Models;

namespace PCSTAT_TELBEFEN_v1
{
    public partial class frmDecode : Form
    {
        public frmDecode()
        {
            InitializeComponent();
        }

        private void btnDecode_Click(object sender, EventArgs e)
        {
            try
            {
                Security security = new Security();
                // Trim drops whitespace around the paste; any exception's message replaces the
                // output.
                txtPlain.Text = security.Decrypt_RSA(txtCipher.Text.Trim(), new RSAKeys());
            }
            catch (Exception ex)
            {
                txtPlain.Text = ex.Message;
            }
        }
    }
}
