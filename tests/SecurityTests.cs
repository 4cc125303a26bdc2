/*
 * Checks func.Encode and func.Decode on computers messages with default RSAKeys. A round trip must
 * keep long Thai text and the other fields, a damaged field must make Decode set status 500, and
 * null fields must come back as empty strings.
 */
using System;
using PCSTAT_TELBEFEN_v1.Method;
using PCSTAT_TELBEFEN_v1.Models;
using Xunit;

namespace PCSTAT.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void A_thai_message_survives_encode_then_decode()
        {
            var plain = new computers
            {
                std_code = "6400000001",
                message = "ท่านคือผู้ดูแลระบบ ข้าน้อยขอคาราวะ 1 จอก...กรุณาระมัดระวังเรื่องการสั่งการเครื่องอื่นด้วยนะคะ",
                msg_command = "SET_STAT",
                connection_id = "c-1"
            };
            var encoded = new computers();
            var decoded = new computers();
            var msg = new ErrMsg();
            var f = new func();
            f.Encode(new RSAKeys(), plain, encoded, msg, "tests", null, EventArgs.Empty);
            Assert.Equal(200, msg.status);
            // The encoded message must differ from the plain one, which shows it was actually
            // encrypted.
            Assert.NotEqual(plain.message, encoded.message);
            f.Decode(new RSAKeys(), encoded, decoded, msg, "tests", null, EventArgs.Empty);
            Assert.Equal(200, msg.status);
            Assert.Equal(plain.message, decoded.message);
            Assert.Equal("6400000001", decoded.std_code);
            Assert.Equal("c-1", decoded.connection_id);
        }

        [Fact]
        public void A_damaged_ciphertext_makes_decode_report_500()
        {
            var encoded = Kiosk.Encoded(new computers { std_code = "6400000001", status = "200" });
            // Replaces the last eight characters of the encrypted status and keeps its length, so
            // only its content is damaged.
            encoded.status = encoded.status.Substring(0, encoded.status.Length - 8) + "AAAAAAA=";
            var msg = new ErrMsg();
            new func().Decode(new RSAKeys(), encoded, new computers(), msg, "tests", null, EventArgs.Empty);
            Assert.Equal(500, msg.status);
        }

        [Fact]
        public void Null_fields_decode_to_empty_strings()
        {
            var decoded = new computers();
            var msg = new ErrMsg();
            // Decodes a computers whose fields are all null; Decode must still report 200.
            new func().Decode(new RSAKeys(), new computers(), decoded, msg, "tests", null, EventArgs.Empty);
            Assert.Equal(200, msg.status);
            Assert.Equal("", decoded.pc_name_receiver);
            Assert.Equal("", decoded.user_type);
        }
    }
}
