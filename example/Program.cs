using System;
using System.Globalization;
using System.IO;
using System.Linq;
using NationalInstruments.FeatureToggles;
using NationalInstruments.InstrumentFramework.Converters;

namespace NationalInstruments.InstrumentFramework.Converters.Example
{
    /// <summary>
    /// Uses the library as a caller would: names a file from a pattern, shows numbers with metric
    /// prefixes and, as a host does, lists the library's feature toggles.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Arguments: a filename pattern, a document name, then any numbers to show.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Example <filename pattern> <document name> [number ...]");
                return 1;
            }

            var fileName = FileUtilities.ConvertFilenameWithKeywords(args[0], DateTime.Now, args[1]);
            Console.WriteLine(FileUtilities.GetUniqueFilePath(Path.Combine(Environment.CurrentDirectory, fileName)));

            foreach (var text in args.Skip(2))
            {
                var value = double.Parse(text, CultureInfo.InvariantCulture);
                var exponent = 0;
                var metricExponent = MetricUnitsUtility.GetSupportedMetricExponent(value, ref exponent);
                var prefix = MetricUnitsUtility.StringForPrefix(MetricUnitsUtility.MetricPrefixForExponent(metricExponent));
                var scaled = (value / Math.Pow(10, metricExponent)).ToString("G12", CultureInfo.InvariantCulture);
                Console.WriteLine($"{text} = {scaled} {prefix}");
            }

            // A host finds the toggle providers by their attribute and lists what each offers.
            foreach (var type in typeof(FileUtilities).Assembly.GetTypes().Where(t => t.IsDefined(typeof(ExportFeatureTogglesAttribute), false)))
            {
                var provider = (IFeatureTogglesProvider)Activator.CreateInstance(type);
                foreach (var item in provider.FeatureToggles)
                {
                    Console.WriteLine($"[{(item.IsToggled ? "on" : "off")}] {item.Category}: {item.DisplayName} ({item.Key})");
                }
            }

            return 0;
        }
    }
}
