using System.Linq;
using NationalInstruments.FeatureToggles;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Converters.Tests
{
    public class IFConvertersFeatureTogglesTests
    {
        [Fact]
        public void TurningOnAListedToggle_EnablesItsProperty()
        {
            var item = new IFConvertersFeatureToggles().FeatureToggles.Single(toggle => toggle.Key == IFConvertersFeatureToggles.ShowApiGuide);
            Assert.False(IFConvertersFeatureToggles.IsShowApiGuideEnabled);

            item.IsToggled = true;
            try
            {
                Assert.True(IFConvertersFeatureToggles.IsShowApiGuideEnabled);
            }
            finally
            {
                item.IsToggled = false;
            }
        }
    }
}
