/*
 * Holds one error record as settable properties: user, machine, date and time as strings, an
 * integer status, and text fields naming where the failure happened.
 */
namespace PCSTAT_TELBEFEN_v1.Models {
    class ErrLog {
        public string user { get; set; }
        public string date { get; set; }
        public string time { get; set; }
        public string machine { get; set; }
        public int status { get; set; }
        public string message { get; set; }
        public string description { get; set; }
        public string form { get; set; }
        public string method { get; set; }
        public string control { get; set; }
    }
}
