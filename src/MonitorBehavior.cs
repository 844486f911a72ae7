using System.Windows;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides an inherited attached property used to determine the monitor mode.
    /// </summary>
    public class MonitorBehavior
    {
        /// <summary>
        /// Identifies the attached <see cref="MonitorModeProperty"/> property.
        /// </summary>
        public static readonly DependencyProperty MonitorModeProperty = DependencyProperty.RegisterAttached(
"MonitorMode", typeof(MonitorMode), typeof(MonitorBehavior),
new FrameworkPropertyMetadata(MonitorMode.Controller, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Sets the value for the attached <see cref="MonitorModeProperty"/> property.
        /// </summary>
        /// <param name="d">The object on which to set the value.</param>
        /// <param name="mode">The value to set for the attached property.</param>
        public static void SetMonitorMode(DependencyObject d, MonitorMode mode)
        {
            d.SetValue(MonitorModeProperty, mode);
        }

        /// <summary>
        /// Gets the value for the attached <see cref="MonitorModeProperty"/> property.
        /// </summary>
        /// <param name="d">The object from which to retrieve the value.</param>
        /// <returns>The value of the <see cref="MonitorModeProperty"/> attached property.</returns>
        public static MonitorMode GetMonitorMode(DependencyObject d)
        {
            return (MonitorMode)d.GetValue(MonitorModeProperty);
        }
    }
}
