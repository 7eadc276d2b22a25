// Stand-in for WMI's System.Management (Mono's ManagementObjectSearcher.Get() throws
// NotImplementedException): answers "select * from Win32_Processor" from /proc/cpuinfo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace System.Management
{
    /// <summary>
    /// Runs a WMI query; only Win32_Processor is answered.
    /// </summary>
    public class ManagementObjectSearcher
    {
        private string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            // Any other query throws NotSupportedException here, whereas real WMI runs any valid
            // WQL query.
            if (!string.Equals(this.queryString.Trim(), "select * from Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException(this.queryString);
            }
            List<ManagementObject> processors = new List<ManagementObject>();
            foreach (string block in File.ReadAllText("/proc/cpuinfo").Split(new string[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                Dictionary<string, string> fields = new Dictionary<string, string>();
                foreach (string line in block.Split('\n'))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0)
                    {
                        fields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                }
                if (fields.ContainsKey("processor"))
                {
                    processors.Add(ToProcessor(fields));
                }
            }
            return new ManagementObjectCollection(processors);
        }

        /// <summary>
        /// Family is the CPU family (x86) or architecture (ARM); ProcessorId is the processor's
        /// signature in hex: CPUID 1 EAX on x86, MIDR on ARM.
        /// </summary>
        private static ManagementObject ToProcessor(Dictionary<string, string> fields)
        {
            Dictionary<string, object> properties = new Dictionary<string, object>();
            int id;
            if (fields.ContainsKey("cpu family"))
            {
                int family = Field(fields, "cpu family");
                int model = Field(fields, "model");
                // Real Win32_Processor Family is a WMI code for the processor line, not the
                // cpuinfo family number used here.
                properties["Family"] = (ushort)family;
                id = Field(fields, "stepping") | (model & 0xF) << 4 | Math.Min(family, 15) << 8 | (model >> 4 & 0xF) << 16 | Math.Max(family - 15, 0) << 20;
            }
            else
            {
                properties["Family"] = (ushort)Field(fields, "CPU architecture");
                id = Field(fields, "CPU implementer") << 24 | Field(fields, "CPU variant") << 20 | 0xF << 16 | Field(fields, "CPU part") << 4 | Field(fields, "CPU revision");
            }
            // Eight hex digits: for example, family 6, model 158 and stepping 10 give 000906EA.
            // Real WMI's ProcessorId on x86 has sixteen digits, with the CPUID 1 EDX word first.
            properties["ProcessorId"] = id.ToString("X8");
            return new ManagementObject(properties);
        }

        /// <summary>
        /// A number of /proc/cpuinfo, decimal or 0x hex; 0 where it is missing.
        /// </summary>
        private static int Field(Dictionary<string, string> fields, string name)
        {
            string value;
            if (!fields.TryGetValue(name, out value))
            {
                return 0;
            }
            return value.StartsWith("0x") ? int.Parse(value.Substring(2), NumberStyles.HexNumber) : int.Parse(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The objects a query answers.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return this.objects.GetEnumerator();
        }
    }

    /// <summary>
    /// One WMI object and its properties.
    /// </summary>
    public class ManagementObject
    {
        private Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get { return this.properties[propertyName]; }
        }
    }
}
