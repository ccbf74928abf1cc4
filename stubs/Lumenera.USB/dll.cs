// Stand-in for the USB camera API (it cannot be had here): only the types and functions that the
// program calls. Each function works on the emulated camera and returns false when it fails, with
// the reason kept for api.LastError.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;

namespace Lumenera.USB
{
    /// <summary>
    /// Every function runs its emulated-camera step through Call, so a refused call comes back as
    /// false, a zero handle or an id of -1 rather than as an exception. Both conversions produce
    /// blue, green, red rows bottom-up, the layout LucamSaveImageEx expects for colour images.
    /// </summary>
    public static class dll
    {
        public enum LucamProperty
        {
            PROP_COLOR_FORMAT = 1,
            MAXIMUM_HORIZONTAL_RESOLUTION = 2,
            LUCAM_PROP_MAX_WIDTH = 2,
            MAXIMUM_VERTICAL_RESOLUTION = 3,
            LUCAM_PROP_MAX_HEIGHT = 3,
            MINIMUM_HORIZONTAL_RESOLUTION = 4,
            MINIMUM_VERTICAL_RESOLUTION = 5
        }

        [Flags]
        public enum LucamPropertyFlag
        {
        }

        public enum LucamPixelFormat
        {
            PIXELFORMAT8 = 0,
            PIXELFORMAT16 = 1,
            LUCAM_PF_16 = 1,
            PIXELFORMAT24 = 2,
            PIXELFORMAT48 = 3
        }

        public enum LucamFrameFormatFlag
        {
            LUCAM_FRAME_FORMAT_FLAGS_NONE = 0,
            LUCAM_FRAME_FORMAT_FLAGS_BINNING = 1
        }

        public enum LucamDemosaicMethod
        {
            LUCAM_DM_NONE = 0,
            LUCAM_DM_FAST,
            LUCAM_DM_SIMPLE,
            LUCAM_DM_HIGH,
            LUCAM_DM_HIGHER
        }

        public enum LucamCorrectionMatrix
        {
            NONE = 0,
            LED,
            DAYLIGHT,
            FLUORESCENT,
            HALOGEN,
            INCANDESCENT,
            XENON
        }

        public enum LucamShutterType
        {
            LUCAM_SHUTTER_TYPE_GLOBAL = 0,
            LUCAM_SHUTTER_TYPE_ROLLING = 1
        }

        public enum LucamError
        {
            NoError = 0,
            NoSuchCamera,
            InvalidHandle,
            InvalidParameter,
            BufferTooSmall,
            UnsupportedFile,
            FileError
        }

        /// <summary>
        /// X, Y, Width and Height are in sensor pixels; a frame holds Width / SubSampleX by
        /// Height / SubSampleY pixels.
        /// </summary>
        public struct LucamFrameFormat
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;
            public LucamPixelFormat PixelFormat;
            public short SubSampleX;
            public short SubSampleY;
            public short BinningX;
            public short BinningY;
            public LucamFrameFormatFlag FlagsX;
            public LucamFrameFormatFlag FlagsY;
        }

        public struct LucamSnapshot
        {
            public float Exposure;
            public float Gain;
            public float Timeout;
            public LucamFrameFormat Format;
        }

        /// <summary>
        /// The emulation demosaics bilinearly whatever the method, and applies no colour
        /// correction: the sensor's correction matrices cannot be had.
        /// </summary>
        public struct LucamConversion
        {
            public LucamDemosaicMethod DemosaicMethod;
            public LucamCorrectionMatrix CorrectionMatrix;
        }

        public struct LucamVersion
        {
            public uint Firmware;
            public uint Fpga;
            public uint Api;
            public uint Driver;
            public uint SerialNumber;

            public string Format()
            {
                return string.Format("Firmware: {0}.{1}\r\nFPGA: {2}.{3}\r\nAPI: {4}.{5}\r\nDriver: {6}.{7}\r\nSerial number: {8}\r\n",
                    Firmware >> 8, Firmware & 0xFF, Fpga >> 8, Fpga & 0xFF, Api >> 8, Api & 0xFF, Driver >> 8, Driver & 0xFF, SerialNumber);
            }
        }

        public delegate void LucamStreamingCallback(IntPtr pContext, IntPtr pData, int n);

        static bool Call(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (LucamException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns IntPtr.Zero when there is no such camera; only camera 1 is emulated.
        /// </summary>
        public static IntPtr LucamCameraOpen(int number)
        {
            IntPtr handle = IntPtr.Zero;
            Call(() => handle = EmulatedCamera.Open(number));
            return handle;
        }

        public static bool LucamCameraClose(IntPtr hCamera)
        {
            return Call(() => EmulatedCamera.Close(hCamera));
        }

        public static bool LucamGetProperty(IntPtr hCamera, LucamProperty property, out float value, out LucamPropertyFlag flags)
        {
            float read = 0;
            bool done = Call(() => read = EmulatedCamera.FromHandle(hCamera).GetProperty(property));
            value = read;
            // Flags are always 0 in this stub, whereas the real call reports the property's flags.
            flags = 0;
            return done;
        }

        public static bool LucamTakeSnapshot(IntPtr hCamera, ref LucamSnapshot snap, byte[] frame)
        {
            // Only Exposure and Gain reach the emulated camera: the frame is taken in the camera's
            // current format rather than in snap.Format, and Timeout is ignored. The real
            // LucamTakeSnapshot captures with the settings in the snapshot structure.
            LucamSnapshot settings = snap;
            return Call(() => EmulatedCamera.FromHandle(hCamera).TakeFrame(frame, settings.Exposure, settings.Gain));
        }

        public static bool LucamTakeFastFrame(IntPtr hCamera, byte[] frame)
        {
            return Call(() => EmulatedCamera.FromHandle(hCamera).TakeFastFrame(frame));
        }

        /// <summary>
        /// Returns the callback's id, or -1 when it fails.
        /// </summary>
        public static int LucamAddSnapshotCallback(IntPtr hCamera, LucamStreamingCallback callback, IntPtr context)
        {
            int id = -1;
            Call(() => id = EmulatedCamera.FromHandle(hCamera).AddSnapshotCallback(callback, context));
            return id;
        }

        public static bool LucamRemoveSnapshotCallback(IntPtr hCamera, int id)
        {
            return Call(() => EmulatedCamera.FromHandle(hCamera).RemoveSnapshotCallback(id));
        }

        public static bool LucamGpioConfigure(IntPtr hCamera, byte direction)
        {
            return Call(() => EmulatedCamera.FromHandle(hCamera).GpioConfigure(direction));
        }

        public static bool LucamGpioRead(IntPtr hCamera, ref byte gpo, ref byte gpi)
        {
            byte outputs = gpo, inputs = gpi;
            bool done = Call(() => EmulatedCamera.FromHandle(hCamera).GpioRead(out outputs, out inputs));
            gpo = outputs;
            gpi = inputs;
            return done;
        }

        public static bool LucamGpioWrite(IntPtr hCamera, byte gpo)
        {
            return Call(() => EmulatedCamera.FromHandle(hCamera).GpioWrite(gpo));
        }

        public static bool LucamGpoSelect(IntPtr hCamera, byte gpoSelect)
        {
            return Call(() => EmulatedCamera.FromHandle(hCamera).GpoSelect(gpoSelect));
        }

        public static bool LucamConvertFrameToRgb24(IntPtr hCamera, byte[] dest, byte[] src, int width, int height, LucamPixelFormat pixelFormat, ref LucamConversion conversion)
        {
            return Call(() => Demosaic(hCamera, dest, src, width, height, 1));
        }

        public static bool LucamConvertFrameToRgb48(IntPtr hCamera, byte[] dest, byte[] src, int width, int height, LucamPixelFormat pixelFormat, ref LucamConversion conversion)
        {
            return Call(() => Demosaic(hCamera, dest, src, width, height, 2));
        }

        /// <summary>
        /// Bilinear demosaicing of a Bayer frame (red, green / green, blue; top row first) into
        /// blue, green, red pixels with the rows bottom-up, as a bitmap stores them. Each colour a
        /// pixel lacks is the mean of that colour among its eight neighbours. bytes is 1 for 8-bit
        /// samples, 2 for 16-bit little-endian ones.
        /// </summary>
        static void Demosaic(IntPtr hCamera, byte[] dest, byte[] src, int width, int height, int bytes)
        {
            EmulatedCamera.FromHandle(hCamera);
            if (width < 2 || height < 2 || src.Length < width * height * bytes || dest.Length < width * height * 3 * bytes)
                throw EmulatedCamera.Fail(LucamError.BufferTooSmall, "The frame or image buffer does not fit the size.");
            int[] sum = new int[3];
            int[] count = new int[3];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Array.Clear(sum, 0, 3);
                    Array.Clear(count, 0, 3);
                    int own = BayerColour(x, y);
                    for (int ny = Math.Max(0, y - 1); ny <= Math.Min(height - 1, y + 1); ny++)
                    {
                        for (int nx = Math.Max(0, x - 1); nx <= Math.Min(width - 1, x + 1); nx++)
                        {
                            int colour = BayerColour(nx, ny);
                            if (colour == own && (nx != x || ny != y))
                                continue;
                            int i = (ny * width + nx) * bytes;
                            sum[colour] += bytes == 2 ? src[i] | (src[i + 1] << 8) : src[i];
                            count[colour]++;
                        }
                    }
                    int o = ((height - 1 - y) * width + x) * 3 * bytes;
                    for (int colour = 0; colour < 3; colour++)
                    {
                        int value = sum[colour] / count[colour];
                        dest[o + colour * bytes] = (byte)value;
                        if (bytes == 2)
                            dest[o + colour * bytes + 1] = (byte)(value >> 8);
                    }
                }
            }
        }

        /// <summary>
        /// 0 blue, 1 green, 2 red: the index of that colour in a blue, green, red pixel.
        /// </summary>
        static int BayerColour(int x, int y)
        {
            if (x % 2 == 0 && y % 2 == 0)
                return 2;
            if (x % 2 == 1 && y % 2 == 1)
                return 0;
            return 1;
        }

        /// <summary>
        /// Writes by the file's extension: .bmp from a 24-bit image, .tif or .tiff from a 24- or
        /// 48-bit one (blue, green, red, rows bottom-up as the conversions make them) or from an
        /// 8- or 16-bit grey frame (rows top first as captured), .raw the bytes as given.
        /// </summary>
        public static bool LucamSaveImageEx(IntPtr hCamera, int width, int height, LucamPixelFormat pixelFormat, byte[] data, string file)
        {
            return Call(() =>
            {
                EmulatedCamera.FromHandle(hCamera);
                string extension = Path.GetExtension(file).ToLowerInvariant();
                try
                {
                    if (extension == ".raw")
                        File.WriteAllBytes(file, data);
                    else if (extension == ".bmp" && pixelFormat == LucamPixelFormat.PIXELFORMAT24)
                        SaveBmp(width, height, data, file);
                    else if ((extension == ".tif" || extension == ".tiff")
                        && (pixelFormat == LucamPixelFormat.PIXELFORMAT24 || pixelFormat == LucamPixelFormat.PIXELFORMAT48))
                        SaveTiff(width, height, pixelFormat == LucamPixelFormat.PIXELFORMAT48 ? 2 : 1, data, file);
                    else if ((extension == ".tif" || extension == ".tiff")
                        && (pixelFormat == LucamPixelFormat.PIXELFORMAT8 || pixelFormat == LucamPixelFormat.PIXELFORMAT16))
                        SaveGreyTiff(width, height, pixelFormat == LucamPixelFormat.PIXELFORMAT16 ? 2 : 1, data, file);
                    else
                        throw EmulatedCamera.Fail(LucamError.UnsupportedFile, string.Format("Cannot save a {0} image as {1}.", pixelFormat, file));
                }
                catch (Exception ex) when (!(ex is LucamException))
                {
                    throw EmulatedCamera.Fail(LucamError.FileError, ex.Message);
                }
            });
        }

        static void SaveBmp(int width, int height, byte[] data, string file)
        {
            using (Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                BitmapData bits = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < height; y++)
                    Marshal.Copy(data, (height - 1 - y) * width * 3, bits.Scan0 + y * bits.Stride, width * 3);
                image.UnlockBits(bits);
                image.Save(file, ImageFormat.Bmp);
            }
        }

        static Tiff OpenTiff(int width, int height, int samples, int bytes, Photometric photometric, string file)
        {
            Tiff tiff = Tiff.Open(file, "w");
            if (tiff == null)
                throw EmulatedCamera.Fail(LucamError.FileError, "Cannot create " + file);
            tiff.SetField(TiffTag.IMAGEWIDTH, width);
            tiff.SetField(TiffTag.IMAGELENGTH, height);
            tiff.SetField(TiffTag.SAMPLESPERPIXEL, samples);
            tiff.SetField(TiffTag.BITSPERSAMPLE, 8 * bytes);
            tiff.SetField(TiffTag.PHOTOMETRIC, photometric);
            tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
            return tiff;
        }

        /// <summary>
        /// One grey sample a pixel; 16-bit samples stay in the frame's little-endian order.
        /// </summary>
        static void SaveGreyTiff(int width, int height, int bytes, byte[] data, string file)
        {
            using (Tiff tiff = OpenTiff(width, height, 1, bytes, Photometric.MINISBLACK, file))
            {
                byte[] row = new byte[width * bytes];
                for (int y = 0; y < height; y++)
                {
                    Array.Copy(data, y * row.Length, row, 0, row.Length);
                    tiff.WriteScanline(row, y);
                }
            }
        }

        static void SaveTiff(int width, int height, int bytes, byte[] data, string file)
        {
            using (Tiff tiff = OpenTiff(width, height, 3, bytes, Photometric.RGB, file))
            {
                int rowLength = width * 3 * bytes;
                byte[] row = new byte[rowLength];
                for (int y = 0; y < height; y++)
                {
                    int start = (height - 1 - y) * rowLength;
                    // Blue, green, red becomes red, green, blue.
                    for (int i = 0; i < rowLength; i += 3 * bytes)
                    {
                        Array.Copy(data, start + i + 2 * bytes, row, i, bytes);
                        Array.Copy(data, start + i + bytes, row, i + bytes, bytes);
                        Array.Copy(data, start + i, row, i + 2 * bytes, bytes);
                    }
                    tiff.WriteScanline(row, y);
                }
            }
        }
    }
}
