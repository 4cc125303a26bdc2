// Stand-in for WMI (System.Management) off Windows: the types and members that func.GetWorkGroup
// calls. It answers Win32_ComputerSystem from this machine: Name, UserName (domain\user), Domain,
// and Workgroup from the environment variable WORKGROUP (WORKGROUP when unset). Other classes
// give an empty collection.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public enum CimType
    {
        None = 0,
        SInt32 = 3,
        Boolean = 11,
        UInt16 = 18,
        UInt32 = 19,
        UInt64 = 21,
        String = 8
    }

    public class PropertyData
    {
        internal PropertyData(object value, CimType type)
        {
            Value = value;
            Type = type;
        }

        public object Value { get; }
        public CimType Type { get; }
        public bool IsArray => Value is Array;
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        internal void Add(string name, object value, CimType type) => properties[name] = new PropertyData(value, type);

        public PropertyData this[string propertyName]
        {
            get
            {
                if (!properties.TryGetValue(propertyName, out var data)) throw new ManagementException("Not found");
                return data;
            }
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects) => this.objects = objects;

        public IEnumerator GetEnumerator() => objects.GetEnumerator();
    }

    public class ManagementObjectSearcher
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString) => this.queryString = queryString;

        public ManagementObjectCollection Get()
        {
            var found = new List<ManagementObject>();
            var words = queryString.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("FROM", StringComparison.OrdinalIgnoreCase));
            // Only the word after FROM is read, so a WHERE clause and the selected property list
            // are ignored. Every class but Win32_ComputerSystem gives an empty collection where
            // WMI would query it, and Domain here is the workgroup value, not the machine's real
            // domain.
            if (from >= 0 && from + 1 < words.Length && words[from + 1].Equals("Win32_ComputerSystem", StringComparison.OrdinalIgnoreCase))
            {
                var system = new ManagementObject();
                string domain = Environment.UserDomainName;
                system.Properties.Add("Name", Environment.MachineName, CimType.String);
                system.Properties.Add("UserName", domain + "\\" + Environment.UserName, CimType.String);
                system.Properties.Add("Domain", Environment.GetEnvironmentVariable("WORKGROUP") ?? "WORKGROUP", CimType.String);
                system.Properties.Add("Workgroup", Environment.GetEnvironmentVariable("WORKGROUP") ?? "WORKGROUP", CimType.String);
                found.Add(system);
            }
            return new ManagementObjectCollection(found);
        }
    }
}
