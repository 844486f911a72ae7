/*
 * Checks that MutationUtility edits an XElement tree passed by ref and returns true only when
 * something changed. UpdateParseableNamespaces renames the Name attribute of ParsableNamespace
 * elements in the platform XML namespace, and records each new name with the given version in a
 * dictionary it creates when needed. ReplaceAllValueOccurences applies each substring replacement
 * in the map to attribute values. Each test builds a small tree, makes one call, then checks the
 * return value, the tree and the recorded dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using NationalInstruments.InstrumentFramework.Converters;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Converters.Tests
{
    public class MutationUtilityTests
    {
        /// <summary>
        /// Only ParsableNamespace elements in this XML namespace are renamed; the skip test shows
        /// that an element in another namespace is left alone.
        /// </summary>
        private static readonly XNamespace _platform = "http://www.ni.com/PlatformFramework";

        [Fact]
        public void UpdateParseableNamespaces_RenamesAndRecordsTheNewNamespace()
        {
            var root = new XElement("Panel", new XElement(_platform + "ParsableNamespace", new XAttribute("Name", "Old.Namespace")));
            IDictionary<string, Version> added = null;

            var changed = MutationUtility.UpdateParseableNamespaces(ref root, new Dictionary<string, string> { ["Old.Namespace"] = "New.Namespace" }, new Version(2, 1), ref added);

            Assert.True(changed);
            Assert.Equal("New.Namespace", root.Element(_platform + "ParsableNamespace").Attribute("Name").Value);
            Assert.Equal(new Version(2, 1), added["New.Namespace"]);
        }

        [Fact]
        public void ReplaceAllValueOccurences_RewritesAttributeValues()
        {
            var root = new XElement("Panel", new XElement("Control", new XAttribute("Type", "Old.Type, Old.Assembly")));

            // "Old." is matched as a substring, so both matches in one value are replaced:
            // "Old.Type, Old.Assembly" becomes "New.Type, New.Assembly".
            var changed = MutationUtility.ReplaceAllValueOccurences(ref root, new Dictionary<string, string> { ["Old."] = "New." });

            Assert.True(changed);
            Assert.Equal("New.Type, New.Assembly", root.Element("Control").Attribute("Type").Value);
        }

        [Theory]
        [InlineData("http://www.ni.com/PlatformFramework", "Same.Namespace")]
        [InlineData("http://example.com/Other", "New.Namespace")]
        public void UpdateParseableNamespaces_SkipsIdentityRenamesAndOtherXmlNamespaces(string xmlNamespace, string newName)
        {
            // The first case maps a name to itself and the second puts the element outside the
            // platform namespace; in both, the attribute and the dictionary must stay unchanged.
            var root = new XElement("Panel", new XElement(XName.Get("ParsableNamespace", xmlNamespace), new XAttribute("Name", "Same.Namespace")));
            IDictionary<string, Version> added = null;

            Assert.False(MutationUtility.UpdateParseableNamespaces(ref root, new Dictionary<string, string> { ["Same.Namespace"] = newName }, new Version(1, 0), ref added));
            Assert.Equal("Same.Namespace", root.Element(XName.Get("ParsableNamespace", xmlNamespace)).Attribute("Name").Value);
            Assert.Null(added);
        }

        [Fact]
        public void UpdateParseableNamespaces_RenamesEveryMatchingElement_AndKeepsAnAlreadyRecordedNamespace()
        {
            var root = new XElement("Panel",
                new XElement(_platform + "ParsableNamespace", new XAttribute("Name", "Old.Namespace")),
                new XElement(_platform + "ParsableNamespace", new XAttribute("Name", "Old.Namespace")));
            // The target name is already recorded at 1.0, so the test can show that the 2.0 passed
            // in does not overwrite it.
            IDictionary<string, Version> added = new Dictionary<string, Version> { ["New.Namespace"] = new Version(1, 0) };

            Assert.True(MutationUtility.UpdateParseableNamespaces(ref root, new Dictionary<string, string> { ["Old.Namespace"] = "New.Namespace" }, new Version(2, 0), ref added));
            Assert.All(root.Elements(), element => Assert.Equal("New.Namespace", element.Attribute("Name").Value));
            Assert.Equal(new Version(1, 0), Assert.Single(added).Value);
        }

        [Theory]
        [InlineData("A", "C", true)]
        [InlineData("X", "X", false)]
        public void ReplaceAllValueOccurences_ChainsRenamesInOrder_AndReportsNoChange(string value, string expected, bool expectedChanged)
        {
            var root = new XElement("Panel", new XElement("Control", new XAttribute("Value", value)));

            // Replacements run one after another on the updated value, so "A" becomes "B" and then
            // "C". "X" matches no key, so the call returns false.
            Assert.Equal(expectedChanged, MutationUtility.ReplaceAllValueOccurences(ref root, new Dictionary<string, string> { ["A"] = "B", ["B"] = "C" }));
            Assert.Equal(expected, root.Element("Control").Attribute("Value").Value);
        }
    }
}
