using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides access to common mutation-related tasks.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class MutationUtility
    {
        /// <summary>
        /// Updates the parseable namespaces in a source panel.
        /// </summary>
        /// <param name="rootElement">The root element of the panel.</param>
        /// <param name="namespaceRenames">The dictionary of namespaces to rename.</param>
        /// <param name="version">The version to use.</param>
        /// <param name="addedNamespaces">The dictionary of added namespaces.</param>
        /// <returns><b>True</b> if the panel was changed; <b>false</b> otherwise.</returns>
        public static bool UpdateParseableNamespaces(ref XElement rootElement, IDictionary<string, string> namespaceRenames, System.Version version, ref IDictionary<string, System.Version> addedNamespaces)
        {
            var changed = false;
            foreach (var entry in namespaceRenames)
            {
                // Identity renames are skipped so they cannot be recorded as added namespaces.
                if (entry.Key != entry.Value)
                {
                    // Matching uses the element's name in the PlatformFramework namespace;
                    // elements in other namespaces are ignored.
                    foreach (var element in rootElement.Descendants(XName.Get("ParsableNamespace", "http://www.ni.com/PlatformFramework")))
                    {
                        var nameAttribute = element.Attribute("Name");
                        if ((nameAttribute != null) && (nameAttribute.Value == entry.Key))
                        {
                            nameAttribute.Value = entry.Value;
                            if (addedNamespaces == null)
                            {
                                addedNamespaces = new Dictionary<string, System.Version>();
                            }
                            // A namespace that is already recorded keeps its first version, including
                            // when two elements with the same name are renamed.
                            addedNamespaces.TryAdd(entry.Value, version);
                            changed = true;
                        }
                    }
                }
            }

            return changed;
        }

        /// <summary>
        /// Replaces all of the occurrences of the specified values in a source panel.
        /// </summary>
        /// <param name="rootElement">The root element of the panel.</param>
        /// <param name="valueRenames">The dictionary of values to rename.</param>
        /// <returns><b>True</b> if the panel was changed; <b>false</b> otherwise.</returns>
        public static bool ReplaceAllValueOccurences(ref XElement rootElement, IDictionary<string, string> valueRenames)
        {
            var changed = false;
            foreach (var element in rootElement.Descendants())
            {
                foreach (var attribute in element.Attributes())
                {
                    // Renames are applied in dictionary order and chained, so a later entry can
                    // rewrite the output of an earlier one.
                    var newValue = valueRenames.Aggregate(attribute.Value, (str, entry) => str.Replace(entry.Key, entry.Value));
                    if (!attribute.Value.Equals(newValue))
                    {

                        changed = true;
                        attribute.SetValue(newValue);
                    }
                }

            }

            return changed;
        }
    }
}
