// Stand-in for the maker's SelectionRecallBehavior: registers the attached properties that
// NumericTextBoxDoubleWithSelectionRecall sets; the recall itself is the maker's and not rebuilt.
using System.Windows;

namespace NationalInstruments.Controls
{
    /// <summary>
    /// Attached properties that make a text box recall its selection when focus returns.
    /// </summary>
    public static class SelectionRecallBehavior
    {
        /// <summary>
        /// Identifies the attached property that turns selection recall on.
        /// </summary>
        public static readonly DependencyProperty SelectionRecallProperty = DependencyProperty.RegisterAttached(
            "SelectionRecall", typeof(bool), typeof(SelectionRecallBehavior), new PropertyMetadata(false));

        /// <summary>
        /// Identifies the attached property that lets the behavior handle keyboard input.
        /// </summary>
        public static readonly DependencyProperty HandleKeyboardInputProperty = DependencyProperty.RegisterAttached(
            "HandleKeyboardInput", typeof(bool), typeof(SelectionRecallBehavior), new PropertyMetadata(false));
    }
}
