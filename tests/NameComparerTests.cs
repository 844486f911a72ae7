/*
 * Checks that NameComparer compares slash-separated names one segment at a time: first by text
 * prefix, then by trailing number. Other cases fall back to ordinary comparison.
 */
using System;
using System.Linq;
using NationalInstruments.InstrumentFramework.Converters;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Converters.Tests
{
    public class NameComparerTests
    {
        [Fact]
        public void SortsSegmentsByTheirTrailingNumber()
        {
            var names = new object[] { "Panel/Case 10", "Panel/Case 2", "Other/Case 1" };

            var sorted = names.OrderBy(name => name, new NameComparer()).ToArray();

            // Numeric comparison puts "Case 2" before "Case 10", which plain string order would
            // reverse.
            Assert.Equal(new object[] { "Other/Case 1", "Panel/Case 2", "Panel/Case 10" }, sorted);
        }

        [Theory]
        [InlineData("Case 10", "Case 2/Sub")]
        [InlineData(2, 10)]
        [InlineData("Case 10a", "Case 2a")]
        public void FallsBackToOrdinaryComparison_ForOtherDepthsNonStringsAndSegmentsWithoutATrailingNumber(object x, object y)
        {
            // Each row takes the fallback: the names have different depths, the values are ints,
            // or the segments end in a letter, so "Case 10a" sorts first.
            Assert.True(new NameComparer().Compare(x, y) < 0);
            Assert.True(new NameComparer().Compare(y, x) > 0);
        }

        [Theory]
        [InlineData("Alpha 2", "Beta 1")]
        [InlineData("Run 9", "Run 20261214093000")]
        public void OrdersByPrefixBeforeTrailingNumber_AndReadsNumbersOfAnyLength(string x, string y)
        {
            // The second row compares against a number too large for Int32.
            Assert.True(new NameComparer().Compare(x, y) < 0);
            Assert.True(new NameComparer().Compare(y, x) > 0);
        }
    }
}
