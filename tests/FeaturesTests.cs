using System.Linq;
using NationalInstruments.InstrumentFramework.Converters;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Converters.Tests
{
    public class FeaturesTests
    {
        [Fact]
        public void TemporaryEnable_TurnsTheListedToggleOnUntilDisposed()
        {
            var listed = new Features().FeatureToggles.Single(item => item.Key == "TaskPanels.UseMinimalCardsPanel");

            using (Features.TemporaryEnable(Features.UseMinimalCardsPanel))
            {
                Assert.True(listed.IsToggled);
            }

            Assert.False(listed.IsToggled);
        }
    }
}
