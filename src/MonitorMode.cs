using System;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides a set of options for MonitorMode.
    /// </summary>
    [CLSCompliant(true)]
    public enum MonitorMode
    {
        /// <summary>
        /// The Controller
        /// </summary>
        Controller,

        /// <summary>
        /// The Monitor
        /// </summary>
        Monitor,

        /// <summary>
        /// The Standalone
        /// </summary>
        Standalone
    }
}
