/*
 * Checks the image window, the trigger counter and the about box against camera 1. The Snapshot
 * helper takes one full 1280 by 1024 frame, in colour or, with the emulated camera's colour format
 * set to 0, in mono, and builds an image window from it. The counter tests add a snapshot callback
 * that counts frames on the side, start capture through the counter's button, pump messages while
 * frames arrive, then compare the two counts or the error count.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lumenera.USB;
using Xunit;
using static Lumenera.USB.dll;

namespace Snapshots.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// A full-sensor snapshot of a new camera, shown in an image window that is never closed,
        /// since closing it unsaved opens the save dialog.
        /// </summary>
        static Bitmap Snapshot(bool mono, out imageDisplay display, LucamPixelFormat pixel = LucamPixelFormat.PIXELFORMAT8)
        {
            IntPtr camera = dll.LucamCameraOpen(1);
            // ColorFormat 0 makes the emulated camera mono, which the window is expected to show
            // as 8-bit indexed grey.
            if (mono)
                EmulatedCamera.FromHandle(camera).ColorFormat = 0;
            LucamFrameFormat format = api.GetFormat(camera);
            format.PixelFormat = pixel;
            // SetFormat also takes a frame rate; the camera's current one is passed back together
            // with the changed pixel format.
            api.SetFormat(camera, format, api.GetFrameRate(camera));
            LucamSnapshot snap = new LucamSnapshot { Exposure = 1, Gain = 1, Format = format };
            // One byte per pixel at 8 bits and two at 16 bits, so 1,310,720 or 2,621,440 bytes.
            byte[] frame = new byte[1280 * 1024 * (pixel == LucamPixelFormat.PIXELFORMAT16 ? 2 : 1)];
            Assert.True(dll.LucamTakeSnapshot(camera, ref snap, frame));
            display = new imageDisplay(camera, "Snapshot", frame, 1280, 1024, pixel, new LucamConversion());
            return (Bitmap)Ui.Find<PictureBox>(display, "imagePB").Image;
        }

        [Fact]
        public void ColourSnapshotIsShownDemosaicedTopRowFirst()
        {
            imageDisplay display;
            Bitmap image = Snapshot(false, out display);
            Assert.Equal(new Size(1280, 1024), image.Size);
            Assert.Equal(PixelFormat.Format24bppRgb, image.PixelFormat);
            // The emulated scene: green grows downwards, red to the right, blue to the left.
            Assert.True(image.GetPixel(640, 0).G < 10);
            // Row 0 is the top of the scene, so low green there and high green at row 1023 show
            // the rows are not drawn bottom up.
            Assert.True(image.GetPixel(640, 1023).G > 240);
            Assert.True(image.GetPixel(1279, 500).R > 240);
            Assert.True(image.GetPixel(0, 500).B > 240);
        }

        [Fact]
        public void MonoSnapshotIsShownWithAGreyPalette()
        {
            imageDisplay display;
            Bitmap image = Snapshot(true, out display);
            Assert.Equal(PixelFormat.Format8bppIndexed, image.PixelFormat);
            // Palette entry 200 must be grey 200, so an index draws as the grey level of the same
            // value.
            Assert.Equal(Color.FromArgb(255, 200, 200, 200).ToArgb(), image.Palette.Entries[200].ToArgb());
            Color top = image.GetPixel(640, 0);
            Color bottom = image.GetPixel(640, 1023);
            Assert.Equal(top.R, top.B);
            // The bottom of the mono image must be more than 60 levels brighter than the top.
            Assert.True(bottom.R > top.R + 60);

            // A 16-bit frame is shown from its top 8 bits.
            Bitmap deep = Snapshot(true, out display, LucamPixelFormat.PIXELFORMAT16);
            Assert.Equal(PixelFormat.Format8bppIndexed, deep.PixelFormat);
            // Shown from its top 8 bits, the 16-bit frame should match the 8-bit one within one
            // level.
            Assert.InRange(deep.GetPixel(640, 0).R, top.R - 1, top.R + 1);
            Assert.InRange(deep.GetPixel(640, 1023).R, bottom.R - 1, bottom.R + 1);
        }

        [Fact]
        public void ZoomSizesThePictureAndChecksBothMenus()
        {
            imageDisplay display;
            Snapshot(false, out display);
            PictureBox picture = Ui.Find<PictureBox>(display, "imagePB");
            // 25% of 1280 by 1024 is 320 by 256.
            picture.ContextMenuStrip.Items.Cast<ToolStripMenuItem>().First(item => item.Text == "25%").PerformClick();
            Assert.Equal(new Size(320, 256), picture.Size);
            Assert.True(display.ClientRectangle.Contains(picture.Bounds));
            // The second item under the first main menu is the zoom submenu; both it and the
            // picture's context menu must check only the chosen level.
            ToolStripMenuItem zoom = (ToolStripMenuItem)((ToolStripMenuItem)display.MainMenuStrip.Items[0]).DropDownItems[1];
            Assert.Equal(new[] { "25%" }, zoom.DropDownItems.Cast<ToolStripMenuItem>().Where(item => item.Checked).Select(item => item.Text));
            Assert.Equal(new[] { "25%" }, picture.ContextMenuStrip.Items.Cast<ToolStripMenuItem>().Where(item => item.Checked).Select(item => item.Text));

            zoom.DropDownItems.Cast<ToolStripMenuItem>().First(item => item.Text == "200%").PerformClick();
            // 200% doubles the picture to 2560 by 2048, and the context menu follows the main
            // menu's choice.
            Assert.Equal(new Size(2560, 2048), picture.Size);
            Assert.Equal(new[] { "200%" }, picture.ContextMenuStrip.Items.Cast<ToolStripMenuItem>().Where(item => item.Checked).Select(item => item.Text));
        }

        static TriggerCounter StartCounter(IntPtr camera, LucamFrameFormat format)
        {
            // The counter takes the handle and a snapshot struct whose format sizes its buffer;
            // button1 starts the capture.
            TriggerCounter counter = new TriggerCounter();
            counter.CameraHandle = camera;
            counter.SnapStruct = new LucamSnapshot { Format = format };
            counter.Show();
            Ui.Find<Button>(counter, "button1").PerformClick();
            return counter;
        }

        /// <summary>
        /// Counts the frames that the camera delivers, beside the counter's own count.
        /// </summary>
        static int[] CountFrames(IntPtr camera)
        {
            // An array element can be incremented by ref from the lambda, and Interlocked keeps
            // the count right if the callback runs off the test thread.
            int[] frames = new int[1];
            dll.LucamAddSnapshotCallback(camera, (context, data, size) => Interlocked.Increment(ref frames[0]), IntPtr.Zero);
            return frames;
        }

        [Fact]
        public void TriggerCounterShowsEveryCapturedFrame()
        {
            IntPtr camera = dll.LucamCameraOpen(1);
            int[] captured = CountFrames(camera);
            TriggerCounter counter = StartCounter(camera, api.GetFormat(camera));
            // 1200 ms of pumping lets the counter's window messages update its text box.
            Ui.Pump(1200);
            TextBox frames = Ui.Find<TextBox>(counter, "TriggerCounterTB");
            Assert.True(int.Parse(frames.Text) > 0);
            Ui.Find<Button>(counter, "button1").PerformClick();
            Assert.Equal("&Start", Ui.Find<Button>(counter, "button1").Text);
            // After stopping, the shown count must equal the frames the callback saw, with no
            // errors.
            Assert.Equal(captured[0].ToString(), frames.Text);
            Assert.Equal("0", Ui.Find<TextBox>(counter, "tbNbErrors").Text);
        }

        [Fact]
        public void TriggerCounterCountsFailedCaptures()
        {
            IntPtr camera = dll.LucamCameraOpen(1);
            // A buffer made for a smaller snapshot format cannot hold the camera's frames.
            LucamFrameFormat small = api.GetFormat(camera);
            // 640 is half the 1280 width, so a full frame does not fit the buffer and no capture
            // succeeds, leaving only errors.
            small.Width = 640;
            TriggerCounter counter = StartCounter(camera, small);
            Ui.Pump(300);
            Ui.Find<Button>(counter, "button1").PerformClick();
            Assert.Equal("0", Ui.Find<TextBox>(counter, "TriggerCounterTB").Text);
            Assert.True(int.Parse(Ui.Find<TextBox>(counter, "tbNbErrors").Text) > 0);
        }

        [Fact]
        public void ClosingTheCounterStopsCapturing()
        {
            IntPtr camera = dll.LucamCameraOpen(1);
            int[] frames = CountFrames(camera);
            TriggerCounter counter = StartCounter(camera, api.GetFormat(camera));
            Ui.Pump(300);
            counter.Close();
            // The count is taken right after Close; 200 ms later it must not have moved, which
            // shows closing stopped the capture.
            int seen = frames[0];
            Thread.Sleep(200);
            Assert.True(seen > 0);
            Assert.Equal(seen, frames[0]);
        }

        [Fact]
        public void AboutShowsTheCameraVersionsAndOkCloses()
        {
            AboutForm about = new AboutForm();
            about.cameraHandle = dll.LucamCameraOpen(1);
            about.Show();
            // The camera's firmware version, 1.5 here, must appear in the text box.
            Assert.Contains("Firmware: 1.5", Ui.Find<TextBox>(about, "textBox").Text);
            Ui.Find<Button>(about, "AboutOkBtn").PerformClick();
            Assert.False(about.Visible);
        }

        [Fact]
        public void AboutInEmulationKeepsTheDesignedText()
        {
            AboutForm about = new AboutForm();
            // With emulation on and no handle set, the text box is expected to stay empty.
            about.CameraEmulation = true;
            about.Show();
            Assert.Equal("", Ui.Find<TextBox>(about, "textBox").Text);
            about.Close();
        }
    }
}
