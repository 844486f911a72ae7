using System;
using System.Globalization;
using System.Windows.Data;
using NationalInstruments.Controls;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Converts between NationalInstruments.Controls.Range<double> and .Range<PrecisionDateTime>
    /// </summary>
    public sealed class DoubleToPrecisionDateTimeRangeConverter : IValueConverter
    {
        /// <summary>
        /// Converts from .Range<double> to .Range<PrecisionDateTime>
        /// </summary>
        /// <remarks>
        /// This is compatible with a .Range<double> which is TimelessInSeconds
        /// </remarks>
        public object Convert(object value,
                              Type targetType,
                              object parameter,
                              CultureInfo culture)
        {
            // Only an exact Range<PrecisionDateTime> target is accepted; any other target type
            // throws.
            if (targetType != typeof(Range<PrecisionDateTime>))
            {
                throw new InvalidCastException($"Cannot convert from {targetType} to {typeof(Range<PrecisionDateTime>)}");
            }
            // Any value other than a Range<double> fails this cast.
            Range<double> doubleRange = (Range<double>)value;
            // Each bound is passed to PrecisionDateTime as a seconds value, mirrored by the sum in
            // ConvertBack.
            return new Range<PrecisionDateTime>(new PrecisionDateTime(doubleRange.Minimum), new PrecisionDateTime(doubleRange.Maximum));
        }

        /// <summary>
        /// Converts from .Range<PrecisionDateTime> to .Range<double>
        /// </summary>
        /// <remarks>
        /// This is compatible with a .Range<double> which is TimelessInSeconds
        /// </remarks>
        public object ConvertBack(object value,
                                  Type targetType,
                                  object parameter,
                                  CultureInfo culture)
        {
            // ConvertBack checks the value's type, not targetType.
            if (!(value is Range<PrecisionDateTime>))
            {
                throw new InvalidCastException($"Cannot convert from {value} to {typeof(Range<PrecisionDateTime>)}");
            }
            Range<PrecisionDateTime> precisionDateTimeRange = (Range<PrecisionDateTime>)value;
            // Seconds are rebuilt as WholeSeconds + FractionalSeconds, e.g. 12 and 0.25 give
            // 12.25. A double holds about 15 to 16 significant digits, so large whole-second
            // counts round off part of the fraction.
            return new Range<double>(precisionDateTimeRange.Minimum.WholeSeconds + precisionDateTimeRange.Minimum.FractionalSeconds, precisionDateTimeRange.Maximum.WholeSeconds + precisionDateTimeRange.Maximum.FractionalSeconds);
        }
    }
}
