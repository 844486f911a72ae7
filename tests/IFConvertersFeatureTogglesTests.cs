/*
 * Checks that each public static field of IFConvertersFeatureToggles is listed as exactly one
 * toggle, and that each static Is...Enabled property follows only its own listed item. The items
 * are shared across instances, so each test that turns one on turns it off again in a finally
 * block, leaving the toggles off for other tests.
 */
using System.Linq;
using System.Reflection;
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
            // The toggle must start off here; an earlier test that left it on would fail this
            // assertion.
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

        [Fact]
        public void EveryKeyIsListedOnce()
        {
            // Every public static field is read as a string key, so the class may hold no other
            // public static fields.
            var keys = typeof(IFConvertersFeatureToggles).GetFields(BindingFlags.Public | BindingFlags.Static).Select(field => (string)field.GetValue(null));

            Assert.Equal(keys.OrderBy(key => key), new IFConvertersFeatureToggles().FeatureToggles.Select(toggle => toggle.Key).OrderBy(key => key));
        }

        [Fact]
        public void TurningOnOneToggle_LeavesTheOthersOff()
        {
            var toggles = new IFConvertersFeatureToggles().FeatureToggles;
            var item = toggles.Single(toggle => toggle.Key == IFConvertersFeatureToggles.ForceDemoMode);
            var properties = typeof(IFConvertersFeatureToggles).GetProperties(BindingFlags.Public | BindingFlags.Static);

            item.IsToggled = true;
            try
            {
                // One public static property per listed toggle is expected, so a new key also
                // needs a matching property.
                Assert.Equal(toggles.Count(), properties.Length);
                Assert.Equal(new[] { nameof(IFConvertersFeatureToggles.IsForceDemoModeEnabled) }, properties.Where(property => (bool)property.GetValue(null)).Select(property => property.Name));
            }
            finally
            {
                item.IsToggled = false;
            }
        }
    }
}
