/*
 * Bundles a SignalR client connection with a hub proxy so both travel as one object.
 */
using Microsoft.AspNet.SignalR.Client;

namespace PCSTAT_TELBEFEN_v1.Models {
    public class HubCon {
        public IHubProxy HubProxy { get; set; }
        public HubConnection Connection { get; set; }
    }
}
