// Stand-in for System.Management (WMI), which Mono does not implement (it throws
// NotImplementedException). Only the members DordeTec reads in getCPUID and getHDID are present,
// with values read from this machine: the processor ID from the first processor in /proc/cpuinfo
// and the volume serial number from /etc/machine-id. The class and path are not interpreted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementClass
    {
        public ManagementClass(string path)
        {
        }

        /// <summary>
        /// One instance for the processor. Its ProcessorId is the model signature of the first
        /// processor in /proc/cpuinfo (x86: family, model, stepping; ARM: implementer, variant,
        /// part, revision), each field as two or more hex digits.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            string[] keys = { "cpu family", "model", "stepping", "CPU implementer", "CPU variant", "CPU part", "CPU revision" };
            string id = "";
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                // Fields of the first processor end at the first blank line.
                if (line.Trim() == "" && id != "") break;
                string[] field = line.Split(':');
                if (field.Length == 2 && Array.IndexOf(keys, field[0].Trim()) >= 0)
                {
                    string value = field[1].Trim();
                    id += Convert.ToInt32(value, value.StartsWith("0x") ? 16 : 10).ToString("X2");
                }
            }
            ManagementObject processor = new ManagementObject("");
            processor.Properties.add("ProcessorId", id);
            return new ManagementObjectCollection(processor);
        }
    }

    public class ManagementObject
    {
        public ManagementObject(string path)
        {
            Properties = new PropertyDataCollection();
        }

        public PropertyDataCollection Properties { get; private set; }

        public object this[string propertyName]
        {
            get { return Properties[propertyName].Value; }
        }

        /// <summary>
        /// Binds the object as the logical disk of the system: its VolumeSerialNumber is the first
        /// 8 hex digits of /etc/machine-id in upper case, like a Windows volume serial.
        /// </summary>
        public void Get()
        {
            Properties.add("VolumeSerialNumber", File.ReadAllText("/etc/machine-id").Trim().Substring(0, 8).ToUpperInvariant());
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> objects = new List<ManagementObject>();

        internal ManagementObjectCollection(params ManagementObject[] items)
        {
            objects.AddRange(items);
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class PropertyDataCollection
    {
        // WMI property names are not case sensitive ("processorID" finds ProcessorId).
        private Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public PropertyData this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        internal void add(string name, object value)
        {
            properties[name] = new PropertyData { Value = value };
        }
    }

    public class PropertyData
    {
        public object Value { get; internal set; }
    }
}
