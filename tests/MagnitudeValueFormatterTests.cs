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

            Assert.Equal("000.035", formatter.FormatWithMagnitude(0.03456));
            Assert.Equal(1234.5, formatter.Parse<double>("1 234.5", null));
        }

        [Fact]
        public void FormatWithMagnitude_RoundsToAPositiveMagnitudeAndGroupsTheDigits()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var formatter = new MagnitudeValueFormatter { Magnitude = 3, DigitsToDisplay = 6 };

            Assert.Equal("001 235", formatter.FormatWithMagnitude(1234567));
        }
    }
}
