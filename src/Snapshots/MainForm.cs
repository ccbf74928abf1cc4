/*
 * Loads the settings file, writing a default one when it is missing, then opens camera 1 and sets
 * its frame format from the snapshot settings. Load fills the shared hCam, snap and conversion
 * fields, which the button handlers later use: a snapshot is taken into a buffer sized from
 * snap.Format and shown in a new display window, while the trigger counter, GPIO and About windows
 * get the camera handle. If opening the camera or setting the format fails, Load shows the
 * camera's last error and returns early, so the three camera buttons stay disabled. Closing the
 * form closes the camera if it was opened.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Configuration;
using LansaNix;
using Lumenera.USB;
using static Lumenera.USB.dll;

namespace Snapshots
{
    /// <summary>
    /// Opens camera 1, sets it to the settings' snapshot format and starts the other windows.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Stays zero when the open in Load fails; FormClosed and About both test for that zero
        /// value.
        /// </summary>
        IntPtr hCam = IntPtr.Zero;
        string settingsFile;
        XMLSettings settings;
        /// <summary>
        /// Filled at the end of Load; Snapshot sizes its buffer from its Format, and each Trigger
        /// Counter window is given it.
        /// </summary>
        LucamSnapshot snap = new LucamSnapshot();
        LucamConversion conversion = new LucamConversion();
        PortsOperation ports;
        /// <summary>
        /// Raised only after a snapshot succeeds, so window titles count successful snapshots: 1,
        /// 2, 3 and so on.
        /// </summary>
        int imageCount = 0;

        public MainForm(string file)
        {
            InitializeComponent();
            settingsFile = file;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // A missing settings file is written with the defaults, so the user has one to edit.
            if (File.Exists(settingsFile))
            {
                settings = new XMLSettings(settingsFile);
            }
            else
            {
                settings = new XMLSettings();
                settings.Save(settingsFile);
            }

            // Only camera number 1 is tried.
            hCam = dll.LucamCameraOpen(1);
            if (hCam == IntPtr.Zero)
            {
                MessageBox.Show(string.Format("Error #{0}: {1}",
                    api.LastError(hCam),
                    api.LastErrorString(hCam)));
                return;
            }
            editImageFormat.cameraHandle = hCam;

            // A format the camera refuses is reported and leaves the camera buttons disabled.
            EditFrameFormat frame = new EditFrameFormat(hCam);
            try
            {
                // Downloading first keeps whatever fields of the camera's current format the
                // settings below do not set.
                frame.DownloadFromCamera();
                frame.width = settings.snapshotWidth;
                frame.height = settings.snapshotHeight;
                frame.x = settings.snapshotX;
                frame.y = settings.snapshotY;
                frame.samplingX = (short)settings.snapshotXSampling;
                frame.samplingY = (short)settings.snapshotYSampling;
                // One binning setting serves both axes.
                frame.binningX = settings.snapshotBinning;
                frame.binningY = settings.snapshotBinning;
                XMLSettings.DataFormat data = settings.snapshotDataFormat;
                // A data format lying between RAW10 and RAW16, or between MONO10 and MONO16, in
                // the enum's order needs two bytes a sample and so gets PIXELFORMAT16; every other
                // format gets PIXELFORMAT8.
                if ((data >= XMLSettings.DataFormat.RAW10 && data <= XMLSettings.DataFormat.RAW16)
                    || (data >= XMLSettings.DataFormat.MONO10 && data <= XMLSettings.DataFormat.MONO16))
                    frame.pixelFormat = LucamPixelFormat.PIXELFORMAT16;
                else
                    frame.pixelFormat = LucamPixelFormat.PIXELFORMAT8;
                // Uploaded so that fast frames use the snapshot format too.
                frame.UploadToCamera();
            }
            catch (LucamException)
            {
                MessageBox.Show(string.Format("Error #{0}: {1}",
                    api.LastError(hCam),
                    api.LastErrorString(hCam)));
                return;
            }

            // Taken from frame after its upload, so the snapshot format and the Snapshot button's
            // buffer size match what the camera was sent.
            snap.Format = frame.format;
            snap.Exposure = settings.snapshotExposure;
            snap.Gain = settings.snapshotGain;
            snap.Timeout = settings.snapshotTimeout;
            conversion.DemosaicMethod = settings.snapshotDemosaicing;
            conversion.CorrectionMatrix = settings.snapshotCcm;

            // Enabled only here, after every step of Load has succeeded.
            SnapshotBtn.Enabled = true;
            TriggerCounterBtn.Enabled = true;
            GpioBtn.Enabled = true;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (hCam != IntPtr.Zero)
                dll.LucamCameraClose(hCam);
        }

        private void SnapshotBtn_Click(object sender, EventArgs e)
        {
            // Output pixels are sensor pixels over subsampling: a width of 1280 at SubSampleX 2
            // gives 640, and a 640 by 512 frame at PIXELFORMAT16 needs 640 * 512 * 2 = 655,360
            // bytes.
            int width = snap.Format.Width / snap.Format.SubSampleX;
            int height = snap.Format.Height / snap.Format.SubSampleY;
            byte[] frame = new byte[width * height * (snap.Format.PixelFormat == LucamPixelFormat.PIXELFORMAT16 ? 2 : 1)];
            if (false == dll.LucamTakeSnapshot(hCam, ref snap, frame))
            {
                MessageBox.Show(string.Format("Error #{0}: {1}",
                    api.LastError(hCam),
                    api.LastErrorString(hCam)));
                return;
            }
            imageCount++;
            // Each snapshot gets a window of its own, given the camera handle and the conversion
            // settings; no reference to it is kept here.
            new imageDisplay(hCam, "Snapshot " + imageCount, frame, width, height, snap.Format.PixelFormat, conversion).Show();
        }

        private void TriggerCounterBtn_Click(object sender, EventArgs e)
        {
            // A new window opens on each click, so several can be open at once, unlike the single
            // GPIO window.
            TriggerCounter counter = new TriggerCounter();
            counter.CameraHandle = hCam;
            counter.SnapStruct = snap;
            counter.Show();
        }

        private void GpioBtn_Click(object sender, EventArgs e)
        {
            // One window is kept: closing it only hides it.
            if (ports == null)
            {
                ports = new PortsOperation();
                ports.CameraHandle = hCam;
            }
            ports.Show();
        }

        private void AboutBtn_Click(object sender, EventArgs e)
        {
            AboutForm about = new AboutForm();
            about.cameraHandle = hCam;
            // True only when no camera was opened; the About button is enabled from the start, so
            // this runs either way.
            about.CameraEmulation = (hCam == IntPtr.Zero);
            about.ShowDialog();
        }
    }
}
