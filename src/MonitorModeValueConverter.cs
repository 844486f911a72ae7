/*
 * Turns the two values from a MonitorModeBinding, monitor mode and then debug status, into one of
 * three preset objects, coerced to the binding's target type. Convert picks which object applies,
 * ConvertCore adapts that object to the target type, and ConvertBack throws because the binding
 * only flows one way.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using System.ComponentModel;

namespace NationalInstruments.InstrumentFramework.Converters
{
    internal sealed class MonitorModeValueConverter : IMultiValueConverter
    {
        public object Monitor { get; set; }
        public object Controller { get; set; }
        public object Standalone { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The index order matches the order in which MonitorModeBinding adds its two inner
            // bindings: mode first, debug status second.
            var mode = (MonitorMode)values[0];
            var debugState = (DebugStatus)values[1];

            // Monitor mode selects the Monitor value whatever the debug status is; only Controller
            // splits on debugging.
            if (mode == MonitorMode.Monitor)
            {
                return ConvertCore(Monitor, targetType);
            }
            else if ((mode == MonitorMode.Controller) && (debugState == DebugStatus.NotDebugging))
            {
                return ConvertCore(Controller, targetType);
            }

            // Return standalone value for all other cases
            return ConvertCore(Standalone, targetType);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Tries the cheapest conversion first: the object is returned unchanged if it already fits
        /// the target type. A string headed for an enum type goes through Enum.Parse. Anything else
        /// goes through the target type's TypeDescriptor converter with the invariant culture, so
        /// text set in XAML reads the same under every UI culture.
        /// </summary>
        internal static object ConvertCore(object value, Type targetType, ResourceDictionary resources = null)
        {
            if (targetType.IsAssignableFrom(value.GetType()))
                return value;
            if (targetType.IsEnum && (value is string))
                return Enum.Parse(targetType, (string)value);
            var converter = TypeDescriptor.GetConverter(targetType);
            if (converter != null)
                return converter.ConvertFrom(null, CultureInfo.InvariantCulture, value);
            throw new InvalidCastException("Could not convert from " + (value?.ToString()) + " to " + targetType);
        }
    }
}
