// Stand-in for the webcam and graphics hardware, which this machine lacks: their facts come from the
// environment variables JALTETOR_USB and JALTETOR_GRAPHICS, else from fixed defaults.
using System;

namespace JalteTor.Devices
{
    public static class Hardware
    {
        public static string UsbConnection => Environment.GetEnvironmentVariable("JALTETOR_USB") ?? "USB 3.0";

        public static string GraphicsDevices => Environment.GetEnvironmentVariable("JALTETOR_GRAPHICS") ?? "Stand-in graphics adapter";
    }
}
