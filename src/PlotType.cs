using System;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides a set of different plot styles.
    /// </summary>
    [CLSCompliant(true)]
    public enum PlotType
    {
        /// <summary>
        /// Plot with solid line
        /// </summary>
        Line,

        /// <summary>
        /// Plot with dashed line
        /// </summary>
        DashedLine
    }
}
