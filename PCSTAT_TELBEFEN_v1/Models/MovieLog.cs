/*
 * Carries one log entry as string-only properties with the same fields as computers, plus
 * movies_type and movies_name; nothing here converts or validates a value.
 */
namespace PCSTAT_TELBEFEN_v1.Models {
    public class MovieLog {
        /// <summary>
        /// Start and end dates and times are four separate strings, so pairing and formatting them
        /// is left to whoever fills them.
        /// </summary>
        public string use_start_date { get; set; }
        public string use_start_time { get; set; }
        public string use_end_date { get; set; }
        public string use_end_time { get; set; }
        public string pc_name_sender { get; set; }
        public string pc_name_receiver { get; set; }
        public string pc_username { get; set; }
        public string msg_command { get; set; }
        public string msg_message { get; set; }
        public string msg_nameofuser { get; set; }
        public string std_code { get; set; }
        public string pc_local_ip { get; set; }
        public string pc_mac_address { get; set; }
        public string pc_workgroup { get; set; }
        public string connection_id { get; set; }
        public string hub_server { get; set; }
        /// <summary>
        /// status is a string here, unlike the integer status in ErrLog and ErrMsg.
        /// </summary>
        public string status { get; set; }
        public string message { get; set; }
        public string user_type { get; set; }
        public string movies_type { get; set; }
        public string movies_name { get; set; }
    }
}
