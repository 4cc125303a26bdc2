/*
 * Holds one student record as string properties, with user_type, status and message alongside the
 * descriptive fields; every value, status included, stays an unparsed string.
 */
namespace PCSTAT_TELBEFEN_v1.Models {
    public class Student {
        public string user_type { get; set; }
        public string std_code { get; set; }
        public string std_idcard { get; set; }
        public string std_name { get; set; }
        public string gender { get; set; }
        public string fac_name { get; set; }
        public string branch_name { get; set; }
        public string std_type { get; set; }
        public string status { get; set; }
        public string message { get; set; }
    }
}
