/*
 * Keeps three key strings, public, private and secret, as plain settable properties.
 */
namespace PCSTAT_TELBEFEN_v1.Models
{
    public class RSAKeys
    {
        public string publickey { get; set; }
        public string privatekey { get; set; }
        public string secretkey { get; set; }
    }
}
