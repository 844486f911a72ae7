// Stand-in for the maker's value formatter types (NationalInstruments.Controls.Primitives) that
// MagnitudeValueFormatter derives from and ITableDataNumericValue returns.
using System;
using System.Globalization;

namespace NationalInstruments.Controls.Primitives
{
    /// <summary>
    /// Context passed to a formatter by the control that shows the value.
    /// </summary>
    public class ValuePresenterArgs
    {
    }

    /// <summary>
    /// Turns text typed into a control back into a value.
    /// </summary>
    public interface IValueFormatter
    {
        /// <summary>
        /// Parses <paramref name="value"/> as a <typeparamref name="TData"/>.
        /// </summary>
        TData Parse<TData>(string value, ValuePresenterArgs args);

        /// <summary>
        /// Tries to parse <paramref name="value"/> as a <typeparamref name="TData"/>.
        /// </summary>
        bool TryParse<TData>(string value, ValuePresenterArgs args, out TData parsedValue);
    }

    /// <summary>
    /// Formats values with a .NET format string and parses them in the current culture.
    /// </summary>
    public class GeneralValueFormatter : IValueFormatter
    {
        /// <summary>
        /// Gets or sets the .NET format string used for values.
        /// </summary>
        public string Format { get; set; }

        /// <inheritdoc/>
        public virtual TData Parse<TData>(string value, ValuePresenterArgs args)
        {
            return (TData)Convert.ChangeType(value, typeof(TData), CultureInfo.CurrentCulture);
        }

        /// <inheritdoc/>
        public virtual bool TryParse<TData>(string value, ValuePresenterArgs args, out TData parsedValue)
        {
            try
            {
                parsedValue = Parse<TData>(value, args);
                return true;
            }
            catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException)
            {
                parsedValue = default;
                return false;
            }
        }

        /// <summary>
        /// Formats <paramref name="value"/> with <see cref="Format"/>.
        /// </summary>
        protected virtual string FormatCore<TData>(TData value, ValuePresenterArgs args)
        {
            return value is IFormattable formattable ? formattable.ToString(Format, CultureInfo.CurrentCulture) : value?.ToString();
        }
    }
}
