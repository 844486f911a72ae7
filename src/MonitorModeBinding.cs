using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Extends the <see cref="MultiBinding"/> class to provide visual element properties based on monitor mode and
    /// debug status.
    /// </summary>
    public sealed class MonitorModeBinding : MultiBinding
    {
        /// <summary>
        /// One converter per binding, so the three values are stored per instance.
        /// </summary>
        private readonly MonitorModeValueConverter _monitorModeValueConverter = new MonitorModeValueConverter();

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitorModeBinding"/> class.
        /// </summary>
        public MonitorModeBinding()
        {
            // The order of the bindings must match the converter's values[0] (mode) and values[1]
            // (debug status).
            Bindings.Add(new Binding
            {
                Path = new PropertyPath("(0)", MonitorModeBehavior.MonitorModeProperty),
                RelativeSource = new RelativeSource(RelativeSourceMode.Self)
            });
            Bindings.Add(new Binding
            {
                Path = new PropertyPath("(0)", MonitorModeBehavior.DebugStatusProperty),
                RelativeSource = new RelativeSource(RelativeSourceMode.Self)
            });
            Converter = _monitorModeValueConverter;
        }

        /// <summary>
        /// Gets or sets the value to use when the monitor mode is <see cref="MonitorMode.Monitor"/>.
        /// </summary>
        [TypeConverter(typeof(StringConverter))]
        public object MonitorValue
        {
            get => _monitorModeValueConverter.Monitor;
            set => _monitorModeValueConverter.Monitor = value;
        }

        /// <summary>
        /// Gets or sets the value to use when the monitor mode is <see cref="MonitorMode.Controller"/> and the debug
        /// status is <see cref="DebugStatus.NotDebugging"/>.
        /// </summary>
        [TypeConverter(typeof(StringConverter))]
        public object ControllerValue
        {
            get => _monitorModeValueConverter.Controller;
            set => _monitorModeValueConverter.Controller = value;
        }

        /// <summary>
        /// Gets or sets the value to use when the monitor mode is <see cref="MonitorMode.Standalone"/> or the monitor
        /// mode is <see cref="MonitorMode.Controller"/> and the debug status is
        /// <see cref="DebugStatus.ActivelyDebugging"/>.
        /// </summary>
        [TypeConverter(typeof(StringConverter))]
        public object StandaloneValue
        {
            get => _monitorModeValueConverter.Standalone;
            set => _monitorModeValueConverter.Standalone = value;
        }
    }
}
