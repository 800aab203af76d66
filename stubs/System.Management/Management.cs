// Stand-in for System.Management (WMI) where there is none: only the types and members that USB_Security calls.
// Every query reads anew the device file named by STUB_DEVICE_FILE: one Win32_PnPEntity a line, its fields split
// by tabs (DeviceID, Name, enabled|disabled, and for a USB disk readonly|writable); blank and # lines are no device.
// It answers SELECT ... FROM Win32_PnPEntity and SELECT ... FROM Win32_DiskDrive [WHERE InterfaceType = 'USB'] (one
// USB disk per USBSTOR\ device), and event queries on __InstanceCreationEvent / __InstanceDeletionEvent WITHIN n,
// which poll the file every n seconds. Any other query throws, as WMI does for a query it rejects.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Management
{
    internal static class DeviceFile
    {
        public static List<string[]> ReadDevices()
        {
            string path = Environment.GetEnvironmentVariable("STUB_DEVICE_FILE") ?? "devices.txt";
            return File.ReadAllLines(path).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split('\t')).ToList();
        }

        /// <summary>The USB disks in file order; a disk's Index is its place here counted from 1.</summary>
        public static List<string[]> ReadUsbDisks()
        {
            return ReadDevices().FindAll(d => d[0].StartsWith("USBSTOR\\", StringComparison.Ordinal));
        }
    }

    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            // An unknown property throws KeyNotFoundException in this stub, unlike
            // System.Management, which throws ManagementException. Here a Win32_PnPEntity has only
            // DeviceID and Name, and a disk has only Index, DeviceID, PNPDeviceID and Model.
            get { return properties[propertyName]; }
        }

        internal static Dictionary<string, object> PnPEntity(string[] device)
        {
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "DeviceID", device[0] }, { "Name", device[1] } };
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties)
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        /// <summary>
        /// Does nothing in this stub, whereas the real collection releases its underlying WMI
        /// enumerator.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex select = new Regex(
            @"^\s*SELECT\s+(?<columns>\*|\w+(\s*,\s*\w+)*)\s+FROM\s+(?<class>Win32_PnPEntity|Win32_DiskDrive(\s+WHERE\s+InterfaceType\s*=\s*'USB')?)\s*$",
            RegexOptions.IgnoreCase);

        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match m = select.Match(query);
            if (!m.Success)
                throw new NotSupportedException("Invalid query: " + query);

            var found = new List<ManagementObject>();
            string[] columns = m.Groups["columns"].Value.Split(',').Select(c => c.Trim()).ToArray();
            if (m.Groups["class"].Value.StartsWith("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string[] device in DeviceFile.ReadDevices())
                    found.Add(Select(ManagementBaseObject.PnPEntity(device), columns));
            }
            else
            {
                List<string[]> disks = DeviceFile.ReadUsbDisks();
                for (int i = 0; i < disks.Count; i++)
                {
                    int index = i + 1;
                    var disk = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                    {
                        { "Index", (uint)index }, { "DeviceID", "\\\\.\\PHYSICALDRIVE" + index }, { "PNPDeviceID", disks[i][0] },
                        { "Model", disks[i][1] },
                    };
                    found.Add(Select(disk, columns));
                }
            }
            return new ManagementObjectCollection(found);
        }

        private static ManagementObject Select(Dictionary<string, object> all, string[] columns)
        {
            if (columns[0] == "*")
                return new ManagementObject(all);
            return new ManagementObject(columns.ToDictionary(c => c, c => all[c], StringComparer.OrdinalIgnoreCase));
        }

        public void Dispose()
        {
        }
    }

    public class WqlEventQuery
    {
        internal readonly string QueryString;

        public WqlEventQuery(string queryString)
        {
            QueryString = queryString;
        }
    }

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; private set; }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class ManagementEventWatcher : IDisposable
    {
        private static readonly Regex eventQuery = new Regex(
            @"^\s*SELECT\s+\*\s+FROM\s+__Instance(?<kind>Creation|Deletion)Event\s+WITHIN\s+(?<within>\d+)\s+WHERE\s+TargetInstance\s+ISA\s+'Win32_PnPEntity'\s*$",
            RegexOptions.IgnoreCase);

        private readonly bool creation;
        private readonly int within;
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);
        private Thread thread;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(WqlEventQuery query)
        {
            // The query is checked in the constructor here. System.Management stores any query
            // text and reports a bad one only when Start runs.
            Match m = eventQuery.Match(query.QueryString);
            if (!m.Success)
                throw new NotSupportedException("Invalid query: " + query.QueryString);
            creation = m.Groups["kind"].Value.Equals("Creation", StringComparison.OrdinalIgnoreCase);
            within = int.Parse(m.Groups["within"].Value);
        }

        public void Start()
        {
            Dictionary<string, string[]> before = Snapshot();
            stopped.Reset();
            thread = new Thread(() =>
            {
                while (!stopped.WaitOne(within * 1000))
                {
                    Dictionary<string, string[]> now;
                    try { now = Snapshot(); }
                    catch (IOException) { continue; }

                    Dictionary<string, string[]> changed = creation ? now : before;
                    Dictionary<string, string[]> other = creation ? before : now;
                    foreach (string[] device in changed.Values.Where(d => !other.ContainsKey(d[0])).ToList())
                    {
                        if (stopped.WaitOne(0))
                            return;
                        var target = new ManagementBaseObject(ManagementBaseObject.PnPEntity(device));
                        var newEvent = new ManagementBaseObject(new Dictionary<string, object> { { "TargetInstance", target } });
                        EventArrived?.Invoke(this, new EventArrivedEventArgs(newEvent));
                    }
                    before = now;
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private static Dictionary<string, string[]> Snapshot()
        {
            var devices = new Dictionary<string, string[]>();
            foreach (string[] device in DeviceFile.ReadDevices())
                devices[device[0]] = device;
            return devices;
        }

        public void Stop()
        {
            stopped.Set();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
