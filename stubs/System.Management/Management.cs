/*
 * Stand-in for System.Management (WMI), which Mono does not implement. ManagementObjectSearcher
 * answers "SELECT <properties|*> FROM <class>" for the classes the program asks about
 * (Win32_Processor, Win32_LogicalDisk, Win32_BIOS) from this machine's own facts, read by
 * MachineFacts. The answers are the same on every call on one machine.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>Raised for a query the stand-in cannot answer, as WMI raises it for a bad query.</summary>
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    /// <summary>One WMI instance: a class name and its named property values.</summary>
    public class ManagementBaseObject : IDisposable
    {
        readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(string className, Dictionary<string, object> properties)
        {
            ClassName = className;
            this.properties = new Dictionary<string, object>(properties, StringComparer.OrdinalIgnoreCase);
        }

        public string ClassName { get; }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        /// <summary>The value, or null where the machine has none; a property not selected throws, as in WMI.</summary>
        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!properties.TryGetValue(propertyName, out value))
                throw new ManagementException("Not found");
            return value;
        }

        public void Dispose() { }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string className, Dictionary<string, object> properties)
            : base(className, properties) { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }

        public int Count { get { return items.Count; } }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        static readonly Regex Select = new Regex(
            @"^\s*SELECT\s+(?<props>\*|[\w\s,]+?)\s+FROM\s+(?<cls>\w+)\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public ManagementObjectSearcher(string queryString) : this("root\\CIMV2", queryString) { }

        public ManagementObjectSearcher(string scope, string queryString)
        {
            Scope = scope;
            QueryString = queryString;
        }

        public string Scope { get; }
        public string QueryString { get; }

        public ManagementObjectCollection Get()
        {
            if (!string.Equals((Scope ?? "").TrimStart('\\'), "root\\CIMV2", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid namespace");
            Match m = Select.Match(QueryString ?? "");
            if (!m.Success)
                throw new ManagementException("Invalid query");
            string cls = m.Groups["cls"].Value;
            string props = m.Groups["props"].Value.Trim();
            List<Dictionary<string, object>> rows = MachineFacts.Instances(cls);
            if (rows == null)
                throw new ManagementException("Invalid class");

            var result = new List<ManagementObject>();
            foreach (var row in rows)
            {
                Dictionary<string, object> values = row;
                if (props != "*")
                {
                    values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (string p in props.Split(',').Select(p => p.Trim()))
                    {
                        if (!row.ContainsKey(p)) throw new ManagementException("Invalid query");
                        values[p] = row[p];
                    }
                }
                result.Add(new ManagementObject(cls, values));
            }
            return new ManagementObjectCollection(result);
        }

        public void Dispose() { }
    }
}
