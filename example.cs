#:project src/HPFusionManager.csproj
// Plays a machine on the BIOS stand-in, then calls the library as a COM host would.
using System.Management;
using HPFusionManager;

ManagementObject.Bios[0x40] = new byte[] { 2, 16, 0x35, 100, 15 };
ManagementObject.Bios[0x43] = new byte[4];
ICaslSdkHandler handler = new CaslSdkHandler();
handler.RegFreeCOMHello("Hello from the example");
Console.WriteLine($"USB-C: {handler.GetNumberOfUsbPorts()} ports, DisplayPort {handler.GetUsbDisplayPortSupport()}");
Console.WriteLine($"Privacy panel set: {handler.SetPrivacyPanelState(1)}, state now {handler.GetPrivacyPanelState()}");
Console.WriteLine($"Single scan code supported: {handler.GetSingleScanCodeSupported()}");
