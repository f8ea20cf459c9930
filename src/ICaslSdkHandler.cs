namespace HPFusionManager
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Defines the <see cref="ICaslSdkHandler" />
    /// </summary>
    [ComVisible(true)]
    [Guid("D03C2FC5-7E7E-4BE1-85C6-C579F534AECA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICaslSdkHandler
    {
        /// <summary>
        /// The GetUsbcSupported
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        bool GetUsbcSupported();

        /// <summary>
        /// The GetNumberOfUsbPorts
        /// </summary>
        /// <returns>The <see cref="int"/></returns>
        int GetNumberOfUsbPorts();

        /// <summary>
        /// The GetSizeOfUsbPort
        /// </summary>
        /// <returns>The <see cref="int"/></returns>
        int GetSizeOfUsbPort();

        /// <summary>
        /// The GetBasicUsbSupport
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        bool GetBasicUsbSupport();

        /// <summary>
        /// The GetUsb31Gen2Support
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        bool GetUsb31Gen2Support();

        /// <summary>
        /// The GetUsbUpstreamPowerDeliverySupport
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        bool GetUsbUpstreamPowerDeliverySupport();

        /// <summary>
        /// The GetUsbDownstreamPowerDeliverySupport
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        bool GetUsbDownstreamPowerDeliverySupport();

        /// <summary>
        /// The GetUsbDisplayPortSupport
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        bool GetUsbDisplayPortSupport();

        /// <summary>
        /// The GetUsbThunderboltSupport
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        bool GetUsbThunderboltSupport();

        /// <summary>
        /// The GetUsbDisplayPortLaneX2Support
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        bool GetUsbDisplayPortLaneX2Support();

        /// <summary>
        /// The GetUsbDisplayPortLaneX4Support
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        bool GetUsbDisplayPortLaneX4Support();

        /// <summary>
        /// The GetUsbMaxUpstreamPower
        /// </summary>
        /// <returns>The <see cref="int"/></returns>
        int GetUsbMaxUpstreamPower();

        /// <summary>
        /// The GetUsbMaxDownstreamPower
        /// </summary>
        /// <returns>The <see cref="int"/></returns>
        int GetUsbMaxDownstreamPower();

        /// <summary>
        /// The GetSingleScanCodeSupported
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        bool GetSingleScanCodeSupported();

        /// <summary>
        /// The GetSingleScanCode
        /// </summary>
        /// <returns>The <see cref="ulong"/></returns>
        ulong GetSingleScanCode();

        /// <summary>
        /// The SetSingleScanCode
        /// </summary>
        /// <param name="ulSingleScanCode">The ulSingleScanCode<see cref="ulong"/></param>
        /// <returns>The <see cref="bool"/></returns>
        bool SetSingleScanCode(ulong ulSingleScanCode);

        /// <summary>
        /// The GetLastHotKey
        /// </summary>
        /// <returns>The <see cref="ulong"/></returns>
        ulong GetLastHotKey();

        /// <summary>
        /// The GetPrivacyPanelState
        /// </summary>
        /// <returns>The <see cref="int"/></returns>
        int GetPrivacyPanelState();

        /// <summary>
        /// The SetPrivacyPanelState
        /// </summary>
        /// <param name="iStatus">The iStatus<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        bool SetPrivacyPanelState(int iStatus);

        /// <summary>
        /// The GetPrivacyPanelStateEx
        /// </summary>
        /// <param name="privacyPanelState">The privacyPanelState<see cref="int"/></param>
        /// <param name="visibilityLevel">The visibilityLevel<see cref="int"/></param>
        /// <param name="support">The support<see cref="bool"/></param>
        /// <returns>The <see cref="bool"/></returns>
        bool GetPrivacyPanelStateEx(ref int privacyPanelState, ref int visibilityLevel, ref bool support);

        /// <summary>
        /// The SetPrivacyPanelStateEx
        /// </summary>
        /// <param name="iStatus">The iStatus<see cref="int"/></param>
        /// <param name="adjustment">The adjustment<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        bool SetPrivacyPanelStateEx(int iStatus, int adjustment);

        /// <summary>
        /// The GetSmartAdapterStatus
        /// </summary>
        /// <returns>The <see cref="ulong"/></returns>
        ulong GetSmartAdapterStatus();

        /// <summary>
        /// The RegFreeCOMHello
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        void RegFreeCOMHello(string message);
    }
}
