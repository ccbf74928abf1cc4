/*
 * Checks the image format editor control and the frame format editor against camera 1, which the
 * asserts show reports a 1280 by 1024 sensor. Each test opens the camera itself and hands the
 * handle to the control or editor before reading anything, since every limit and value it checks
 * comes from that camera. Protected key and click handlers are reached through reflection on
 * Control, so the control's own event code runs without the control ever being shown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using LansaNix;
using Lumenera.USB;
using Xunit;
using static Lumenera.USB.dll;

namespace Snapshots.Tests
{
    public class CameraFormatTests
    {
        [Fact]
        public void ImageFormatControlTakesTheCameraLimits()
        {
            EditImageFormat control = new EditImageFormat();
            // The values asserted below appear only after cameraHandle has been set, here from
            // camera 1.
            control.cameraHandle = dll.LucamCameraOpen(1);
            NumericUpDown width = Ui.Find<NumericUpDown>(control, "numericUpDownWidth");
            Assert.Equal(1280, width.Maximum);
            Assert.Equal(8, width.Minimum);
            Assert.Equal(1280, width.Value);
            // The X maximum checked next is 1272, that is the 1280 sensor width less 8, the
            // smallest width allowed.
            Assert.Equal(1024, Ui.Find<NumericUpDown>(control, "numericUpDownHeight").Value);
            // One step of width is held back from the largest offset.
            Assert.Equal(1272, Ui.Find<NumericUpDown>(control, "numericUpDownX").Maximum);
        }

        [Fact]
        public void HomeAndEndJumpToTheLimits()
        {
            EditImageFormat control = new EditImageFormat();
            control.cameraHandle = dll.LucamCameraOpen(1);
            NumericUpDown height = Ui.Find<NumericUpDown>(control, "numericUpDownHeight");
            // OnKeyUp is protected on Control, so reflection calls it directly; Home should drive
            // the height to its minimum of 8 and End to the sensor height of 1024.
            MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
            keyUp.Invoke(height, new object[] { new KeyEventArgs(Keys.Home) });
            Assert.Equal(8, height.Value);
            keyUp.Invoke(height, new object[] { new KeyEventArgs(Keys.End) });
            Assert.Equal(1024, height.Value);
        }

        [Fact]
        public void CenterAndMaxSetTheOffsetsAndTheFullSensor()
        {
            EditImageFormat control = new EditImageFormat();
            control.cameraHandle = dll.LucamCameraOpen(1);
            NumericUpDown width = Ui.Find<NumericUpDown>(control, "numericUpDownWidth");
            NumericUpDown height = Ui.Find<NumericUpDown>(control, "numericUpDownHeight");
            NumericUpDown x = Ui.Find<NumericUpDown>(control, "numericUpDownX");
            NumericUpDown y = Ui.Find<NumericUpDown>(control, "numericUpDownY");
            MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // With a 640 by 480 area on the 1280 by 1024 sensor, centring gives x = (1280 − 640) /
            // 2 = 320 and y = (1024 − 480) / 2 = 272.
            width.Value = 640;
            height.Value = 480;
            click.Invoke(Ui.Find<Button>(control, "buttonCenter"), new object[] { EventArgs.Empty });
            Assert.Equal(320, x.Value);
            Assert.Equal(272, y.Value);
            // Max should restore the full 1280 by 1024 area and return both offsets to 0.
            click.Invoke(Ui.Find<Button>(control, "ButtonMax"), new object[] { EventArgs.Empty });
            Assert.Equal(new decimal[] { 1280, 1024, 0, 0 }, new[] { width.Value, height.Value, x.Value, y.Value });
        }

        [Fact]
        public void CameraErrorClearsTheHandle()
        {
            EditImageFormat control = new EditImageFormat();
            // A handle whose camera is already closed makes the setter fail against the camera,
            // and the control is expected to fall back to IntPtr.Zero rather than keep that
            // handle.
            IntPtr closed = dll.LucamCameraOpen(1);
            dll.LucamCameraClose(closed);
            control.cameraHandle = closed;
            Assert.Equal(IntPtr.Zero, control.cameraHandle);
        }

        [Fact]
        public void FrameFormatUploadedIsDownloadedAgain()
        {
            IntPtr camera = dll.LucamCameraOpen(1);
            // Upload and download go through the camera, so the second editor on the same handle
            // can only see what the first one wrote to it.
            EditFrameFormat edit = new EditFrameFormat(camera);
            edit.DownloadFromCamera();
            Assert.Equal(1280, edit.width);
            edit.width = 640;
            edit.height = 480;
            edit.x = 64;
            edit.samplingX = 2;
            // Only Y binning is set, so the read-back must keep binningX false, which shows the
            // two axes are stored apart.
            edit.binningY = true;
            edit.pixelFormat = LucamPixelFormat.PIXELFORMAT16;
            edit.UploadToCamera();

            EditFrameFormat again = new EditFrameFormat(camera);
            again.DownloadFromCamera();
            Assert.Equal(640, again.width);
            Assert.Equal(480, again.height);
            Assert.Equal(64, again.x);
            Assert.Equal(2, again.samplingX);
            Assert.False(again.binningX);
            Assert.True(again.binningY);
            Assert.Equal(LucamPixelFormat.PIXELFORMAT16, again.pixelFormat);
        }

        [Fact]
        public void ResetGivesTheFullSensorUnbinned()
        {
            IntPtr camera = dll.LucamCameraOpen(1);
            EditFrameFormat edit = new EditFrameFormat(camera);
            edit.DownloadFromCamera();
            edit.width = 320;
            edit.x = 8;
            edit.binningX = true;
            edit.pixelFormat = LucamPixelFormat.PIXELFORMAT16;
            // Reset is expected to give the full 1280 by 1024 sensor at offset 0, unbinned and
            // 8-bit, whatever had been edited before.
            edit.Reset();
            Assert.Equal(1280, edit.width);
            Assert.Equal(1024, edit.height);
            Assert.Equal(0, edit.x);
            Assert.False(edit.binningX);
            Assert.Equal(LucamPixelFormat.PIXELFORMAT8, edit.pixelFormat);
        }
    }
}
