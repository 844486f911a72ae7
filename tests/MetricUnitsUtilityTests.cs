/*
 * Checks MetricUnitsUtility: a value's exponent is floored to a multiple of three and mapped to a
 * prefix and symbol. Prefixes and exponents convert both ways, and an exponent with no supported
 * prefix falls back to the unit.
 */
using System;
using System.Linq;
using NationalInstruments.InstrumentFramework.Converters;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Converters.Tests
{
    public class MetricUnitsUtilityTests
    {
        [Fact]
        public void ValueMapsToItsPrefixExponentAndSymbol()
        {
            var exponent = 1;
            // 0.0047 is 4.7 × 10^-3, so the metric exponent is -3, which gives milli and the
            // symbol m.
            var metricExponent = MetricUnitsUtility.GetSupportedMetricExponent(0.0047, ref exponent);
            var prefix = MetricUnitsUtility.MetricPrefixForExponent(metricExponent);

            Assert.Equal(-3, metricExponent);
            Assert.Equal(MetricPrefix.Milli, prefix);
            Assert.Equal("m", MetricUnitsUtility.StringForPrefix(prefix));
            // Joining the symbols in enum order gives zafpnμmkMGT, so Unit adds no character and
            // micro uses μ.
            Assert.Equal("zafpn\u03bcmkMGT", string.Concat(Enum.GetValues<MetricPrefix>().Select(MetricUnitsUtility.StringForPrefix)));
            Assert.All(Enum.GetValues<MetricPrefix>(), p => Assert.Equal(p, MetricUnitsUtility.MetricPrefixForExponent(MetricUnitsUtility.ExponentForPrefix(p))));
        }

        [Fact]
        public void GetExponent_MapsZeroToZero_AndGetMetricExponentFloorsNegativeExponents()
        {
            Assert.Equal(0, MetricUnitsUtility.GetExponent(0));
            // 0.05 is 5 × 10^-2; flooring -2 to a multiple of three gives -3, not 0.
            Assert.Equal(-3, MetricUnitsUtility.GetMetricExponent(0.05));
        }

        [Fact]
        public void UnknownExponent_HasNoPrefix()
        {
            Assert.Throws<ArgumentException>(() => MetricUnitsUtility.MetricPrefixForExponent(15));
            // -24 lies below zepto, so TryGetMetricPrefixForExponent reports false and sets the
            // out value to Unit.
            Assert.False(MetricUnitsUtility.TryGetMetricPrefixForExponent(-24, out var prefix));
            Assert.Equal(MetricPrefix.Unit, prefix);
        }

        [Fact]
        public void GetSupportedMetricExponent_FallsBackToTheUnitPastTera()
        {
            var exponent = 15;

            // 4.2e15 is past tera, so both the returned exponent and the ref exponent fall back to
            // 0, and the value is shown unscaled.
            Assert.Equal(0, MetricUnitsUtility.GetSupportedMetricExponent(4.2e15, ref exponent));
            Assert.Equal(0, exponent);
        }
    }
}
