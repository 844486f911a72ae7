using NationalInstruments.Core.IO;
using NationalInstruments.InstrumentFramework.Converters.Resources;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// A <see cref="ValidationRule"/> for validating a filename that cannot contain any of the specified forbidden characters.
    /// </summary>
    public sealed class FilenameValidationRule : ValidationRule
    {
        /// <summary>
        /// Validates if the value can be used in a filename
        /// </summary>
        /// <param name="value">A string</param>
        /// <param name="cultureInfo">Unused</param>
        /// <returns>The validation results</returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A non-string value throws here; null falls through to the empty-name error.
            string valueString = (string)value;
            if (string.IsNullOrEmpty(valueString))
            {
                return new ValidationResult(false, Strings.FilenameValidationErrorEmpty);
            }

            char[] invalidCharacters = LongPath.GetInvalidFileNameChars();
            // Only the first illegal character is reported, even if several are present.
            int indexOfFirstIllegalCharacter = valueString.IndexOfAny(invalidCharacters);
            if (indexOfFirstIllegalCharacter >= 0)
            {
                // Control characters stay forbidden but are left out of the list in the message,
                // since they cannot be displayed.
                string filteredChars = new string(
                    invalidCharacters
                    .Where(c => !char.IsControl(c))
                    .ToArray()
                    );
                return new ValidationResult(
                    false,
                    string.Format(Strings.FilenameValidationErrorIllegalCharacter, valueString[indexOfFirstIllegalCharacter], filteredChars)
                    );
            }

            return ValidationResult.ValidResult;
        }
    }
}
