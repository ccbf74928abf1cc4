/*
 * Drives the GPIO window through its check boxes and buttons and checks the levels it reads back
 * from camera 1. The read and write boxes show the port byte as two hex digits, one bit per pin,
 * so GPO1 is 01, GPO2 02, GPO3 04 and GPO4 08. Every test builds its own window through Open. The
 * pulse test reads the port from a second thread while the click runs, and the periodic test pumps
 * messages so the window's timed toggling can happen.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Lumenera.USB;
using Xunit;

namespace Snapshots.Tests
{
    public class GpioTests
    {
        /// <summary>
        /// The handle is set before Show, so the window already has a camera when it first appears.
        /// </summary>
        static PortsOperation Open()
        {
            PortsOperation ports = new PortsOperation();
            ports.CameraHandle = dll.LucamCameraOpen(1);
            ports.Show();
            return ports;
        }

        [Fact]
        public void WrittenOutputsAreReadBack()
        {
            PortsOperation ports = Open();
            Ui.Find<CheckBox>(ports, "WriteGPO1CB").Checked = true;
            Ui.Find<CheckBox>(ports, "WriteGPO3CB").Checked = true;
            // GPO1 and GPO3 are bits 0 and 2, so the write box shows 1 + 4 = 05 before anything is
            // sent.
            Assert.Equal("05", Ui.Find<TextBox>(ports, "WriteGPOTB").Text);
            Ui.Find<Button>(ports, "WriteIOBtn").PerformClick();
            Assert.Equal("05", Ui.Find<TextBox>(ports, "ReadGPOTB").Text);
            Assert.True(Ui.Find<CheckBox>(ports, "ReadGPO3CB").Checked);
            Assert.False(Ui.Find<CheckBox>(ports, "ReadGPO2CB").Checked);
        }

        [Fact]
        public void OnlySelectedOutputsAreWritten()
        {
            PortsOperation ports = Open();
            // GPO1CB with TogglingBtn limits the write to GPO1: of the 05 asked for below, only 01
            // is read back.
            Ui.Find<CheckBox>(ports, "GPO1CB").Checked = true;
            Ui.Find<Button>(ports, "TogglingBtn").PerformClick();
            Ui.Find<CheckBox>(ports, "WriteGPO1CB").Checked = true;
            Ui.Find<CheckBox>(ports, "WriteGPO3CB").Checked = true;
            Ui.Find<Button>(ports, "WriteIOBtn").PerformClick();
            Assert.Equal("01", Ui.Find<TextBox>(ports, "ReadGPOTB").Text);
        }

        [Fact]
        public void PinsSetToOutputReadBackTheirLevel()
        {
            PortsOperation ports = Open();
            // The direction group is expected to be usable once a camera is attached.
            Assert.True(Ui.Find<GroupBox>(ports, "GPIODirectionGB").Enabled);
            Ui.Find<CheckBox>(ports, "GPI1CB").Checked = true;
            // After GPI1CB and DirectionBtn make pin 1 an output, writing 03 shows only 01 on the
            // input side, the level of the one pin that now drives.
            Ui.Find<Button>(ports, "DirectionBtn").PerformClick();
            Ui.Find<CheckBox>(ports, "WriteGPO1CB").Checked = true;
            Ui.Find<CheckBox>(ports, "WriteGPO2CB").Checked = true;
            Ui.Find<Button>(ports, "WriteIOBtn").PerformClick();
            Assert.Equal("01", Ui.Find<TextBox>(ports, "ReadGPITB").Text);
            Assert.True(Ui.Find<CheckBox>(ports, "ReadGPI1CB").Checked);
        }

        [Fact]
        public void ToggleFlipsTheChosenOutput()
        {
            PortsOperation ports = Open();
            Button toggle = Ui.Find<Button>(ports, "ToggleIOBtn");
            // Each click flips GPO2, so the port reads 02 and then 00 again.
            Ui.Find<ComboBox>(ports, "ToggleIOCB").Text = "GPO2";
            toggle.PerformClick();
            Assert.Equal("02", Ui.Find<TextBox>(ports, "ReadGPOTB").Text);
            toggle.PerformClick();
            Assert.Equal("00", Ui.Find<TextBox>(ports, "ReadGPOTB").Text);
            // Only the GPO entries toggle.
            Ui.Find<ComboBox>(ports, "ToggleIOCB").Text = "GPIO2";
            toggle.PerformClick();
            Assert.False(Ui.Find<CheckBox>(ports, "WriteGPO2CB").Checked);
        }

        [Fact]
        public void PulseFlipsTheOutputForItsTime()
        {
            PortsOperation ports = Open();
            Ui.Find<CheckBox>(ports, "WriteGPO4CB").Checked = true;
            Ui.Find<Button>(ports, "WriteIOBtn").PerformClick();
            Ui.Find<ComboBox>(ports, "ToggleIOCB").Text = "GPO4";
            Ui.Find<TextBox>(ports, "ActiveTimeTB").Text = "300";
            // 0xFF can never pass the check for 0, so a probe that did not read leaves the test
            // failing.
            byte during = 0xFF;
            byte inputs = 0;
            // The read runs on its own thread so it can happen while the click on the test thread
            // is still pulsing; at 100 ms it falls inside the 300 ms pulse, when GPO4 should have
            // gone from high to low.
            Thread probe = new Thread(() =>
            {
                Thread.Sleep(100);
                dll.LucamGpioRead(ports.CameraHandle, ref during, ref inputs);
            });
            probe.Start();
            Ui.Find<Button>(ports, "button1").PerformClick();
            probe.Join();
            Assert.Equal(0, during);
            // Once the pulse has ended GPO4 should be high again, read as 08.
            Ui.Find<Button>(ports, "ReadIOBtn").PerformClick();
            Assert.Equal("08", Ui.Find<TextBox>(ports, "ReadGPOTB").Text);
        }

        [Fact]
        public void PeriodicToggleCountsItsPulses()
        {
            PortsOperation ports = Open();
            // 400 ms of pumping against a 40 ms inactive time is expected to give at least 3
            // counted pulses.
            Ui.Find<TextBox>(ports, "InactiveTimeTB").Text = "40";
            Button start = Ui.Find<Button>(ports, "PeriodicStartBtn");
            start.PerformClick();
            Assert.Equal("Stop", start.Text);
            // Sleeping alone would let no window message run; Pump handles them for the whole 400
            // ms.
            Ui.Pump(400);
            start.PerformClick();
            Assert.Equal("Start", start.Text);
            Assert.True(int.Parse(Ui.Find<TextBox>(ports, "PeriodicCounterTB").Text) >= 3);
        }
    }
}
