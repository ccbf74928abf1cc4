// Stand-in for the USB camera itself, which cannot be had here: one emulated camera with a
// colour Bayer sensor, its limits, a frame format and frame rate, GPIO registers, version data
// and the last error. Frames are made from the format, exposure and gain, not stored.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using static Lumenera.USB.dll;

namespace Lumenera.USB
{
    public class EmulatedCamera
    {
        public const int MaxWidth = 1280;
        public const int MaxHeight = 1024;
        public const int Step = 8;
        public const int TruePixelDepth = 12;

        static readonly Dictionary<IntPtr, EmulatedCamera> cameras = new Dictionary<IntPtr, EmulatedCamera>();
        static int lastHandle = 0;
        internal static LucamException LastError;

        /// <summary>
        /// Non-zero for the colour Bayer sensor (red, green / green, blue); a test may set 0 to
        /// emulate a mono sensor.
        /// </summary>
        public float ColorFormat = 1;
        internal LucamFrameFormat Format = new LucamFrameFormat { Width = MaxWidth, Height = MaxHeight, SubSampleX = 1, SubSampleY = 1, BinningX = 1, BinningY = 1 };
        internal float FrameRate = 30;
        internal LucamVersion Version = new LucamVersion { Firmware = 0x0105, Fpga = 0x0203, Api = 0x0500, Driver = 0x0600, SerialNumber = 10001 };
        byte gpo = 0, gpoSelect = 0x0F, direction = 0;
        readonly Dictionary<int, KeyValuePair<LucamStreamingCallback, IntPtr>> callbacks = new Dictionary<int, KeyValuePair<LucamStreamingCallback, IntPtr>>();
        int lastCallbackId = 0;

        internal static LucamException Fail(LucamError error, string message)
        {
            LastError = new LucamException(error, message);
            return LastError;
        }

        internal static IntPtr Open(int number)
        {
            if (number != 1)
                throw Fail(LucamError.NoSuchCamera, string.Format("There is no camera number {0}.", number));
            lock (cameras)
            {
                IntPtr handle = (IntPtr)(++lastHandle);
                cameras[handle] = new EmulatedCamera();
                return handle;
            }
        }

        internal static void Close(IntPtr hCamera)
        {
            FromHandle(hCamera);
            lock (cameras)
                cameras.Remove(hCamera);
        }

        public static EmulatedCamera FromHandle(IntPtr hCamera)
        {
            lock (cameras)
            {
                if (!cameras.ContainsKey(hCamera))
                    throw Fail(LucamError.InvalidHandle, "The camera handle is not that of an open camera.");
                return cameras[hCamera];
            }
        }

        internal float GetProperty(LucamProperty property)
        {
            switch (property)
            {
                case LucamProperty.PROP_COLOR_FORMAT: return ColorFormat;
                case LucamProperty.MAXIMUM_HORIZONTAL_RESOLUTION: return MaxWidth;
                case LucamProperty.MAXIMUM_VERTICAL_RESOLUTION: return MaxHeight;
                case LucamProperty.MINIMUM_HORIZONTAL_RESOLUTION: return Step;
                case LucamProperty.MINIMUM_VERTICAL_RESOLUTION: return Step;
            }
            throw Fail(LucamError.InvalidParameter, "The camera has no such property.");
        }

        /// <summary>
        /// Width and height are sensor pixels in whole steps; the window must lie on the sensor.
        /// </summary>
        internal void SetFormat(LucamFrameFormat format, float frameRate)
        {
            if (format.Width <= 0 || format.Height <= 0 || format.Width % Step != 0 || format.Height % Step != 0
                || format.X < 0 || format.Y < 0 || format.X + format.Width > MaxWidth || format.Y + format.Height > MaxHeight
                || format.SubSampleX < 1 || format.SubSampleX > 8 || format.SubSampleY < 1 || format.SubSampleY > 8
                || (format.PixelFormat != LucamPixelFormat.PIXELFORMAT8 && format.PixelFormat != LucamPixelFormat.PIXELFORMAT16)
                || frameRate <= 0)
                throw Fail(LucamError.InvalidParameter, "The frame format or frame rate is out of range.");
            Format = format;
            FrameRate = frameRate;
        }

        internal int AddSnapshotCallback(LucamStreamingCallback callback, IntPtr context)
        {
            lock (callbacks)
            {
                callbacks[++lastCallbackId] = new KeyValuePair<LucamStreamingCallback, IntPtr>(callback, context);
                return lastCallbackId;
            }
        }

        internal void RemoveSnapshotCallback(int id)
        {
            lock (callbacks)
            {
                if (!callbacks.Remove(id))
                    throw Fail(LucamError.InvalidParameter, "No snapshot callback has that id.");
            }
        }

        /// <summary>
        /// Fast frames have no snapshot settings of their own: they take 1 ms at gain 1.
        /// </summary>
        internal void TakeFastFrame(byte[] frame)
        {
            TakeFrame(frame, 1, 1);
        }

        /// <summary>
        /// Waits one frame period, fills frame from the current format, top row first, then calls
        /// every snapshot callback with it.
        /// </summary>
        internal void TakeFrame(byte[] frame, float exposure, float gain)
        {
            Thread.Sleep((int)(1000 / FrameRate));
            LucamFrameFormat f = Format;
            int width = f.Width / f.SubSampleX;
            int height = f.Height / f.SubSampleY;
            int bytes = f.PixelFormat == LucamPixelFormat.PIXELFORMAT16 ? 2 : 1;
            if (frame == null || frame.Length < width * height * bytes)
                throw Fail(LucamError.BufferTooSmall, "The frame buffer is too small for the frame format.");
            int max = bytes == 2 ? (1 << TruePixelDepth) - 1 : 255;
            for (int row = 0; row < height; row++)
            {
                for (int col = 0; col < width; col++)
                {
                    double level = Scene(f.X + col * f.SubSampleX, f.Y + row * f.SubSampleY, col % 2, row % 2);
                    int value = (int)Math.Min(max, level * exposure * gain * max);
                    int i = (row * width + col) * bytes;
                    frame[i] = (byte)value;
                    if (bytes == 2)
                        frame[i + 1] = (byte)(value >> 8);
                }
            }
            KeyValuePair<LucamStreamingCallback, IntPtr>[] targets;
            lock (callbacks)
                targets = callbacks.Values.ToArray();
            GCHandle pinned = GCHandle.Alloc(frame, GCHandleType.Pinned);
            try
            {
                foreach (KeyValuePair<LucamStreamingCallback, IntPtr> target in targets)
                    target.Key(target.Value, pinned.AddrOfPinnedObject(), width * height * bytes);
            }
            finally
            {
                pinned.Free();
            }
        }

        /// <summary>
        /// The light, 0 to 1, that reaches sensor pixel (x, y): red grows to the right, green
        /// downwards, blue to the left. bayerX and bayerY pick the pixel's colour filter; a mono
        /// sensor sees the mean of the three.
        /// </summary>
        double Scene(int x, int y, int bayerX, int bayerY)
        {
            double red = (double)x / MaxWidth;
            double green = (double)y / MaxHeight;
            double blue = 1 - red;
            if (ColorFormat == 0)
                return (red + green + blue) / 3;
            if (bayerX == 0 && bayerY == 0)
                return red;
            if (bayerX == 1 && bayerY == 1)
                return blue;
            return green;
        }

        /// <summary>
        /// A set direction bit makes its GPIO pin an output, which reads back the level written to
        /// the same output; nothing drives the inputs. Only the outputs chosen by GpoSelect are
        /// written.
        /// </summary>
        internal void GpioConfigure(byte pins)
        {
            direction = (byte)(pins & 0x0F);
        }

        internal void GpioRead(out byte outputs, out byte inputs)
        {
            outputs = gpo;
            inputs = (byte)(gpo & direction);
        }

        internal void GpioWrite(byte outputs)
        {
            gpo = (byte)(outputs & gpoSelect & 0x0F);
        }

        internal void GpoSelect(byte outputs)
        {
            gpoSelect = (byte)(outputs & 0x0F);
            gpo &= gpoSelect;
        }
    }
}
