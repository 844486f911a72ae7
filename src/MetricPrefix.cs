using System;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides a set of metric prefixes as well as a basic unit.
    /// </summary>
    [CLSCompliant(true)]
    public enum MetricPrefix
    {
        /// <summary>
        /// Zepto (z) Metric Prefix
        /// </summary>
        Zepto,

        /// <summary>
        /// Atto (a) Metric Prefix
        /// </summary>
        Atto,

        /// <summary>
        /// Femto (f) Metric Prefix
        /// </summary>
        Femto,

        /// <summary>
        /// Pico (p) Metric Prefix
        /// </summary>
        Pico,

        /// <summary>
        /// Nano (n) Metric Prefix
        /// </summary>
        Nano,

        /// <summary>
        /// Micro (μ) Metric Prefix
        /// </summary>
        Micro,

        /// <summary>
        /// Milli (m) Metric Prefix
        /// </summary>
        Milli,

        /// <summary>
        /// Unit value
        /// </summary>
        Unit,

        /// <summary>
        /// Kilo (k) Metric Prefix
        /// </summary>
        Kilo,

        /// <summary>
        /// Mega (M) Metric Prefix
        /// </summary>
        Mega,

        /// <summary>
        /// Giga (G) Metric Prefix
        /// </summary>
        Giga,

        /// <summary>
        /// Tera (T) Metric Prefix
        /// </summary>
        Tera
    }
}
