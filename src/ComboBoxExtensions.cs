using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Attached properties that are useful for binding to ComboBoxes
    /// </summary>
    /// <remarks>
    /// This is mostly useful because WPF's default handling for ItemsSource breaks binding
    /// to SelectedValue instead of SelectedItem. These extensions fix that.
    /// </remarks>
    public static class ComboBoxExtensions
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.RegisterAttached("ItemsSource",
            typeof(IEnumerable), typeof(ComboBoxExtensions), new PropertyMetadata(null, ItemsSourcePropertyChanged));

        public static void SetItemsSource(UIElement element, IEnumerable value)
        {
            element.SetValue(ItemsSourceProperty, value);
        }

        public static IEnumerable GetItemsSource(UIElement element)
        {
            return (IEnumerable)element.GetValue(ItemsSourceProperty);
        }

        /// <summary>
        /// Allows for the binding to SelectedValue on a ComboBox with ItemsSource that is not an IEnumerable<string>
        /// </summary>
        /// <remarks>
        /// WPF's default handling for this is broken and was apparently not fixed for backwards compatibility.
        /// </remarks>
        private static void ItemsSourcePropertyChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            // Attaching this property to anything other than a Selector throws
            // InvalidCastException here.
            Selector control = (Selector)element;
            Binding binding = BindingOperations.GetBinding(control, Selector.SelectedValueProperty);

            // The SelectedValue binding is detached before the items change, so swapping
            // ItemsSource cannot write a cleared or unmatched selection back to the bound source.
            BindingOperations.ClearBinding(control, Selector.SelectedValueProperty);

            try
            {
                control.ItemsSource = (IEnumerable)e.NewValue;
            }
            finally
            {
                // The binding is reattached in finally, so it survives even if the assignment
                // throws. When no binding existed, nothing is added.
                if (binding != null)
                {
                    BindingOperations.SetBinding(control, Selector.SelectedValueProperty, binding);
                }
            }
        }
    }
}
