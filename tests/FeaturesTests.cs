/*
 * Checks the Features toggles: TemporaryEnable keeps a listed toggle on only while its scope
 * lives, and nested scopes undo in reverse order. It also checks how a toggle's display name and
 * key come from its raw name.
 */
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
                // The item listed by a new Features instance is expected to see the change, so the
                // provider and Features.UseMinimalCardsPanel share one toggle state.
                Assert.True(listed.IsToggled);
            }

            Assert.False(listed.IsToggled);
        }

        [Fact]
        public void NestedTemporaryEnable_RestoresThePriorStateInReverseOrder()
        {
            var outer = Features.TemporaryEnable(Features.UseMinimalCardsPanel);
            var inner = Features.TemporaryEnable(Features.UseMinimalCardsPanel);

            // Disposing inner first leaves the toggle on, because outer still holds it; only
            // outer's disposal brings back the off state.
            inner.Dispose();
            Assert.True(Features.UseMinimalCardsPanel.IsToggled);
            outer.Dispose();
            Assert.False(Features.UseMinimalCardsPanel.IsToggled);
        }

        [Fact]
        public void DisplayNameSplitsCamelCase_WhileTheKeyKeepsTheRawName()
        {
            // The display name gets a space before each inner capital, while the key keeps the raw
            // name after the TaskPanels. prefix.
            Assert.Equal("Use Minimal Cards Panel", Features.UseMinimalCardsPanel.DisplayName);
            Assert.Equal("TaskPanels.UseMinimalCardsPanel", Features.UseMinimalCardsPanel.Key);
        }
    }
}
