// Stand-in for value types of the maker's NationalInstruments.Controls package that the library
// uses: a range, a time stamp built from seconds, and the coercion mode of a numeric edit control.
using System;

namespace NationalInstruments.Controls
{
    /// <summary>
    /// How an edit control treats text whose value lies outside its range.
    /// </summary>
    public enum NumericCoercionMode
    {
        /// <summary>
        /// The value is brought into the range.
        /// </summary>
        CoerceToRange,

        /// <summary>
        /// The value is refused and the previous one kept.
        /// </summary>
        RejectOutOfRange
    }

    /// <summary>
    /// A range between a minimum and a maximum.
    /// </summary>
    public readonly struct Range<T>
    {
        /// <summary>
        /// Creates a range from <paramref name="minimum"/> to <paramref name="maximum"/>.
        /// </summary>
        public Range(T minimum, T maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        /// <summary>
        /// Gets the lower end of the range.
        /// </summary>
        public T Minimum { get; }

        /// <summary>
        /// Gets the upper end of the range.
        /// </summary>
        public T Maximum { get; }
    }

    /// <summary>
    /// A time stamp kept as whole seconds and a fraction of a second.
    /// </summary>
    public readonly struct PrecisionDateTime
    {
        /// <summary>
        /// Creates a time stamp from a count of seconds.
        /// </summary>
        public PrecisionDateTime(double seconds)
        {
            WholeSeconds = (long)Math.Floor(seconds);
            FractionalSeconds = seconds - WholeSeconds;
        }

        /// <summary>
        /// Gets the whole seconds.
        /// </summary>
        public long WholeSeconds { get; }

        /// <summary>
        /// Gets the fraction of a second, from 0 up to but not including 1.
        /// </summary>
        public double FractionalSeconds { get; }
    }
}
