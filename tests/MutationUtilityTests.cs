using System;
using System.Collections.Generic;
using System.Xml.Linq;
using NationalInstruments.InstrumentFramework.Converters;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Converters.Tests
{
    public class MutationUtilityTests
    {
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

            var changed = MutationUtility.ReplaceAllValueOccurences(ref root, new Dictionary<string, string> { ["Old."] = "New." });

            Assert.True(changed);
            Assert.Equal("New.Type, New.Assembly", root.Element("Control").Attribute("Type").Value);
        }
    }
}
