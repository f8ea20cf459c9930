// A stand-in for System.Management where there is no WMI: it plays the machine's BIOS in memory.
namespace System.Management
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Defines the <see cref="ManagementBaseObject" />
    /// </summary>
    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get => properties[propertyName];
            set => properties[propertyName] = value;
        }
    }

    /// <summary>
    /// Defines the <see cref="ManagementClass" />
    /// </summary>
    public class ManagementClass
    {
        public ManagementClass(string path) { }

        public ManagementBaseObject CreateInstance() => new ManagementBaseObject();
    }

    /// <summary>
    /// Defines the <see cref="ManagementObject" />
    /// </summary>
    public class ManagementObject
    {
        public static Dictionary<uint, byte[]> Bios = new Dictionary<uint, byte[]>();

        public ManagementObject(string path) { }

        public object InvokeMethod(string methodName, object[] args)
        {
            var dataIn = (ManagementBaseObject)args[0];
            var commandType = (uint)dataIn["CommandType"];
            var held = Bios.GetValueOrDefault(commandType);
            if (held != null && (uint)dataIn["Command"] == 2)
            {
                Bios[commandType] = held = (byte[])dataIn["hpqBData"];
            }

            var dataOut = new ManagementBaseObject();
            dataOut["rwReturnCode"] = held == null ? 4u : 0u;
            dataOut["Data"] = held?.Concat(new byte[128]).Take(int.Parse(methodName.Substring("hpqBIOSInt".Length))).ToArray();
            args[1] = dataOut;
            return null;
        }
    }
}
