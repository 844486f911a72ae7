using System.Windows;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides attached properties used to determine the monitor mode and debug status. This behavior allows you to
    /// attach to a property path from an ancestor control.
    /// </summary>
    public sealed class MonitorModeBehavior
    {
        /// <summary>
        /// Identifies the attached <see cref="MonitorModeProperty"/> property.
        /// </summary>
        public static readonly DependencyProperty MonitorModeProperty = DependencyProperty.RegisterAttached(
"MonitorMode", typeof(MonitorMode), typeof(MonitorModeBehavior),
new FrameworkPropertyMetadata(MonitorMode.Controller, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Identifies the attached <see cref="DebugStatusProperty"/> property.
        /// </summary>
        public static readonly DependencyProperty DebugStatusProperty = DependencyProperty.RegisterAttached(
"DebugStatus", typeof(DebugStatus), typeof(MonitorModeBehavior),
new FrameworkPropertyMetadata(DebugStatus.NotDebugging, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Gets the value for the attached <see cref="MonitorModeProperty"/> property.
        /// </summary>
        /// <param name="dependencyObject">The object from which to retrieve the value.</param>
        /// <returns>The value of the <see cref="MonitorModeProperty"/> attached property.</returns>
        public static MonitorMode GetMonitorMode(DependencyObject dependencyObject)
        {
            return (MonitorMode)dependencyObject.GetValue(MonitorModeProperty);
        }

        /// <summary>
        /// Sets the value for the attached <see cref="MonitorModeProperty"/> property.
        /// </summary>
        /// <param name="dependencyObject">The object on which to set the value.</param>
        /// <param name="monitorMode">The value to set for the attached property.</param>
        public static void SetMonitorMode(DependencyObject dependencyObject, MonitorMode monitorMode)
        {
            dependencyObject.SetValue(MonitorModeProperty, monitorMode);
        }

        /// <summary>
        /// Gets the value for the attached <see cref="DebugStatusProperty"/> property.
        /// </summary>
        /// <param name="dependencyObject">The object from which to retrieve the value.</param>
        /// <returns>The value of the <see cref="DebugStatusProperty"/> attached property.</returns>
        public static DebugStatus GetDebugStatus(DependencyObject dependencyObject)
        {
            return (DebugStatus)dependencyObject.GetValue(DebugStatusProperty);
        }

        /// <summary>
        /// Sets the value for the attached <see cref="DebugStatusProperty"/> property.
        /// </summary>
        /// <param name="dependencyObject">The object on which to set the value.</param>
        /// <param name="debugStatus">The value to set for the attached property.</param>
        public static void SetDebugStatus(DependencyObject dependencyObject, DebugStatus debugStatus)
        {
            dependencyObject.SetValue(DebugStatusProperty, debugStatus);
        }
    }
}
