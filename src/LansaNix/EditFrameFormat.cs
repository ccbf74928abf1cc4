/*
 * Holds a camera frame format in memory so its size, offset, subsampling, binning flags and pixel
 * format can be edited field by field, and moves it to and from the camera identified by the
 * handle given at construction. Edits change only _format until UploadToCamera sends it along with
 * the camera's current frame rate. DownloadFromCamera replaces every pending edit with the
 * camera's own format, and Reset rebuilds a full-sensor format from the camera's maximum width and
 * height.
 */
using System;
using static Lumenera.USB.dll;
using Lumenera.USB;

namespace LansaNix
{
    public class EditFrameFormat
    {
        private LucamFrameFormat _format;
        /// <summary>
        /// Stays IntPtr.Zero unless the constructor is given a handle, and Reset does nothing while
        /// it is zero.
        /// </summary>
        private IntPtr _handle = IntPtr.Zero;

        public EditFrameFormat(IntPtr handle)
        {
            _handle = handle;
        }

        public int width
        {
            get { return _format.Width; }
            set { _format.Width = value; }
        }

        public int height
        {
            get {return _format.Height;}
            set {_format.Height = value;}
        }

        public int x
        {
            get {return _format.X;}
            set {_format.X = value;}
        }

        public int y
        {
            get {return _format.Y;}
            set {_format.Y = value;}
        }

        public short samplingX
        {
            get { return _format.SubSampleX; }
            set { _format.SubSampleX = value; }
        }

        public short samplingY
        {
            get { return _format.SubSampleY; }
            set { _format.SubSampleY = value; }
        }

        public Boolean binningX
        {
            get
            {
                // True only when FlagsX equals the binning flag exactly, and the setter first
                // clears FlagsX, so setting false also drops any other flag held there.
                if (_format.FlagsX == LucamFrameFormatFlag.LUCAM_FRAME_FORMAT_FLAGS_BINNING)
                    return true;

                return false;
            }
            set
            {
                _format.FlagsX = LucamFrameFormatFlag.LUCAM_FRAME_FORMAT_FLAGS_NONE;
                if (value)
                    _format.FlagsX = LucamFrameFormatFlag.LUCAM_FRAME_FORMAT_FLAGS_BINNING;
            }
        }

        public Boolean binningY
        {
            get
            {
                if (_format.FlagsY == LucamFrameFormatFlag.LUCAM_FRAME_FORMAT_FLAGS_BINNING)
                    return true;

                return false;
            }
            set
            {
                _format.FlagsY = LucamFrameFormatFlag.LUCAM_FRAME_FORMAT_FLAGS_NONE;
                if (value)
                    _format.FlagsY = LucamFrameFormatFlag.LUCAM_FRAME_FORMAT_FLAGS_BINNING;
            }
        }

        public LucamPixelFormat pixelFormat
        {
            get { return _format.PixelFormat; }
            set { _format.PixelFormat = value; }
        }

        public LucamFrameFormat format
        {
            get { return _format; }
            set { _format = value; }
        }
        
        public void Reset()
        {
            // Otherwise sets both binning factors to 1, clears both flag fields, sets pixel format
            // 0 and origin (0,0), and takes the width and height from the camera's maximum
            // properties, converted to int.
            if (_handle != IntPtr.Zero)
            {
                _format.BinningX = 1;
                _format.BinningY = 1;
                _format.FlagsX = 0;
                _format.FlagsY = 0;

                _format.Height = Convert.ToInt32(api.GetProperty(_handle, LucamProperty.LUCAM_PROP_MAX_HEIGHT));
                _format.PixelFormat = 0;
                _format.Width = Convert.ToInt32(api.GetProperty(_handle, LucamProperty.LUCAM_PROP_MAX_WIDTH));
                _format.X = 0;
                _format.Y = 0;
            }
        }

        public void DownloadFromCamera()
        {
            _format = api.GetFormat(_handle);
        }

        public void UploadToCamera()
        {
            api.SetFormat(_handle, _format, api.GetFrameRate(_handle));
        }
    }
}
