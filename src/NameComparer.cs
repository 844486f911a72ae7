using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other,
    /// where the objects are potentially two panel names with hierarchy separators. This class provides hierarchical
    /// sorting of names, such as event case names and panel paths.
    /// </summary>
    /// <seealso cref="IComparer"/>
    public class NameComparer : IComparer<object>
    {
        /// <summary>
        /// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the
        /// other. If the parameters are names separated using the string split chararcter and the have the same parent,
        /// then they are compared using the last two tokens of the name. In other cases default comparison is used.
        /// </summary>
        /// <param name="x">The object, which may be a name separated using the string split character, to compare.</param>
        /// <param name="y">The object, which may be a name separated using the string split character, to compare.</param>
        /// <returns>
        /// Less than zero if the first argument is less than the second argument; zero if the two arguments are equal;
        /// greater than zero if the first argument is greater than the second argument.
        /// </returns>
        public int Compare(object x, object y)
        {
            if (x is not string stringX || y is not string stringY)
            {
                // Non-strings fall back to the default comparer, which throws if the objects are
                // not IComparable.
                return Comparer<object>.Default.Compare(x, y);
            }

            var splitX = stringX.Split('/');
            var splitY = stringY.Split('/');

            // Names with different depths are compared as whole strings; names with the same depth
            // are compared segment by segment.
            return splitX.Length != splitY.Length
 ? Comparer<string>.Default.Compare(stringX, stringY)
 : splitX
 .Zip(splitY, CompareStringSubset)
 .FirstOrDefault(result => result != 0);
        }

        private static int CompareStringSubset(string x, string y)
        {
            // Matches only segments ending in digits that follow a non-digit, such as "Case 10";
            // those segments order by their trailing number, so "Case 2" comes before "Case 10".
            var matchX = Regex.Match(x, @"^\D+\S*\D+(\d+)$");
            var matchY = Regex.Match(y, @"^\D+\S*\D+(\d+)$");

            if (!matchX.Success || !matchY.Success)
            {
                return Comparer<string>.Default.Compare(x, y);
            }

            // BigInteger reads trailing digits of any length.
            var numberX = System.Numerics.BigInteger.Parse(matchX.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
            var numberY = System.Numerics.BigInteger.Parse(matchY.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);

            // The text before the number orders first, so "A 2" comes before "B 1".
            var prefixResult = Comparer<string>.Default.Compare(x.Substring(0, matchX.Groups[1].Index), y.Substring(0, matchY.Groups[1].Index));
            return prefixResult != 0 ? prefixResult : numberX.CompareTo(numberY);
        }
    }
}
