namespace SoltaRia.GALRILOR
{
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Converters;
    using System.Windows.Interop;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Resources;
    using System.Windows.Threading;

    /// <summary>
    /// A text box that selects all of its text when it gets the keyboard focus or is double-clicked.
    /// The first mouse click on an unfocused text box only gives it the focus.
    /// </summary>
    public class ATextBox : TextBox
    {
        /// <summary>
        /// The handlers are added with handledEventsToo set to true, so they still run when the
        /// base TextBox has already marked the event handled.
        /// </summary>
        public ATextBox()
            : base()
        {
            this.AddHandler(PreviewMouseLeftButtonDownEvent,
                new MouseButtonEventHandler(SelectivelyIgnoreMouseButton), true);
            this.AddHandler(GotKeyboardFocusEvent,
                new RoutedEventHandler(SelectAllText), true);
            this.AddHandler(MouseDoubleClickEvent,
                new RoutedEventHandler(SelectAllText), true);
        }

        /// <summary>
        /// Walks up from the clicked element to the enclosing TextBox, because OriginalSource is
        /// usually an inner part of its template.
        /// </summary>
        private static void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            // Find the TextBox
            DependencyObject parent = e.OriginalSource as UIElement;
            while (parent != null && !(parent is TextBox))
                parent = VisualTreeHelper.GetParent(parent);

            if (parent != null)
            {
                TextBox textBox = (TextBox)parent;
                if (!textBox.IsKeyboardFocusWithin)
                {
                    // If the text box is not yet focused, give it the focus and
                    // stop further processing of this click event.
                    textBox.Focus();
                    // Marking the click handled keeps the base class from placing the caret, which
                    // would clear the selection made on focus.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Only acts when the event comes from the TextBox itself, so routed events from inner
        /// elements are ignored.
        /// </summary>
        private static void SelectAllText(object sender, RoutedEventArgs e)
        {
            TextBox textBox = e.OriginalSource as TextBox;
            if (textBox != null)
                textBox.SelectAll();
        }
    }
}
