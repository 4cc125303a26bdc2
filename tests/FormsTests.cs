/*
 * Drives the student-registration and decode forms through their private controls, using the Kiosk
 * helpers to read fields by reflection and to pump messages while waiting. Save fills in and
 * submits the registration form and returns the status text it shows. One test then proves that a
 * freshly saved code signs in at the lock screen.
 */
using System.Drawing;
using System.Windows.Forms;
using PCSTAT_TELBEFEN_v1;
using PCSTAT_TELBEFEN_v1.Method;
using PCSTAT_TELBEFEN_v1.Models;
using Xunit;
using static PCSTAT.Tests.Kiosk;

namespace PCSTAT.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Waits for the form to report a hub connection before touching any control, because the
        /// save result only reaches lblStatus as a reply. It returns that text, and the finally
        /// block closes the form even when an assertion fails.
        /// </summary>
        private static string Save(string code)
        {
            var form = new frmStudents();
            form.Show();
            try
            {
                Assert.True(Until(() => Get<Label>(form, "lblConnect").Text == "Connected"));
                Get<ComboBox>(form, "cboUserType").SelectedIndex = 0;
                Get<TextBox>(form, "txtStdCode").Text = code;
                Get<TextBox>(form, "txtName").Text = "ทดสอบ ระบบ";
                Get<Button>(form, "btnSave").PerformClick();
                var status = Get<Label>(form, "lblStatus");
                Assert.True(Until(() => status.Text.StartsWith("Status")));
                // The colour must match the code in the text: lime when it contains 200, red
                // otherwise, so the check holds for both a save and a refusal.
                Assert.Equal(status.Text.Contains("200") ? Color.Lime : Color.Red, status.ForeColor);
                return status.Text;
            }
            finally { Close(form); }
        }

        [Fact]
        public void A_saved_student_can_then_sign_in_at_the_lock_screen()
        {
            // NewCode appends the current time to the prefix, so each run saves a code that has
            // not been saved before.
            string code = NewCode("65");
            Assert.Contains("บันทึกรหัส " + code + " สำเร็จค่ะ", Save(code));
            var kiosk = Start();
            try
            {
                TypeCode(kiosk, code);
                Assert.True(Until(() => !kiosk.Visible));
                Assert.Equal(code, kiosk.std_code);
            }
            finally { Close(kiosk); }
        }

        [Fact]
        public void Saving_with_an_empty_code_shows_the_hubs_refusal()
        {
            Assert.Equal("Status : 501, Message : กรุณากรอกรหัสก่อนบันทึกค่ะ", Save(""));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Decode_shows_the_plain_text_of_a_ciphertext_or_the_error(bool cipher)
        {
            var form = new frmDecode();
            form.Show();
            try
            {
                string plain = "ถอดรหัสลับ 6400000001";
                // The true case encrypts with a default RSAKeys, so it passes only if the form
                // decrypts with matching keys. The false case only needs some non-empty text that
                // is not the plain text.
                Get<TextBox>(form, "txtCipher").Text = cipher ? new Security().Encrypt_RSA(plain, new RSAKeys()) : "not a ciphertext";
                Get<Button>(form, "btnDecode").PerformClick();
                string shown = Get<TextBox>(form, "txtPlain").Text;
                if (cipher) Assert.Equal(plain, shown);
                else Assert.False(string.IsNullOrEmpty(shown) || shown == plain);
            }
            finally { Close(form); }
        }
    }
}
