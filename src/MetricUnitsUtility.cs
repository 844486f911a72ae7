using System;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.InstrumentFramework.Converters.Resources;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides access to common numeric metric-prefix-related tasks.
    /// Utility to abstract away some specifics regarding the metric system
    /// </summary>
    public static class MetricUnitsUtility
    {
        /// <summary>
        /// Must equal the length of both the exponent table and the string table, because
        /// IndexForMetricExponent loops to this count.
        /// </summary>
        const int KnownUnitCount = 12;

        /// <summary>
        /// The position in this table is the MetricPrefix value, so the order must match that enum
        /// and the string table.
        /// </summary>
        private static readonly int[] _knownMetricExponents = new[]{
            -21, -18, -15, -12, -9, -6, -3, 0, 3, 6, 9, 12
        };

        static MetricUnitsUtility()
        {
            UpdateStrings();
        }

        /// <summary>
        /// Gets the base-10 exponent value of a double.
        /// </summary>
        /// <param name="value">The numeric value to retrieve the exponent for.</param>
        /// <returns>The base-10 exponent value of the double.</returns>
        public static int GetExponent(double value)
        {
            var exponent = 0;
            if (value != 0.0)
            {
                // Floor makes values below 1 negative; for example, 0.05 gives -2. Zero maps to 0
                // to avoid Log10 returning negative infinity.
                exponent = (int)Math.Floor(Math.Log10(Math.Abs(value)));
            }
            return exponent;
        }

        /// <summary>
        /// Gets the multiple of three below the exponent of a given double (supports most-common unit strings).
        /// </summary>
        /// <param name="value">The double to return the multiple-of-three exponent for.</param>
        /// <returns>Returns an exponent as a multiple of three.</returns>
        public static int GetMetricExponent(double value)
        {
            var exponent = GetExponent(value);
            // Dividing as a double before Floor rounds negative exponents downward; for example,
            // -2 gives -3, whereas integer division would give 0.
            exponent = (int)Math.Floor(exponent / 3d) * 3;
            return exponent;
        }

        /// <summary>
        /// Gets the multiple of three below the exponent of a given double and uses a supported prefix (returns zero if unsupported)
        /// </summary>
        /// <param name="value">The double to return the multiple-of-three exponent for.</param>
        /// <param name="exponent">The exponent for the provided value.</param>
        /// <returns>Returns an exponent as a multiple of three.</returns>
        public static int GetSupportedMetricExponent(double value, ref int exponent)
        {
            var metricExponent = MetricUnitsUtility.GetMetricExponent(value);
            if (MetricUnitsUtility.IndexForMetricExponent(metricExponent) == -1)
            {
                // We don't have support for the metric prefix - Use the prefixless unit and exponent
                exponent = 0;
                return 0;
            }
            return metricExponent;
        }

        /// <summary>
        /// Gets the string representation of the metric prefix.
        /// </summary>
        /// <param name="prefix">The prefix to retrieve the string for.</param>
        /// <returns>The string representation of the specified prefix.</returns>
        public static string StringForPrefix(MetricPrefix prefix)
        {
            return _knownMetricUnitStrings[(int)prefix];
        }

        /// <summary>
        /// Gets the exponent from a <see cref="MetricPrefix"/> value.
        /// </summary>
        /// <param name="prefix">The prefix value to return exponent data for.</param>
        /// <returns>The exponent that corresponds to the prefix.</returns>
        public static int ExponentForPrefix(MetricPrefix prefix)
        {
            return _knownMetricExponents[(int)prefix];
        }

        /// <summary>
        /// Gets the <see cref="MetricPrefix"/> for a given exponent multiple-of-three.
        /// </summary>
        /// <param name="exponent">The exponent to find the prefix for.</param>
        /// <returns>The prefix that corresponds to the exponent.</returns>
        public static MetricPrefix MetricPrefixForExponent(int exponent)
        {
            if (!TryGetMetricPrefixForExponent(exponent, out var result))
                throw new ArgumentException("Unknown exponent");
            return result;
        }

        /// <summary>
        /// Tries to get the <see cref="MetricPrefix"/> for a given exponent multiple-of-three.
        /// </summary>
        /// <param name="exponent">The exponent to find the prefix for.</param>
        /// <param name="prefix">The prefix that corresponds to the exponent, or <see cref="MetricPrefix.Unit"/> if none does.</param>
        /// <returns><b>True</b> if a prefix was found; <b>false</b> otherwise.</returns>
        public static bool TryGetMetricPrefixForExponent(int exponent, out MetricPrefix prefix)
        {
            prefix = MetricPrefix.Unit;
            var index = IndexForMetricExponent(exponent);
            if (index >= 0)
            {
                // The cast depends on the enum values being the table indices.
                prefix = (MetricPrefix)index;
                return true;
            }
            return false;
        }

        internal static int CoerceIntoSupportedPrefixRange(int metricExponent, IList<MetricPrefix> supportedEntryPrefixes)
        {
            int coercedExponent;

            // Avoid computations if we are using all of the prefixes available
            if ((object)supportedEntryPrefixes ==
 (object)Enum.GetValues(typeof(MetricPrefix)).Cast<MetricPrefix>().ToList())
            {
                coercedExponent = metricExponent;
            }
            else
            {
                // Coerce the exponent to a supported range
                var lowExponent = ExponentForPrefix(supportedEntryPrefixes[0]);
                var highExponent = ExponentForPrefix(supportedEntryPrefixes[supportedEntryPrefixes.Count - 1]);

                coercedExponent = Math.Min(metricExponent, highExponent);
                coercedExponent = Math.Max(coercedExponent, lowExponent);
            }
            return coercedExponent;
        }

        /// <summary>
        /// Called again when the culture changes so the prefix text follows the localized
        /// resources.
        /// </summary>
        internal static void UpdateStrings()
        {
            // Each entry's position must match the exponent at the same index; the unit entry sits
            // at index 7, matching exponent 0.
            _knownMetricUnitStrings = new string[]
            {
                Strings.Zepto,
                Strings.Atto,
                Strings.Femto,
                Strings.Pico,
                Strings.Nano,
                Strings.Micro,
                Strings.Milli,
                string.Empty,
                Strings.Kilo,
                Strings.Mega,
                Strings.Giga,
                Strings.Tera
            };
        }

        // We can add any of the other metric units later
        private static string[] _knownMetricUnitStrings;

        private static int IndexForMetricExponent(int exponent)
        {
            // Returns -1 for exponents that are not a multiple of three or are outside -21 to 12.
            var result = -1;
            for (var i = 0; i < KnownUnitCount; i++)
            {
                if (exponent == _knownMetricExponents[i])
                {
                    result = i;
                    break;
                }
            }
            return result;
        }
    }
}
