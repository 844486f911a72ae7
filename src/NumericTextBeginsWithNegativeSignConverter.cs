using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Data;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Converts a number to **true** if the value as a string begins with a hyphen (-) followed by a digit or **false** otherwise.
    /// </summary>
    public sealed class NumericTextBeginsWithNegativeSignConverter : IValueConverter
    {
        private readonly Regex _digitPrefixedByHyphen = new Regex(@"^-\d");

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">This parameter is not used.</param>
        /// <param name="parameter">This parameter is not used.</param>
        /// <param name="culture">This parameter is not used.</param>
        /// <returns><c>true</c> if the value as a string begins with a hyphen (-) followed by a digit; otherwise, <c>false</c>.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value), "Cannot convert a null value");
            }

            // Checks the hyphen character only, not the culture's negative sign, and requires a
            // digit to follow it.
            return _digitPrefixedByHyphen.IsMatch(value.ToString());
        }

        /// <summary>
        /// Converts a value back. This method is not supported for this class.
        /// </summary>
        /// <param name="value">This parameter is not used.</param>
        /// <param name="targetType">This parameter is not used.</param>
        /// <param name="parameter">This parameter is not used.</param>
        /// <param name="culture">This parameter is not used.</param>
        /// <exception cref="NotSupportedException">This binding is for display only.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
