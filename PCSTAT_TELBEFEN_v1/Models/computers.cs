/*
 * Carries one log entry as strings: usage start and end, sender and receiver names, message
 * fields, network details, connection_id, hub_server and a status with its message.
 */
namespace PCSTAT_TELBEFEN_v1.Models {
    /// <summary>
    /// MovieLog declares these same fields in the same order and adds two movie fields; nothing
    /// ties the two classes together.
    /// </summary>
    public class computers {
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
        public string status { get; set; }
        public string message { get; set; }
        public string user_type { get; set; }
    }
}
