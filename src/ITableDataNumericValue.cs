using System;
using NationalInstruments.Controls;
using NationalInstruments.Controls.Primitives;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Represents a double that supports TableDataValueConverter functionality.
    /// </summary>
    [CLSCompliant(true)]
    public interface ITableDataNumericValue : IComparable
    {
        /// <summary>
        /// The raw decimal value of this instance.
        /// </summary>
        object TableDataNumericValue { get; }

        /// <summary>
        /// The default raw decimal value of this instance.
        /// </summary>
        object TableDataNumericDefaultValue { get; }

        /// <summary>
        /// The maximum raw decimal value of this instance.
        /// </summary>
        object TableDataNumericMaximumValue { get; }

        /// <summary>
        /// The minimum raw decimal value of this instance.
        /// </summary>
        object TableDataNumericMinimumValue { get; }

        /// <summary>
        /// The formatter used for displaying TableDataNumericValue.
        /// </summary>
        IValueFormatter TableDataValueFormatter { get; }

        /// <summary>
        /// Specifies how the edit control should behave during text to value conversions
        /// </summary>
        NumericCoercionMode TableDataNumericCoercionMode { get; }

        /// <summary>
        /// A string respesenting the units in this instance with any modifications for ease of use by the Localization Team.
        /// </summary>
        string FormattedUnits { get; }
    }
}
