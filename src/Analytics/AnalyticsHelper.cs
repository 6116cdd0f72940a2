using System.Collections.Generic;
using JalteTor.Devices;

namespace JalteTor.Analytics
{
    public static class AnalyticsHelper
    {
        /// <summary>
        /// How the webcam is connected over USB.
        /// </summary>
        public static Dictionary<string, string> GetUsbConnectionProperties()
        {
            return new Dictionary<string, string> { { "UsbConnection", Hardware.UsbConnection } };
        }

        /// <summary>
        /// The computer's graphics devices.
        /// </summary>
        public static Dictionary<string, string> GetGraphicsDeviceInfoProperties()
        {
            return new Dictionary<string, string> { { "GraphicsDevices", Hardware.GraphicsDevices } };
        }
    }
}
