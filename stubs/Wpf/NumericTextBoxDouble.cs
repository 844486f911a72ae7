// Stand-in for the maker's NumericTextBoxDouble WPF control: a plain Control with only the members
// that NumericTextBoxDoubleWithSelectionRecall uses. It draws nothing and changes no value itself.
using System.Windows.Controls;

namespace NationalInstruments.Controls
{
    /// <summary>
    /// A control that shows and edits a double in a text box.
    /// </summary>
    public class NumericTextBoxDouble : Control
    {
        /// <summary>
        /// Gets or sets the value shown.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the text box of the template, or <c>null</c> before the template is applied.
        /// </summary>
        public TextBox ValueInput { get; private set; }

        /// <summary>
        /// Gets or sets whether the digit at the caret can be incremented.
        /// </summary>
        public bool AllowDigitIncrement { get; set; } = true;

        /// <summary>
        /// Gets or sets whether the up and down keys increment and decrement the value.
        /// </summary>
        public bool IsKeyboardIncrementDecrementEnabled { get; set; } = true;

        /// <summary>
        /// Finds the template's text box, named PART_ValueInput.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ValueInput = GetTemplateChild("PART_ValueInput") as TextBox;
        }
    }
}
