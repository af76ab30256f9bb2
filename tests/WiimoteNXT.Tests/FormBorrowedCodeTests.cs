using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WiimoteLib;
using WiimoteNXT;
using Xunit;

namespace WiimoteNXT.Tests
{
    // Drives the window as the program creates it, with the stand-ins' files playing the Wiimote and
    // the NXT brick's serial device.
    public class FormBorrowedCodeTests : IDisposable
    {
        /// <summary>
        /// A 7-byte status report: byte 3 is 0, so all four LED bits and the extension bit are
        /// clear, and the last byte gives the battery value 96.
        /// </summary>
        static readonly byte[] StatusBattery96 = { 0x20, 0x00, 0x00, 0x00, 0x00, 0x00, 96 };
        static readonly byte[] StatusExtensionIn = { 0x20, 0x00, 0x00, 0x02, 0x00, 0x00, 96 };
        // A and Home down, accelerometer X 100, Y 127, Z 140.
        static readonly byte[] AccelAHome = { 0x31, 0x00, 0x88, 100, 127, 140 };

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly string device;
        readonly FormBorrowedCode form = new FormBorrowedCode();

        public FormBorrowedCodeTests()
        {
            Directory.CreateDirectory(dir);
            device = Path.Combine(dir, "wiimote");
            // The file is not created here, so a test that never writes it makes the Wiimote
            // lookup throw WiimoteNotFoundException.
            Environment.SetEnvironmentVariable("WIIMOTE_DEVICE", device);
            Environment.SetEnvironmentVariable("NXT_PORT_FORMAT", Path.Combine(dir, "rfcomm{0}"));
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            Directory.Delete(dir, true);
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested containers as well; Single fails the test if the name matches no
            // control or more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        T Field<T>(string name)
        {
            // Reads a private instance field by name, so renaming that field breaks the tests that
            // use it.
            return (T)typeof(FormBorrowedCode).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void PumpUntil(Func<bool> done)
        {
            // The deadline is 10 seconds. DoEvents lets the form handle its queued messages and
            // timer ticks while the reader thread delivers reports.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checks again after the loop, so a timeout fails the test instead of passing
            // silently.
            Assert.True(done());
        }

        void StartWith(params byte[][] reports)
        {
            // All reports are written before Start, so the reader finds them from byte 0 and
            // splits them by the length of each report id.
            File.WriteAllBytes(device, reports.SelectMany(r => r).ToArray());
            Find<Button>("button_Start").PerformClick();
        }

        void Append(byte[] report)
        {
            using (FileStream f = new FileStream(device, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                f.Write(report, 0, report.Length);
        }

        [Fact]
        public void OpensWithDefaults()
        {
            Assert.Equal("Your Wiimote MUST be connected", form.Text);
            Assert.Equal("Milliseconds:  150", Find<Label>("label_UpdateTimerValue").Text);
            Assert.False(Find<Button>("button_ConnectNXT").Enabled);
            Assert.False(Find<Button>("button_DisconnectNXT").Enabled);
        }

        [Fact]
        public void StartWithoutWiimoteShowsErrorThenRedMessage()
        {
            string dialog = null;
            // The Start handler opens a modal window. Its nested message loop still raises this
            // timer's Tick, which records the window's title and closes it so PerformClick can
            // return.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += delegate
            {
                Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (open == null) return;
                dialog = open.Text;
                open.Close();
            };
            closer.Start();
            Find<Button>("button_Start").PerformClick();
            closer.Stop();

            // Stays null if no second window was ever open during a tick.
            Assert.Equal("Wiimote not found error", dialog);
            Label message = Find<Label>("label_Message");
            Assert.Equal("No Wiimote! Cannot continue.", message.Text);
            Assert.Equal(Color.Red, message.ForeColor);
            Assert.False(Find<Button>("button_ConnectNXT").Enabled);
        }

        [Fact]
        public void StartShowsTheWiimoteState()
        {
            // The accelerometer report's byte 2 is 0x88, and 0x88 & 0x08 sets A while 0x88 & 0x80
            // sets Home. Byte 1 is 0, so no other button is down.
            StartWith(StatusBattery96, AccelAHome);
            // Waits for X because the accelerometer report is applied last, so all earlier state
            // is in by then.
            PumpUntil(() => Find<Label>("lblAccel_X").Text == "100");

            CheckedListBox buttons = Find<CheckedListBox>("clbButtons");
            Assert.Equal(new[] { "A", "Home" }, buttons.CheckedItems.Cast<string>());
            Assert.Equal("127", Find<Label>("lblAccel_Y").Text);
            Assert.Equal("140", Find<Label>("lblAccel_Z").Text);
            Assert.Equal("TIPPED LEFT", Find<Label>("label_XInfo").Text);
            Assert.Equal("LEVEL", Find<Label>("label_YInfo").Text);
            Assert.Equal("FACE UP", Find<Label>("label_ZInfo").Text);
            Assert.Equal(96, Find<ProgressBar>("pbBattery").Value);
            Assert.Equal("50.00", Find<Label>("lblBattery").Text);
            Assert.True(Find<Button>("button_ConnectNXT").Enabled);
        }

        [Fact]
        public void LedBoxChangesOnlyTheFormBeforeStartAndReachesTheWiimoteAfter()
        {
            CheckBox led2 = Find<CheckBox>("chkLED2");
            led2.Checked = true;
            Assert.True(led2.Checked);

            // Start turns the LEDs off, and the reports show it.
            StartWith(StatusBattery96, AccelAHome);
            // Waits until a report-driven update has unchecked the box.
            PumpUntil(() => !led2.Checked);

            led2.Checked = true;
            // Clearing the label and waiting for it to fill again proves that a later update ran,
            // and the box survived it.
            Find<Label>("lblAccel_X").Text = "";
            PumpUntil(() => Find<Label>("lblAccel_X").Text == "100");
            Assert.True(led2.Checked);
            // LED1 stays unchecked, so only the box that was changed reached the Wiimote state.
            Assert.False(Find<CheckBox>("chkLED1").Checked);
        }

        [Fact]
        public void ExtensionInOrOutSwitchesTheReportType()
        {
            StartWith(AccelAHome);
            Wiimote wiimote = Field<Wiimote>("wm");
            // No status report has come yet, so the report type is still the one set at Start.
            Assert.Equal(InputReport.IRAccel, wiimote.ReportType);

            Append(StatusExtensionIn);
            PumpUntil(() => wiimote.ReportType == InputReport.IRAccelExtension);
            // This report's extension bit is clear, so Inserted becomes false and the form
            // switches the report type back.
            Append(StatusBattery96);
            PumpUntil(() => wiimote.ReportType == InputReport.IRAccel);
        }

        [Fact]
        public void SliderSetsTheUpdateInterval()
        {
            TrackBar slider = Find<TrackBar>("trackBar_Tick");
            // The Right arrow key, as a user presses it on the slider.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(slider, new object[] { new KeyEventArgs(Keys.Right) });
            // The value starts at 15, matching the default of 150 ms, and one step makes it 16.
            Assert.Equal(16, slider.Value);

            Assert.Equal("Milliseconds:  160", Find<Label>("label_UpdateTimerValue").Text);
            // The interval in milliseconds is the value times 10: 16 × 10 = 160.
            Assert.Equal(160, Field<System.Windows.Forms.Timer>("timer_Update").Interval);
        }

        [Fact]
        public void ClosingAfterStartStopsTheTimerAndReleasesTheWiimote()
        {
            StartWith(AccelAHome);
            System.Windows.Forms.Timer timer = Field<System.Windows.Forms.Timer>("timer_Update");
            Assert.True(timer.Enabled);

            form.Close();

            Assert.False(timer.Enabled);
            // Opening with FileShare.None throws while any other handle is still open, so this
            // succeeds only if closing disconnected the Wiimote and its stream was closed.
            new FileStream(device, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        }

        [Fact]
        public void ConnectAndDisconnectNxt()
        {
            File.WriteAllBytes(Path.Combine(dir, "rfcomm4"), new byte[0]);
            StartWith(AccelAHome);
            Button disconnect = Find<Button>("button_DisconnectNXT");

            Find<Button>("button_ConnectNXT").PerformClick();
            Assert.Equal("Connected", Find<Label>("label_Message").Text);
            Assert.True(disconnect.Enabled);

            disconnect.PerformClick();
            Assert.Equal("Disconnected", Find<Label>("label_Message").Text);
            Assert.False(disconnect.Enabled);
        }

        [Fact]
        public void ConnectNxtFailuresTellWhatToCheck()
        {
            StartWith(AccelAHome);
            Button connect = Find<Button>("button_ConnectNXT");
            Label message = Find<Label>("label_Message");

            connect.PerformClick();
            // No rfcomm4 exists yet, so opening the port fails as a missing file and the form
            // shows this advice.
            Assert.Equal("NXT Brick ON? Bluetooth ON? AND the Port Correct?", message.Text);
            Assert.False(Find<Button>("button_DisconnectNXT").Enabled);

            // Opening a folder as a file fails with a different exception than a missing file,
            // which leads the form to give its other advice.
            Directory.CreateDirectory(Path.Combine(dir, "rfcomm4"));
            connect.PerformClick();
            Assert.StartsWith("Turn your brick OFF then ON and try again", message.Text);
            Assert.False(Find<Button>("button_DisconnectNXT").Enabled);
        }
    }
}
