using System;
using System.Globalization;
using System.Linq;
using NationalInstruments.Controls;
using NationalInstruments.Controls.Primitives;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Formats and parses double values using a common magnitude
    /// Ex: 30 milliamps, 40 milliamps -> 0.03 amps, 0.04 amps
    /// </summary>
    public class MagnitudeValueFormatter : GeneralValueFormatter
    {
        /// <summary>
        /// 324 optional fractional digits force fixed-point output, because the smallest double is
        /// about 1e-324.
        /// </summary>
        private static readonly string _noScientificNotation = "." + new string('#', 324);
        private int _digitsToDisplay;

        public int Magnitude { get; set; }

        public int DigitsToDisplay
        {
            get => _digitsToDisplay;
            set
            {
                _digitsToDisplay = value;
                // For example, DigitsToDisplay 3 produces the format "#000".
                Format = "#" + new string('0', _digitsToDisplay);
            }
        }

        public override TData Parse<TData>(string value, ValuePresenterArgs args)
        {
            // We don't need to use this functioniality, and if we do we'll need to write more sophisticated parsing logic
            var doubleResult = double.Parse(value.Replace(" ", string.Empty));
            return (TData)(object)doubleResult;
        }

        public override bool TryParse<TData>(string value, ValuePresenterArgs args, out TData parsedValue)
        {
            try
            {
                parsedValue = Parse<TData>(value, args); // parse the newly set text in the TextBox
                return true;
            }
            catch (Exception)
            {
                parsedValue = default;
                return false;
            }
        }

        public virtual string FormatWithMagnitude(double value)
        {
            return FormatCore(value, null);
        }

        protected override string FormatCore<TData>(TData value, ValuePresenterArgs args)
        {
            var doubleValue = value.ToString();

            // Rounds to the 10^Magnitude place; for example, Magnitude -3 rounds 0.03456 to 0.035 and
            // Magnitude 3 rounds 1234567 to 1235000. Math.Round takes no negative digit count, so a
            // positive Magnitude rounds the value scaled down by 10^Magnitude.
            var roundedDoubleValue = Magnitude > 0
 ? Math.Round(double.Parse(doubleValue) / Math.Pow(10, Magnitude), MidpointRounding.AwayFromZero) * Math.Pow(10, Magnitude)
 : Math.Round(double.Parse(doubleValue), -Magnitude, MidpointRounding.AwayFromZero);
            doubleValue = roundedDoubleValue.ToString(_noScientificNotation);

            // positive sign is not currently displayed
            var extractedNegativeSign = string.Empty;
            if (doubleValue.StartsWith(CultureInfo.CurrentCulture.NumberFormat.NegativeSign))
            {
                extractedNegativeSign = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
                doubleValue = doubleValue.Substring(1);
            }

            // Zero padding on both sides ensures the trims below never run past the ends of the
            // string.
            doubleValue = CoerceToCleanFormat(doubleValue);
            var digits = doubleValue.Split(new[] { CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);

            // digits[1] always exists because CoerceToCleanFormat guarantees a decimal separator.
            var trimmedDigitsBeforeDecimal = TrimDigitsBeforeDecimal(digits[0]);
            var trimmedDigitsAfterDecimal = TrimDigitsAfterDecimal(digits[1]);
            doubleValue = AddSpacing(trimmedDigitsBeforeDecimal, trimmedDigitsAfterDecimal);

            // NaN is replaced by dashes of the same length so the width of the display stays the
            // same.
            if (double.IsNaN((double)(object)value))
            {
                doubleValue = new string('-', doubleValue.Length);
            }

            return extractedNegativeSign + doubleValue.Trim();
        }

        private static string AddSpacesLeftGrouping(string original, int groupSize)
        {
            if (original.Length <= groupSize)
            {
                return original;
            }
            else
            {
                var left = original.Substring(0, groupSize);
                var right = original.Substring(groupSize);

                return left + ' ' + AddSpacesLeftGrouping(right, groupSize);

            }
        }

        private static string AddSpacesRightGrouping(string original, int groupSize)
        {
            if (original.Length <= groupSize)
            {
                return original;
            }
            else
            {
                var left = original.Substring(0, original.Length - groupSize);
                var right = original.Substring(original.Length - groupSize);

                return AddSpacesRightGrouping(left, groupSize) + ' ' + right;
            }
        }

        private string AddSpacing(string digitsBeforeDecimal, string digitsAfterDecimal)
        {
            // Short integers with no fractional part need no grouping.
            if ((digitsBeforeDecimal.Length < 3) && (digitsAfterDecimal.Length == 0))
                return digitsBeforeDecimal;

            if (Magnitude >= 0)
            {
                // The first group below the Magnitude place holds the remaining digits, so groups
                // line up with the metric thousands; Magnitude 0 gives a group size of 3.
                var firstGroupSize = 3 - (Magnitude % 3);
                var leftSubstringLength = digitsBeforeDecimal.Length - firstGroupSize;
                var rightSubstring = digitsBeforeDecimal.Substring(leftSubstringLength);
                return AddSpacesRightGrouping(digitsBeforeDecimal.Substring(0, leftSubstringLength), 3) + ' ' + rightSubstring;
            }
            else
            {
                // The integer part is grouped in threes from the right and the fraction in threes
                // from the left, so both are grouped outward from the separator.
                var leftOfDecimal = AddSpacesRightGrouping(digitsBeforeDecimal, 3);
                var rightOfDecimal = AddSpacesLeftGrouping(digitsAfterDecimal, 3);
                return leftOfDecimal + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + rightOfDecimal;
            }
        }

        private string TrimDigitsBeforeDecimal(string digits)
        {
            // we cannot show any digits if they are ignored due to the magnitude because when magnitude is positive, it is easier to understand if the rest of the digits become zeros after adjusting.
            var numberOfDigits = Math.Min(_digitsToDisplay + Magnitude, _digitsToDisplay);
            numberOfDigits = Math.Max(0, numberOfDigits);  // numberOfDigits should be at least 0.

            // Counts back from the separator, so the window ends at the 10^Magnitude place.
            var startingPosition = digits.Length - _digitsToDisplay - Magnitude;
            startingPosition = Math.Max(0, Math.Min(startingPosition, digits.Length)); // startingPosition should be at least 0 and at most the length of the digits.

            numberOfDigits = Math.Min(numberOfDigits, digits.Length - startingPosition); // assigns the max numberOfDigits when the sum of numberOfDigits and startingPosition are greater than the length of the digits

            return digits.Substring(startingPosition, numberOfDigits);
        }

        private string TrimDigitsAfterDecimal(string digits)
        {
            if (Magnitude >= 0)
                return string.Empty;

            // Keeps exactly -Magnitude fractional digits; for example, Magnitude -3 keeps 3.
            var numberOfDigits = -Magnitude;
            numberOfDigits = Math.Max(0, Math.Min(numberOfDigits, digits.Length)); // numberOfDigits should be at least 0 and at most the length of the digits.

            return digits.Substring(0, numberOfDigits);
        }

        private string CoerceToCleanFormat(string number)
        {
            if (!number.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                number = number + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + '0';
            }

            var paddingString = new string('0', _digitsToDisplay);
            // For example, DigitsToDisplay 2 turns "5.0" into "005.000".
            return paddingString + number + paddingString;
        }
    }
}
