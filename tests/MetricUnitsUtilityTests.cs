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
            var metricExponent = MetricUnitsUtility.GetSupportedMetricExponent(0.0047, ref exponent);
            var prefix = MetricUnitsUtility.MetricPrefixForExponent(metricExponent);

            Assert.Equal(-3, metricExponent);
            Assert.Equal(MetricPrefix.Milli, prefix);
            Assert.Equal("m", MetricUnitsUtility.StringForPrefix(prefix));
            Assert.Equal("zafpn\u03bcmkMGT", string.Concat(Enum.GetValues<MetricPrefix>().Select(MetricUnitsUtility.StringForPrefix)));
            Assert.All(Enum.GetValues<MetricPrefix>(), p => Assert.Equal(p, MetricUnitsUtility.MetricPrefixForExponent(MetricUnitsUtility.ExponentForPrefix(p))));
        }
    }
}
