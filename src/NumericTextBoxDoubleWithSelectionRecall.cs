/*
 * A numeric text box that keeps the same decimal place selected when Up or Down changes how many
 * digits the value has. OnPreviewKeyDown records the selection length, the value's exponent and
 * the selected digit's exponent before the base class applies the step. Afterwards,
 * UpdateSelectionForExponentChanges counts digits in the new text to find that place again.
 * OnApplyTemplate also switches on selection recall and keyboard handling for the inner input box.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using NationalInstruments.Controls;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>Wrapper on <see cref="NumericTextBoxDouble"/> to use <see cref="SelectionRecallBehavior"/>
    /// </summary>
    /// <remarks>
    /// This control wraps the NumericTextBoxDouble and attaches to the ValueInput property control using the
    /// SelectionRecallBehavior
    /// </remarks>
    /// <remarks>
    /// Provides a numeric text box that recalls the selected input when the control loses or regains focus.
    /// </remarks>
    public sealed class NumericTextBoxDoubleWithSelectionRecall : NumericTextBoxDouble
    {
        /// <summary>
        /// Separator and sign are read from the current culture once, when the type loads, and are
        /// then compared against single characters of the text.
        /// </summary>
        private static readonly string _decimalSeparator =
 CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        private static readonly string _negativeSign =
 CultureInfo.CurrentCulture.NumberFormat.NegativeSign;

        /// <summary>
        /// Rounding to 12 places before taking an exponent keeps floating-point noise from shifting
        /// it; for example, 0.9999999999999999 rounds to 1.0, giving exponent 0 instead of -1.
        /// </summary>
        private const int DigitsToRoundForSelection = 12;

        /// <summary>
        /// Gets or sets a value indicating whether to adjust the selection of the numeric text box when the metric
        /// exponent changes. Setting this property to <b>true</b> ensures the selection order is always correct.
        /// </summary>
        public bool ShouldAdjustSelectionForMetricExponentChange { get; set; } = true;

        /// <summary>
        /// Called after <see cref="FrameworkElement.ApplyTemplate"/> is called. In implementations of
        /// <see cref="OnApplyTemplate"/>, you can put codes that takes references of components in your control template
        /// from their persistent identifiers.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (ValueInput != null)
            {
                ValueInput.SetValue(SelectionRecallBehavior.SelectionRecallProperty, true);
                ValueInput.SetValue(SelectionRecallBehavior.HandleKeyboardInputProperty, true);
            }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event and keeps the selected digit when incrementing or decrementing changes
        /// the exponent of the value.
        /// </summary>
        /// <param name="e">The key event data.</param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // These values must be captured before base.OnPreviewKeyDown runs, because that call
            // changes Value and the displayed text.
            var originalSelectedCharacterExponent = 0;
            var originalValueExponent = 0;
            var originalSelectionLength = 0;

            var incrementOrDecrementKeyPressed = e.Key == Key.Up || e.Key == Key.Down;
            if (incrementOrDecrementKeyPressed)
            {
                originalSelectionLength = ValueInput.SelectionLength;
                originalValueExponent = MetricUnitsUtility.GetExponent(RoundValueForSelection(Value));
                originalSelectedCharacterExponent = GetSelectedCharacterExponent(ValueInput, Value);
            }

            base.OnPreviewKeyDown(e);

            // The selection is only adjusted when an Up or Down key was pressed and digit
            // increments are allowed and enabled.
            if (!AllowDigitIncrement || !IsKeyboardIncrementDecrementEnabled ||
 !ShouldAdjustSelectionForMetricExponentChange || !incrementOrDecrementKeyPressed)
            {
                return;
            }

            UpdateSelectionForExponentChanges(originalSelectionLength, originalValueExponent,
 originalSelectedCharacterExponent);
        }

        /// <summary>
        /// Clamps the start into the text; for a caret or single character it moves the start onto
        /// a digit, and for a wider selection it drops a trailing non-digit from the end.
        /// </summary>
        private static void MoveSelectionToValidNumber(string text, ref int selectionStart, ref int selectionLength)
        {
            selectionStart = MoveSelectionStartInBounds(text, selectionStart);

            if (selectionLength <= 1)
            {
                selectionStart = MoveSelectionStartToNumericCharacter(text, selectionStart);
            }
            else // selectionLength > 1
            {
                selectionLength = MoveSelectionEndToNumericCharacter(text, selectionStart, selectionLength);
            }
        }

        /// <summary>
        /// On a decimal separator or negative sign the start steps right to the following digit. On
        /// any other non-digit, such as a trailing space or unit, it walks left until it reaches a
        /// digit.
        /// </summary>
        private static int MoveSelectionStartToNumericCharacter(string text, int selectionStart)
        {
            var character = text[selectionStart];

            if (!char.IsNumber(character))
            {
                if (character.ToString() == _decimalSeparator || character.ToString() == _negativeSign)
                {
                    selectionStart++;
                }
                else
                {
                    while (!char.IsNumber(character))
                    {
                        selectionStart--;
                        character = text[selectionStart];
                    }
                }
            }
            return selectionStart;
        }

        private static int MoveSelectionStartInBounds(string text, int selectionStart)
        {
            if (selectionStart < 0)
            {
                selectionStart = 0;
            }
            else if (selectionStart > (text.Length - 1))
            {
                selectionStart = text.Length - 1;
            }
            return selectionStart;
        }

        /// <summary>
        /// Only one trailing non-digit is removed; the start is not changed.
        /// </summary>
        private static int MoveSelectionEndToNumericCharacter(string text, int selectionStart, int selectionLength)
        {
            if (selectionLength > 1)
            {
                var selectionEnd = selectionStart + selectionLength - 1;

                if (selectionEnd < text.Length && !char.IsNumber(text[selectionEnd]))
                {
                    selectionLength--;
                }
            }
            return selectionLength;
        }

        /// <summary>
        /// Starts from the exponent of the value's leading digit and subtracts one for each digit
        /// before the selection's last character. For example, with text "123.45", value 123.45
        /// (exponent 2) and "4" selected at index 4, the digits 1, 2 and 3 precede it, giving 2 - 3
        /// = -1, the tenths place.
        /// </summary>
        private static int GetSelectedCharacterExponent(System.Windows.Controls.TextBox textBox, double value)
        {
            var characterIndex = GetCharacterIndex(textBox.Text, textBox.SelectionStart, textBox.SelectionLength);
            var selectedCharacterExponent = MetricUnitsUtility.GetExponent(RoundValueForSelection(value));

            for (var index = 0; index < characterIndex; index++)
            {
                var character = textBox.Text[index];

                if (char.IsNumber(character))
                {
                    selectedCharacterExponent--;
                }
            }

            return selectedCharacterExponent;
        }

        private static double RoundValueForSelection(double value)
        {
            return Math.Round(value, DigitsToRoundForSelection, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns the index of the last selected character; for a caret (length 0) this is the
        /// character just before the caret, clamped into the text.
        /// </summary>
        private static int GetCharacterIndex(string text, int selectionStart, int selectionLength)
        {
            return Clamp(selectionStart + selectionLength - 1, 0, text.Length - 1);
        }

        private static int Clamp(int value, int minBound, int maxBound)
        {
            return value < minBound ? minBound : value > maxBound ? maxBound : value;
        }

        /// <summary>
        /// Examples: "9.5" with "9" selected becomes "10.5" on Up. The value exponent moves from 0
        /// to 1 while the selected exponent stays 0. The loop passes one digit, leaving textIndex
        /// 1, so the "0" in the units place is selected.
        /// </summary>
        private void UpdateSelectionForExponentChanges(int originalSelectionLength,
 int originalValueExponent, int originalSelectedCharacterExponent)
        {
            var updatedText = ValueInput.Text;
            var updatedValueExponent = MetricUnitsUtility.GetExponent(RoundValueForSelection(Value));
            var newSelectionStart = 0;
            var newSelectionLength = originalSelectionLength;

            // Order of updated variables is imperative: dependent on updatedValueExponent

            if (updatedValueExponent == originalValueExponent)
            {
                return;
            }

            // When the tracked place is at or above the new leading digit, the selection moves to
            // the first character, and a multi-character selection shrinks to one.
            if (originalSelectedCharacterExponent >= updatedValueExponent)
            {
                newSelectionStart = 0;
                if (originalSelectionLength > 1)
                {
                    newSelectionLength = 1;
                }
            }
            else
            {
                var exponentDifference =
 Math.Abs(updatedValueExponent - originalSelectedCharacterExponent);

                var digitsPassed = 0;
                var textIndex = 0;

                while (digitsPassed < exponentDifference && textIndex <= (updatedText.Length - 1))
                {
                    if (char.IsNumber(updatedText[textIndex]))
                    {
                        digitsPassed++;
                    }
                    textIndex++;
                }

                // For a multi-character selection the tracked digit is the last selected one, so
                // the start moves back by length minus one to keep the selection ending on it.
                var offset = (originalSelectionLength > 1) ? originalSelectionLength - 1 : 0;

                newSelectionStart = textIndex - offset;
            }

            MoveSelectionToValidNumber(updatedText, ref newSelectionStart, ref newSelectionLength);

            // A caret was tracked by the character before it, so adding one puts the caret back
            // just after the tracked digit.
            if (originalSelectionLength == 0)
            {
                newSelectionStart += 1;
            }

            ValueInput.SelectionStart = newSelectionStart;
            ValueInput.SelectionLength = newSelectionLength;
        }
    }
}
