using System.Windows;
using System.Windows.Input;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /*
     * GrayspaceHelper is tasked with performing two duties:
     * 1. Clears focus from Date/Time-type controls in a "Grayspace" interactable by the user
     * 2. Clears/Returns focus to a control (typically when entering/exiting from Edit mode in a panel editor)
     */
    public sealed class GrayspaceHelper
    {
        /*
         * Private Variables
         */
        private static GrayspaceHelper _instance;
        /// <summary>
        /// Only one focus control is kept; registering another replaces the previous one, and
        /// nothing resets it to null.
        /// </summary>
        private UIElement _focusControl; // Tracks a control that will act as the primary point of focus for a Panel

        public static GrayspaceHelper Instance
        {
            get
            {
                // Lazy creation with no lock, so this assumes access only from the UI thread.
                if (_instance == null)
                    _instance = new GrayspaceHelper();
                return _instance;
            }
        }

        private GrayspaceHelper() { }

        // Allow a control to be notified of clicks in the grayspace
        public event MouseEventHandler GrayspaceClicked;
        public event MouseWheelEventHandler GrayspaceMouseWheel;

        public void RegisterGrayspace(FrameworkElement element)
        {
            // Each call adds another handler, so registering the same element twice raises the
            // events twice per click.
            element.MouseLeftButtonDown += NotifyGrayspaceClick;
            element.MouseWheel += NotifyGrayspaceMouseWheel;
        }

        // A Grayspace element can be arbitrary and transient, so we need to unregister for the event when it is unloaded
        public void UnregisterGrayspace(FrameworkElement element)
        {
            element.MouseLeftButtonDown -= NotifyGrayspaceClick;
            element.MouseWheel -= NotifyGrayspaceMouseWheel;
        }

        // Some controls are not interactive unless they have focus, we need an escape hatch to bring focus back to them
        public void RegisterFocusControl(UIElement control)
        {
            _focusControl = control;
        }

        /// <summary>
        /// With a focus control registered, focus moves to it instead of being cleared, which keeps
        /// focus-dependent controls usable.
        /// </summary>
        public void ClearFocus()
        {
            if (_focusControl != null)
            {
                _ = Keyboard.Focus(_focusControl);
            }
            else
            {
                Keyboard.ClearFocus();
            }
        }

        private void NotifyGrayspaceClick(object sender, MouseEventArgs e)
        {
            var element = (FrameworkElement)sender;
            // Subscribers run before the grayspace takes focus, so during the callback focus is
            // still on the previous control.
            GrayspaceClicked?.Invoke(sender, e);
            // Taking focus on the grayspace element moves focus off the date/time control that
            // held it.
            _ = element.Focus();
        }

        private void NotifyGrayspaceMouseWheel(object sender, MouseWheelEventArgs e)
        {
            GrayspaceMouseWheel?.Invoke(sender, e);
        }
    }
}
