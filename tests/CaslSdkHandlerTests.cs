/*
 * Checks CaslSdkHandler against ManagementObject.Bios, the static dictionary that the
 * System.Management classes here answer from. Machine replaces that dictionary with one command
 * type and its bytes and then returns a fresh handler, so each test sees only the feature it
 * seeds. A read of a held type returns its bytes, padded with zeros to the requested size. A write
 * replaces the held bytes, but only for a type already present, and any other type fails with
 * return code 4.
 */
namespace HPFusionManager.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Management;
    using Xunit;

    /// <summary>
    /// Defines the <see cref="CaslSdkHandlerTests" />
    /// </summary>
    public class CaslSdkHandlerTests
    {
        [Fact]
        public void ReportsUsbC()
        {
            // 0b10100101 sets bits 0, 2, 5 and 7, which is why the expected flags are true at
            // exactly those four positions.
            var handler = Machine(0x40, new byte[] { 2, 16, 0b10100101, 60, 15 });
            Assert.True(handler.GetUsbcSupported());
            Assert.Equal((2, 16, 60, 15), (handler.GetNumberOfUsbPorts(), handler.GetSizeOfUsbPort(), handler.GetUsbMaxUpstreamPower(), handler.GetUsbMaxDownstreamPower()));
            bool[] flags = { handler.GetBasicUsbSupport(), handler.GetUsb31Gen2Support(), handler.GetUsbUpstreamPowerDeliverySupport(), handler.GetUsbDownstreamPowerDeliverySupport(), handler.GetUsbDisplayPortSupport(), handler.GetUsbThunderboltSupport(), handler.GetUsbDisplayPortLaneX2Support(), handler.GetUsbDisplayPortLaneX4Support() };
            Assert.Equal(new[] { true, false, true, false, false, true, false, true }, flags);
        }

        [Fact]
        public void ReadsAndSetsSingleScanCode()
        {
            var handler = Machine(0x41, new byte[8]);
            Assert.True(handler.GetSingleScanCodeSupported());
            // The write succeeds only because 0x41 was seeded, and the eight written bytes then
            // become the held value.
            Assert.True(handler.SetSingleScanCode(0x1122334455667788));
            Assert.Equal(0x1122334455667788UL, handler.GetSingleScanCode());
        }

        [Fact]
        public void ReadsLastHotKey() => Assert.Equal(0x0102030405060708UL, Machine(0x42, BitConverter.GetBytes(0x0102030405060708)).GetLastHotKey());

        [Fact]
        public void ReadsAndSetsPrivacyPanelState()
        {
            var handler = Machine(0x43, BitConverter.GetBytes(0x01020304));
            Assert.Equal(0x01020304, handler.GetPrivacyPanelState());
            // Set sends the single byte 2, which replaces the four held bytes; the read pads it
            // with zeros, so ToInt32 gives 2.
            Assert.True(handler.SetPrivacyPanelState(2));
            Assert.Equal(2, handler.GetPrivacyPanelState());
        }

        [Fact]
        public void ReadsAndSetsPrivacyPanelStateEx()
        {
            var handler = Machine(0x44, new byte[6]);
            // The values are packed as 0x030405060102 into six bytes, then split again as a UInt16
            // at offset 0 and an Int32 at offset 2.
            Assert.True(handler.SetPrivacyPanelStateEx(0x0102, 0x03040506));
            int state = 0, level = 0;
            var support = false;
            Assert.True(handler.GetPrivacyPanelStateEx(ref state, ref level, ref support));
            Assert.Equal((0x0102, 0x03040506, true), (state, level, support));
        }

        [Fact]
        public void ReadsSmartAdapterStatus() => Assert.Equal(0x8070605040302010UL, Machine(0x45, BitConverter.GetBytes(0x8070605040302010)).GetSmartAdapterStatus());

        [Fact]
        public void SaysHello()
        {
            // Console output is redirected so the printed message can be compared.
            var output = new StringWriter();
            Console.SetOut(output);
            new CaslSdkHandler().RegFreeCOMHello("hello");
            Assert.Equal("hello", output.ToString().Trim());
        }

        [Fact]
        public void AnswersNothingWhereTheMachineLacksTheFeatures()
        {
            // Only 0x46 is held, so reads of 0x40 to 0x44 fail, writes return false and the
            // getters fall back to zeros.
            var handler = Machine(0x46, new byte[8]);
            Assert.False(handler.GetUsbcSupported() || handler.SetSingleScanCode(1));
            Assert.Equal(0UL, handler.GetLastHotKey());
            int state = 1, level = 1;
            var support = true;
            // The ref values start nonzero to show that a missing feature overwrites them with 0,
            // 0 and false instead of leaving them as they were.
            Assert.False(handler.GetPrivacyPanelStateEx(ref state, ref level, ref support));
            Assert.Equal((0, 0, false), (state, level, support));
        }

        private static CaslSdkHandler Machine(uint commandType, byte[] data)
        {
            // Assigning a new dictionary drops whatever an earlier test wrote.
            ManagementObject.Bios = new Dictionary<uint, byte[]> { [commandType] = data };
            return new CaslSdkHandler();
        }
    }
}
