/*
 * Starts the main form on a settings file that does not exist yet and checks what follows: the
 * camera is opened, the snapshot button and the width limits are set, and the default settings are
 * written. It also follows a snapshot through to its image window and checks that the GPIO window
 * survives being closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Configuration;
using Xunit;

namespace Snapshots.Tests
{
    public class StartTests
    {
        static string NewSettingsPath()
        {
            // A fresh GUID name gives a path with no file behind it, so each MainForm starts
            // without settings.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        }

        [Fact]
        public void StartOpensTheCameraAndWritesMissingSettings()
        {
            string file = NewSettingsPath();
            MainForm main = new MainForm(file);
            main.Show();
            Assert.True(Ui.Find<Button>(main, "SnapshotBtn").Enabled);
            Assert.Equal(1280, Ui.Find<NumericUpDown>(main, "numericUpDownWidth").Maximum);
            // 640 is the default snapshot width, so reading it back shows MainForm wrote the
            // missing file.
            Assert.Equal(640, new XMLSettings(file).snapshotWidth);
            main.Close();
        }

        [Fact]
        public void SnapshotReachesAnImageWindowOfTheSettingsSize()
        {
            string file = NewSettingsPath();
            XMLSettings settings = new XMLSettings();
            settings.snapshotWidth = 320;
            settings.snapshotHeight = 240;
            // A Y sampling of 2 halves the 240 rows, so the window's image is expected to be 320
            // by 120.
            settings.snapshotYSampling = 2;
            settings.Save(file);
            MainForm main = new MainForm(file);
            main.Show();
            Ui.Find<Button>(main, "SnapshotBtn").PerformClick();
            // The newest imageDisplay is the one this click opened; it is hidden rather than
            // closed at the end.
            imageDisplay display = Application.OpenForms.OfType<imageDisplay>().Last();
            Assert.Equal("Snapshot 1", display.Text);
            Assert.Equal(new System.Drawing.Size(320, 120), Ui.Find<PictureBox>(display, "imagePB").Image.Size);
            display.Hide();
        }

        [Fact]
        public void GpioWindowIsKeptAndShownAgain()
        {
            MainForm main = new MainForm(NewSettingsPath());
            main.Show();
            Button gpio = Ui.Find<Button>(main, "GpioBtn");
            gpio.PerformClick();
            // ports is private, so reflection reads it to compare the same window before and after
            // closing.
            PortsOperation ports = (PortsOperation)typeof(MainForm).GetField("ports", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.NotEqual(IntPtr.Zero, ports.CameraHandle);
            ports.Close();
            // Closing is expected to hide the window, not dispose it, so the same instance shows
            // again on the next click.
            Assert.False(ports.Visible);
            gpio.PerformClick();
            Assert.True(ports.Visible);
            Assert.False(ports.IsDisposed);
            main.Close();
        }
    }
}
