using System;
using System.Windows.Forms;
using PCSTAT_TELBEFEN_v1;
using PCSTAT_TELBEFEN_v1.Models;
using Xunit;
using static PCSTAT.Tests.Kiosk;

namespace PCSTAT.Tests
{
    /// <summary>
    /// Commands that an admin PC sends through the hub stand-in, as a LAB1 kiosk receives them.
    /// </summary>
    public class AdminCommandTests
    {
        private static computers Command(string command, string receiver, string sender = "ADMIN-PC01") =>
            new computers { msg_command = command, pc_name_receiver = receiver, pc_name_sender = sender, status = "300", message = "Admin" };

        [Theory]
        [InlineData("SHUTDOWN", "LAB1", "shutdown /s /t 0")]
        [InlineData("RESTART", "ALL", "shutdown /r /t 0")]
        [InlineData("LOGOFF", "", "ExitWindowsEx")]
        [InlineData("LOCKSCREEN", "", "LockWorkStation")]
        public void A_command_for_this_pc_signs_out_and_acts(string command, string receiver, string act)
        {
            var form = Start("LAB1");
            try
            {
                form.Visible = false;
                long host = Mark(HostLog), hub = Mark(HubLog);
                // An empty receiver in the data rows stands for this machine's own name, so the
                // command targets the PC by name rather than by its workgroup or ALL.
                SendAsOtherPc(Command(command, receiver == "" ? Environment.MachineName : receiver));
                Assert.True(Until(() => Since(HostLog, host).Contains(act)), command + " did not act");
                Assert.True(form.Visible);
                Assert.True(Until(() => Since(HubLog, hub).Contains(" 900 to ")), "no sign-out record");
            }
            finally { Close(form); }
        }

        [Fact]
        public void Sign_in_unlocks_and_sign_out_locks_again()
        {
            var form = Start("LAB1");
            try
            {
                SendAsOtherPc(Command("SIGNINALL", Environment.MachineName));
                // SIGNINALL must both hide the form and set IsSignin. SIGNOUTALL, sent to the
                // workgroup name, must show the form again.
                Assert.True(Until(() => !form.Visible && form.IsSignin));
                SendAsOtherPc(Command("SIGNOUTALL", "LAB1"));
                Assert.True(Until(() => form.Visible));
            }
            finally { Close(form); }
        }

        [Fact]
        public void Close_program_signs_out_and_closes_the_kiosk()
        {
            var form = Start("LAB1");
            try
            {
                long hub = Mark(HubLog);
                SendAsOtherPc(Command("CLOSEALL", "ALL"));
                Assert.True(Until(() => form.IsDisposed));
                Assert.Contains(" 900 to ", Since(HubLog, hub));
            }
            finally { Close(form); }
        }

        [Theory]
        [InlineData("LIB-PC01", "LAB1", "LAB1")]
        [InlineData("ADMIN-PC01", "LAB2", "LAB1")]
        [InlineData("ADMIN-PC01", "LAB1", "DEVSOFT")]
        public void A_command_from_this_pc_for_another_group_or_to_a_server_pc_is_ignored(string sender, string receiver, string workgroup)
        {
            var form = Start(workgroup);
            try
            {
                long host = Mark(HostLog), hub = Mark(HubLog);
                // For the LIB-PC01 row the sender becomes this machine's own name, so that row
                // checks that a command coming from the kiosk's own PC is ignored.
                SendAsOtherPc(Command("SHUTDOWN", receiver, sender == "LIB-PC01" ? Environment.MachineName : sender));
                // Seeing SHUTDOWN in the hub log proves the command was delivered before its
                // absence in the host log is checked.
                Assert.True(Until(() => Since(HubLog, hub).Contains("SHUTDOWN")));
                // The condition never holds, so this waits out the whole period to give the kiosk
                // time to act if it wrongly would.
                Until(() => false, 4);
                Assert.DoesNotContain("shutdown /s", Since(HostLog, host));
                Assert.True(form.Visible);
            }
            finally { Close(form); }
        }
    }
}
