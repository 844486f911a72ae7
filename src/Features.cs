/*
 * Defines two task-panel feature toggles, both off by default, and exposes them through
 * FeatureToggles. Each toggle's display name splits its camel-case name into words, and its key is
 * prefixed with "TaskPanels.". TemporaryEnable turns a toggle on and returns a guard that restores
 * the earlier value when disposed.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NationalInstruments.FeatureToggles;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides access to the task panel feature toggles.
    /// </summary>
    [ExportFeatureToggles]
    public class Features : IFeatureTogglesProvider
    {
        public IEnumerable<FeatureToggleItem> FeatureToggles
        {
            get
            {
                // A new array is built on each read, but it always holds the same two static
                // toggle objects.
                return new FeatureToggleItem[] { UseSystemDesignerDesignDevicesInPanels, UseMinimalCardsPanel };
            }
        }
        public static readonly FeatureToggleItem UseSystemDesignerDesignDevicesInPanels = CreateToggle(nameof(UseSystemDesignerDesignDevicesInPanels), false);
        public static readonly FeatureToggleItem UseMinimalCardsPanel = CreateToggle(nameof(UseMinimalCardsPanel), false);
        public static IDisposable TemporaryEnable(FeatureToggleItem feature)
        {
            return new FeatureGuard(feature);
        }
        internal static string CamelCaseToSpaceSeparated(string input)
        {
            // Inserts a space between a lowercase letter or "DAQ" and the capital that follows, so
            // "UseMinimalCardsPanel" becomes "Use Minimal Cards Panel".
            return Regex.Replace(input, "([a-z]|DAQ)([A-Z])", "$1 $2");
        }

        private static FeatureToggleItem CreateToggle(string name, bool enableNow)
        {
            // Names that already contain a space are used unchanged as the display name.
            var displayName = name.Contains(" ") ? name : CamelCaseToSpaceSeparated(name);
            return new FeatureToggleItem("Task Panels", displayName, "TaskPanels." + name)
            {
                IsToggled = enableNow
            };
        }

        private class FeatureGuard : IDisposable
        {
            private readonly bool initialValue;
            private readonly FeatureToggleItem feature;

            public FeatureGuard(FeatureToggleItem feature)
            {
                this.feature = feature;
                // The value is captured before enabling, so Dispose restores the prior state even
                // if the toggle was already on.
                this.initialValue = feature.IsToggled;
                this.feature.IsToggled = true;
            }

            public void Dispose()
            {
                this.feature.IsToggled = this.initialValue;
            }
        }
    }

}
