/*
 * Reads and writes BIOS features through one WMI method, hpqBIOSInt, on the hpqBIntM object under
 * root\WMI, and the command type picks the feature. Getters go through Read, which sends command 1
 * with a zeroed input and asks for the largest output. Setters go through Write, which sends
 * command 2 and asks for no output. Execute returns null on a nonzero return code, and Answer
 * turns that into eight zero bytes, so a missing feature reads as 0 or false. Nothing is cached,
 * so every call queries the BIOS again.
 */
namespace HPFusionManager
{
    using System;
    using System.Management;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Defines the <see cref="CaslSdkHandler" />
    /// </summary>
    [ComVisible(true)]
    [Guid("4257FAF5-98B0-469F-8AFA-3D55F24CE2F8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CaslSdkHandler : ICaslSdkHandler
    {
        /// <summary>
        /// Support is judged by whether the read succeeds at all, not by the bytes it returns.
        /// </summary>
        public bool GetUsbcSupported() => Read(0x40) != null;

        public int GetNumberOfUsbPorts() => Answer(0x40)[0];

        public int GetSizeOfUsbPort() => Answer(0x40)[1];

        public bool GetBasicUsbSupport() => UsbFlag(0);

        public bool GetUsb31Gen2Support() => UsbFlag(1);

        public bool GetUsbUpstreamPowerDeliverySupport() => UsbFlag(2);

        public bool GetUsbDownstreamPowerDeliverySupport() => UsbFlag(3);

        public bool GetUsbDisplayPortSupport() => UsbFlag(4);

        public bool GetUsbThunderboltSupport() => UsbFlag(5);

        public bool GetUsbDisplayPortLaneX2Support() => UsbFlag(6);

        public bool GetUsbDisplayPortLaneX4Support() => UsbFlag(7);

        public int GetUsbMaxUpstreamPower() => Answer(0x40)[3];

        public int GetUsbMaxDownstreamPower() => Answer(0x40)[4];

        public bool GetSingleScanCodeSupported() => Read(0x41) != null;

        public ulong GetSingleScanCode() => BitConverter.ToUInt64(Answer(0x41), 0);

        public bool SetSingleScanCode(ulong ulSingleScanCode) => Write(0x41, ulSingleScanCode, InputOutputDataBytes.Bytes8);

        public ulong GetLastHotKey() => BitConverter.ToUInt64(Answer(0x42), 0);

        public int GetPrivacyPanelState() => BitConverter.ToInt32(Answer(0x43), 0);

        /// <summary>
        /// Only the low byte of iStatus is sent.
        /// </summary>
        public bool SetPrivacyPanelState(int iStatus) => Write(0x43, (ulong)iStatus, InputOutputDataBytes.Bytes1);

        public bool GetPrivacyPanelStateEx(ref int privacyPanelState, ref int visibilityLevel, ref bool support)
        {
            var data = Read(0x44);
            support = data != null;
            // The zero fallback makes both outputs 0 when the feature is missing, and it keeps the
            // four bytes read from offset 2 in range.
            data ??= new byte[8];
            privacyPanelState = BitConverter.ToUInt16(data, 0);
            visibilityLevel = BitConverter.ToInt32(data, 2);
            return support;
        }

        /// <summary>
        /// Packs the low 16 bits of iStatus into bytes 0–1 and adjustment into bytes 2–5, the
        /// layout that GetPrivacyPanelStateEx reads back; for example 0x0102 and 0x03040506 become
        /// 0x030405060102, which is sent as six bytes.
        /// </summary>
        public bool SetPrivacyPanelStateEx(int iStatus, int adjustment) => Write(0x44, (ushort)iStatus | (ulong)(uint)adjustment << 16, InputOutputDataBytes.Bytes6);

        public ulong GetSmartAdapterStatus() => BitConverter.ToUInt64(Answer(0x45), 0);

        public void RegFreeCOMHello(string message) => Console.WriteLine(message);

        /// <summary>
        /// Tests bit n of the third byte of the USB-C answer; for 0b10100101 and bit 2, shifting
        /// gives 0b101001, and &amp; 1 gives 1, so the result is true.
        /// </summary>
        private static bool UsbFlag(int bit) => (Answer(0x40)[2] >> bit & 1) == 1;

        /// <summary>
        /// Eight zero bytes cover every offset the getters index, up to ToUInt64 at offset 0.
        /// </summary>
        private static byte[] Answer(uint commandType) => Read(commandType) ?? new byte[8];

        private static byte[] Read(uint commandType) => Execute(1, commandType, 0, InputOutputDataBytes.Bytes4, InputOutputDataBytes.Bytes128);

        private static bool Write(uint commandType, ulong input, InputOutputDataBytes inputSize) => Execute(2, commandType, input, inputSize, InputOutputDataBytes.Bytes0) != null;

        private static byte[] Execute(uint command, uint commandType, ulong input, InputOutputDataBytes inputSize, InputOutputDataBytes outputSize)
        {
            var dataIn = new ManagementClass(@"root\WMI:hpqBDataIn").CreateInstance();
            dataIn["Sign"] = "SECU"u8.ToArray();
            dataIn["Command"] = command;
            dataIn["CommandType"] = commandType;
            dataIn["Size"] = (uint)inputSize;
            // The enum's numeric value serves as a byte count, so only the first inputSize bytes
            // of input, in the machine's byte order, are sent.
            dataIn["hpqBData"] = BitConverter.GetBytes(input)[..(int)inputSize];
            var args = new object[] { dataIn, null };
            // The method name ends with the numeric value of outputSize, and the result comes back
            // through args[1], not through the return value.
            new ManagementObject(@"root\WMI:hpqBIntM.InstanceName='ACPI\PNP0C14\0_0'").InvokeMethod("hpqBIOSInt" + (int)outputSize, args);
            var dataOut = (ManagementBaseObject)args[1];
            return (uint)dataOut["rwReturnCode"] == 0 ? (byte[])dataOut["Data"] : null;
        }
    }
}
