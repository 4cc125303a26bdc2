/*
 * Groups five strings describing a machine: computer name, username, domain name, workgroup and
 * MAC address.
 */
namespace PCSTAT_TELBEFEN_v1.Models {
    public class computer_details {
        public string computer_name { get; set; }
        public string username { get; set; }
        public string domain_name { get; set; }
        public string workgroup { get; set; }
        public string mac_address { get; set; }
    }
}
