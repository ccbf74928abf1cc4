// Stand-in for the camera API's managed wrapper (the USB camera API cannot be had here): each
// call goes to the emulated camera and throws LucamException when it fails.
using System;

namespace Lumenera.USB
{
    public static class api
    {
        public static float GetProperty(IntPtr hCamera, dll.LucamProperty property)
        {
            return EmulatedCamera.FromHandle(hCamera).GetProperty(property);
        }

        public static int GetTruePixelDepth(IntPtr hCamera)
        {
            EmulatedCamera.FromHandle(hCamera);
            return EmulatedCamera.TruePixelDepth;
        }

        public static bool IsFormatLittleEndian(IntPtr hCamera)
        {
            EmulatedCamera.FromHandle(hCamera);
            return true;
        }

        public static dll.LucamFrameFormat GetFormat(IntPtr hCamera)
        {
            return EmulatedCamera.FromHandle(hCamera).Format;
        }

        public static void SetFormat(IntPtr hCamera, dll.LucamFrameFormat format, float frameRate)
        {
            EmulatedCamera.FromHandle(hCamera).SetFormat(format, frameRate);
        }

        public static float GetFrameRate(IntPtr hCamera)
        {
            return EmulatedCamera.FromHandle(hCamera).FrameRate;
        }

        public static dll.LucamVersion GetVersion(IntPtr hCamera)
        {
            return EmulatedCamera.FromHandle(hCamera).Version;
        }

        public static void GpioRead(IntPtr hCamera, ref byte gpo, ref byte gpi)
        {
            EmulatedCamera.FromHandle(hCamera).GpioRead(out gpo, out gpi);
        }

        public static void GpioWrite(IntPtr hCamera, byte gpo)
        {
            EmulatedCamera.FromHandle(hCamera).GpioWrite(gpo);
        }

        /// <summary>
        /// The last error of any call, also of one that had no camera, such as a failed open.
        /// </summary>
        public static dll.LucamError LastError()
        {
            return EmulatedCamera.LastError == null ? dll.LucamError.NoError : EmulatedCamera.LastError.Error;
        }

        public static int LastError(IntPtr hCamera)
        {
            return (int)LastError();
        }

        public static string LastErrorString(IntPtr hCamera)
        {
            return EmulatedCamera.LastError == null ? "No error" : EmulatedCamera.LastError.Message;
        }
    }
}
