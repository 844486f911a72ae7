/*
 * Checks MagnitudeValueFormatter with the invariant culture set first, so the expected strings do
 * not vary by machine. Values are rounded to 10^Magnitude, zero-padded to DigitsToDisplay digits
 * and grouped in threes with spaces. Parsing reads such text back with its spaces ignored.
 */
using System.Globalization;
using NationalInstruments.InstrumentFramework.Converters;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Converters.Tests
{
    public class MagnitudeValueFormatterTests
    {
        [Fact]
        public void FormatWithMagnitude_RoundsAndGroupsNegativeMagnitude_AndParseReadsItBack()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var formatter = new MagnitudeValueFormatter { Magnitude = -3, DigitsToDisplay = 6 };

            // 0.03456 rounded to three decimals is 0.035, and padding to six digits gives 000.035.
            Assert.Equal("000.035", formatter.FormatWithMagnitude(0.03456));
            Assert.Equal(1234.5, formatter.Parse<double>("1 234.5", null));
        }

        [Fact]
        public void FormatWithMagnitude_RoundsToAPositiveMagnitudeAndGroupsTheDigits()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var formatter = new MagnitudeValueFormatter { Magnitude = 3, DigitsToDisplay = 6 };

            // 1234567 over 10^3 is 1234.567, which rounds to 1235, pads to 001235 and is grouped
            // as 001 235.
            Assert.Equal("001 235", formatter.FormatWithMagnitude(1234567));
        }

        [Theory]
        [InlineData(-0.03456, "-000.035")]
        [InlineData(double.NaN, "-------")]
        public void FormatWithMagnitude_KeepsTheSignInFront_AndShowsNaNAsDashesOfTheSameWidth(double value, string expected)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var formatter = new MagnitudeValueFormatter { Magnitude = -3, DigitsToDisplay = 6 };

            Assert.Equal(expected, formatter.FormatWithMagnitude(value));
        }

        [Fact]
        public void TryParse_FailsWhenTheDoubleIsNotTheRequestedType()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var formatter = new MagnitudeValueFormatter();

            // The parsed value is a double, not an int, so TryParse fails and gives the default
            // instead of converting. "1 2" succeeds as 12 because its space is dropped.
            Assert.False(formatter.TryParse<int>("12", null, out var parsed));
            Assert.Equal(0, parsed);
            Assert.True(formatter.TryParse<double>("1 2", null, out var parsedDouble));
            Assert.Equal(12, parsedDouble);
        }
    }
}
