// Stand-in for WiimoteLib and the Wiimote controller, which no registry here serves: only the members
// that FormBorrowedCode calls. The controller is played by a file, named by the environment variable
// WIIMOTE_DEVICE, that holds a byte stream of Wiimote input reports and is read as it grows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;

namespace WiimoteLib
{
    public enum InputReport { IRAccel, IRAccelExtension }

    public class WiimoteException : Exception
    {
        public WiimoteException(string message) : base(message) { }
    }

    public class WiimoteNotFoundException : WiimoteException
    {
        public WiimoteNotFoundException(string message) : base(message) { }
    }

    public struct ButtonState
    {
        public bool A, B, Minus, Home, Plus, One, Two, Up, Down, Left, Right;
    }

    public struct Point3
    {
        public int X, Y, Z;
    }

    public struct AccelState
    {
        public Point3 RawValues;
    }

    public struct LEDState
    {
        public bool LED1, LED2, LED3, LED4;
    }

    public class WiimoteState
    {
        public ButtonState ButtonState;
        public AccelState AccelState;
        public LEDState LEDState;
        public bool Rumble;
        public byte Battery;
    }

    public class WiimoteChangedEventArgs : EventArgs
    {
        public WiimoteState WiimoteState;

        public WiimoteChangedEventArgs(WiimoteState state) { WiimoteState = state; }
    }

    public class WiimoteExtensionChangedEventArgs : EventArgs
    {
        public bool Inserted;

        public WiimoteExtensionChangedEventArgs(bool inserted) { Inserted = inserted; }
    }

    public class WiimoteCollection : Collection<Wiimote>
    {
        /// <summary>
        /// Adds exactly one Wiimote once the file check passes; WiimoteLib instead adds one for
        /// each controller it finds.
        /// </summary>
        public void FindAllWiimotes()
        {
            Wiimote.DevicePath();
            Add(new Wiimote());
        }
    }

    public class Wiimote
    {
        public event EventHandler<WiimoteChangedEventArgs> WiimoteChanged;
        public event EventHandler<WiimoteExtensionChangedEventArgs> WiimoteExtensionChanged;

        readonly WiimoteState state = new WiimoteState();
        bool continuous;
        bool extensionInserted;
        volatile bool running;
        FileStream device;
        Thread reader;

        internal static string DevicePath()
        {
            string path = Environment.GetEnvironmentVariable("WIIMOTE_DEVICE");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new WiimoteNotFoundException("No Wiimote found: WIIMOTE_DEVICE names no file of input reports.");
            return path;
        }

        public void Connect()
        {
            device = new FileStream(DevicePath(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            running = true;
            reader = new Thread(ReadReports) { IsBackground = true };
            reader.Start();
        }

        public void Disconnect()
        {
            if (device == null) return;
            running = false;
            reader.Join();
            device.Close();
            device = null;
        }

        public InputReport ReportType { get; private set; }

        /// <summary>
        /// Only records the type and flag; WiimoteLib also sends the report type to the controller,
        /// while here the file's reports are parsed the same way whatever type is set.
        /// </summary>
        public void SetReportType(InputReport type, bool continuous)
        {
            ReportType = type;
            this.continuous = continuous;
        }

        /// <summary>
        /// Only records the LEDs in the state that events carry; WiimoteLib also sends them to the
        /// controller, whereas here nothing is written and the next 0x20 status report overwrites
        /// them from its byte 3.
        /// </summary>
        public void SetLEDs(bool led1, bool led2, bool led3, bool led4)
        {
            state.LEDState.LED1 = led1;
            state.LEDState.LED2 = led2;
            state.LEDState.LED3 = led3;
            state.LEDState.LED4 = led4;
        }

        /// <summary>
        /// Only sets the flag; WiimoteLib also sends the rumble state to the controller.
        /// </summary>
        public void SetRumble(bool on)
        {
            state.Rumble = on;
        }

        // Bytes in a report of each id, the id included; 0 for a byte that starts no known report.
        static int ReportLength(int id)
        {
            switch (id)
            {
                case 0x20: return 7;
                case 0x30: return 3;
                case 0x31: return 6;
                case 0x33: return 18;
                case 0x37: return 22;
                default: return 0;
            }
        }

        void ReadReports()
        {
            List<byte> report = new List<byte>();
            while (running)
            {
                int b = device.ReadByte();
                if (b < 0)
                {
                    // In continuous mode the controller sends its state again when nothing new came.
                    Thread.Sleep(10);
                    if (continuous) OnChanged();
                    continue;
                }
                if (report.Count == 0 && ReportLength(b) == 0) continue;
                report.Add((byte)b);
                if (report.Count == ReportLength(report[0]))
                {
                    Apply(report.ToArray());
                    report.Clear();
                }
            }
        }

        void Apply(byte[] r)
        {
            state.ButtonState.Left = (r[1] & 0x01) != 0;
            state.ButtonState.Right = (r[1] & 0x02) != 0;
            state.ButtonState.Down = (r[1] & 0x04) != 0;
            state.ButtonState.Up = (r[1] & 0x08) != 0;
            state.ButtonState.Plus = (r[1] & 0x10) != 0;
            state.ButtonState.Two = (r[2] & 0x01) != 0;
            state.ButtonState.One = (r[2] & 0x02) != 0;
            state.ButtonState.B = (r[2] & 0x04) != 0;
            state.ButtonState.A = (r[2] & 0x08) != 0;
            state.ButtonState.Minus = (r[2] & 0x10) != 0;
            state.ButtonState.Home = (r[2] & 0x80) != 0;
            if (r[0] == 0x20)
            {
                state.LEDState.LED1 = (r[3] & 0x10) != 0;
                state.LEDState.LED2 = (r[3] & 0x20) != 0;
                state.LEDState.LED3 = (r[3] & 0x40) != 0;
                state.LEDState.LED4 = (r[3] & 0x80) != 0;
                state.Battery = r[6];
                bool inserted = (r[3] & 0x02) != 0;
                if (inserted != extensionInserted)
                {
                    extensionInserted = inserted;
                    if (WiimoteExtensionChanged != null)
                        WiimoteExtensionChanged(this, new WiimoteExtensionChangedEventArgs(inserted));
                }
            }
            else if (r.Length >= 6)
            {
                state.AccelState.RawValues.X = r[3];
                state.AccelState.RawValues.Y = r[4];
                state.AccelState.RawValues.Z = r[5];
            }
            OnChanged();
        }

        void OnChanged()
        {
            if (WiimoteChanged != null)
                WiimoteChanged(this, new WiimoteChangedEventArgs(state));
        }
    }
}
