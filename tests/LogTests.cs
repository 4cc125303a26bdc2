/*
 * Calls the static log class directly and checks the files it leaves under /ubrulog/. There is one
 * file per code per day holding the minutes left, and one per day that collects entries.
 */
using System;
using System.IO;
using PCSTAT_TELBEFEN_v1.Method;
using PCSTAT_TELBEFEN_v1.Models;
using Xunit;

namespace PCSTAT.Tests
{
    /// <summary>The kiosk's files under d:\ubrulog\, which is /ubrulog/ here.</summary>
    public class LogTests
    {
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        [Fact]
        public void A_days_minutes_are_saved_and_read_back()
        {
            string code = Kiosk.NewCode("64");
            var msg = new ErrMsg();
            // A code with no file yet reads as 120 minutes. After SetTimeOut with 37, the file
            // holds exactly "37".
            Assert.Equal(120, log.GetTimeOut(msg, code));
            log.SetTimeOut(msg, code, 37);
            Assert.Equal(200, msg.status);
            Assert.Equal(37, log.GetTimeOut(msg, code));
            Assert.Equal("37", File.ReadAllText("/ubrulog/" + Today + "_" + code + ".log"));
        }

        [Fact]
        public void A_code_holding_a_slash_is_refused_with_500()
        {
            var msg = new ErrMsg();
            log.SetTimeOut(msg, "64/../x", 37);
            Assert.Equal(500, msg.status);
            // Resetting status to 0 shows that the second 500 comes from GetTimeOut, which also
            // returns 0 for this code.
            msg.status = 0;
            Assert.Equal(0, log.GetTimeOut(msg, "64/../x"));
            Assert.Equal(500, msg.status);
        }

        [Fact]
        public void Write_adds_the_entry_to_the_days_log()
        {
            var entry = new ErrLog();
            // A fresh GUID makes the entry found in the shared daily file certainly the one
            // written here.
            string description = "entry " + Guid.NewGuid();
            log.SetLog(entry, new ErrMsg { status = 200, message = "ok" }, "tests", null, "event", description, "6400000001");
            log.Write(entry, new ErrMsg());
            Assert.Contains("Description : \"" + description + "\"}", File.ReadAllText("/ubrulog/" + Today + ".log"));
        }
    }
}
