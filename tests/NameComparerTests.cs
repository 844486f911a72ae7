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

            Assert.Equal(new object[] { "Other/Case 1", "Panel/Case 2", "Panel/Case 10" }, sorted);
        }
    }
}
