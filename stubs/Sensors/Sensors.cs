// Stand-in for Microsoft.WindowsAPICodePack.Sensors and a 3D accelerometer, which no registry here
// serves: only the members that DemoApp's Window1 calls. The accelerometer is played by a file, named
// by the environment variable ACCELEROMETER3D and read as it grows: one line "x y z" (in g, invariant
// culture) a report.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace Microsoft.WindowsAPICodePack.Sensors
{
    public class SensorsChangedEventArgs : EventArgs
    {
    }

    public delegate void SensorsChangedEventHandler(SensorsChangedEventArgs change);

    public delegate void DataReportChangedEventHandler(Sensor sender, EventArgs e);

    public abstract class Sensor
    {
        public event DataReportChangedEventHandler DataReportChanged;

        protected void OnDataReportChanged()
        {
            DataReportChangedEventHandler handler = DataReportChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    public static class SensorManager
    {
        static Accelerometer3D accelerometer;

        // The one sensor of this stand-in does not come and go, so this is not raised.
#pragma warning disable 67
        public static event SensorsChangedEventHandler SensorsChanged;
#pragma warning restore 67

        public static IEnumerable<S> GetSensorsByTypeId<S>() where S : Sensor
        {
            List<S> sensors = new List<S>();
            string path = Environment.GetEnvironmentVariable("ACCELEROMETER3D");
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return sensors;
            if (accelerometer == null) accelerometer = new Accelerometer3D(path);
            S sensor = accelerometer as S;
            if (sensor != null) sensors.Add(sensor);
            return sensors;
        }
    }

    public class Accelerometer3D : Sensor
    {
        public enum AccelerationAxis { X, Y, Z }

        public class Acceleration3D
        {
            readonly float[] values;

            internal Acceleration3D(float[] values) { this.values = values; }

            public float this[AccelerationAxis axis]
            {
                get { return values[(int)axis]; }
            }
        }

        readonly string path;

        public Acceleration3D CurrentAcceleration { get; private set; }

        internal Accelerometer3D(string path)
        {
            this.path = path;
            CurrentAcceleration = new Acceleration3D(new float[3]);
            new Thread(ReadReports) { IsBackground = true }.Start();
        }

        void ReadReports()
        {
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                StringBuilder line = new StringBuilder();
                while (true)
                {
                    int c = reader.Read();
                    if (c < 0) { Thread.Sleep(10); continue; }
                    if (c != '\n') { line.Append((char)c); continue; }
                    string[] parts = line.ToString().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    line.Clear();
                    if (parts.Length < 3) continue;
                    float[] values = new float[3];
                    for (int i = 0; i < 3; i++)
                        values[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
                    CurrentAcceleration = new Acceleration3D(values);
                    OnDataReportChanged();
                }
            }
        }
    }
}
