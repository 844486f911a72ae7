using System;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides a set of options for the debug status of an instrument.
    /// </summary>
    [CLSCompliant(true)]
    public enum DebugStatus
    {
        /// <summary>
        /// The instrument is not being debugged
        /// </summary>
        NotDebugging,

        /// <summary>
        /// The instrument is actively being debugged
        /// </summary>
        ActivelyDebugging
    }
}
