namespace DemoApp {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Media3D;
    using Microsoft.WindowsAPICodePack.Sensors;
    
    
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    
    public partial class Window1 : System.Windows.Window {
        readonly HashSet<Accelerometer3D> handledSensors = new HashSet<Accelerometer3D>();

        public Window1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Loaded event of the Window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribing before the first fill means a sensor added during startup still triggers
            // a refresh.
            SensorManager.SensorsChanged += SensorManagerSensorsChanged;
            UpdateSensorsList();
        }

        /// <summary>
        /// Event handler for when sensors are changed.
        /// </summary>
        /// <param name="change"><see cref="Microsoft.WindowsAPICodePack.Sensors.SensorsChangedEventArgs"/> instance containing the event data.
        /// </param>
        void SensorManagerSensorsChanged(SensorsChangedEventArgs change)
        {
            // SensorsChanged is raised off the UI thread; marshalling through the Dispatcher is
            // required before touching the ComboBox.
            Dispatcher.Invoke(new System.Threading.ThreadStart(UpdateSensorsList));
        }

        /// <summary>
        /// Update the sensors list.
        /// </summary>
        void UpdateSensorsList()
        {
            foreach (Accelerometer3D sensor in SensorManager.GetSensorsByTypeId<Accelerometer3D>())
            {
                // A handler is attached to every accelerometer, not just the selected one.
                // UpdateSensorsList runs again on every sensor change, so a sensor that already has
                // its handler is skipped.
                if (!handledSensors.Add(sensor)) continue;
                sensor.DataReportChanged += ((sender, e) => Dispatcher.Invoke(new System.Threading.ThreadStart(() =>
                {
                    // An unchecked box leaves that axis text as it was, so its rotation stays at
                    // the last smoothed value rather than returning to zero.
                    if (UseXCoordinate.IsChecked ?? false)
                        CurrentXValue.Text = ((Accelerometer3D)sender).CurrentAcceleration[Accelerometer3D.AccelerationAxis.X].ToString();

                    if (UseYCoordinate.IsChecked ?? false)
                        CurrentYValue.Text = ((Accelerometer3D)sender).CurrentAcceleration[Accelerometer3D.AccelerationAxis.Y].ToString();

                    if (UseZCoordinate.IsChecked ?? false)
                        CurrentZValue.Text = ((Accelerometer3D)sender).CurrentAcceleration[Accelerometer3D.AccelerationAxis.Z].ToString();
                })));
            }
            // The list is queried again rather than reusing the loop's sequence; selecting index 0
            // on an empty array leaves no item selected.
            ActiveSensors1ListBox.ItemsSource = SensorManager.GetSensorsByTypeId<Accelerometer3D>().ToArray();
            ActiveSensors1ListBox.SelectedIndex = 0;
        }
    } 

    /// <summary>
    /// Turns an axis text into a rotation angle in degrees; it is stateful, so one instance must
    /// not be shared between bindings.
    /// </summary>
    class CoordinateConverter : System.Windows.Data.IValueConverter {
        double previousValue;

        /// <summary>
        /// Gets or sets the sensitive.
        /// </summary>
        /// <value>The sensitive.</value>
        public double Sensitive { get; set; }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double valueDouble = 0;
            // A text that does not parse leaves valueDouble at 0, so the angle decays toward 0
            // instead of the binding failing.
            double.TryParse(value.ToString(), out valueDouble);
            // Exponential-style smoothing: the new angle is (scaled reading + previous output) /
            // 3, so a steady input settles at half of reading * Sensitive, not the full value.
            // Example with Sensitive 90 and a constant reading of 1: 30, 40, 43.3, ... approaching
            // 45. Each converter instance keeps its own previousValue, which is why the window
            // declares one converter per axis.
            return previousValue = (valueDouble * Sensitive + previousValue) / 3;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Turns a numeric or text value into a grey Color.
    /// </summary>
    class LightConverter : System.Windows.Data.IValueConverter {

        /// <summary>
        /// Gets or sets the sensitivity.
        /// </summary>
        /// <value>The sensitivity.</value>
        public double Sensitivity { get; set; }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double valueDouble = 0;
            if (value is double) valueDouble = (double)value;
            else double.TryParse(value.ToString(), out valueDouble);

            // Maps the value to a grey level of 2 * value + 30, capped at 255. Example: 50 gives
            // 130, 120 gives 255. Negative inputs below -15 make the expression negative before
            // the byte cast.
            byte greyLevel = (byte)((valueDouble * 2 + 30) < 255 ? (Math.Round(valueDouble * 2 + 30)) : 255);
            return System.Windows.Media.Color.FromRgb(greyLevel, greyLevel, greyLevel);
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Turns a numeric or text value into a correction offset relative to Sensitivity.
    /// </summary>
    class AmbientCorrectionConverter : System.Windows.DependencyObject, System.Windows.Data.IValueConverter {
        /// <summary>
        /// Initializes a new instance of the <see cref="AmbientCorrectionConverter"/> class.
        /// </summary>
        public AmbientCorrectionConverter()
        {
            Sensitivity = 100;
        }
        
        /// <summary>
        /// Gets or sets the sensitivity.
        /// </summary>
        /// <value>The sensitivity.</value>
        public double Sensitivity { get; set; }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double valueDouble = 0;
            if (value is double) valueDouble = (double)value;
            else double.TryParse(value.ToString(), out valueDouble);

            // The ratio is capped at 1 and then shifted by -0.4, so the result lies at or below
            // 0.6. Example with the default Sensitivity of 100: 50 gives 0.1, 250 gives 0.6.
            return (valueDouble / Sensitivity < 1 ? valueDouble / Sensitivity : 1) - .4;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { throw new NotSupportedException(); }
    }   
}
