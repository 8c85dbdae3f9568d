namespace SoltaRia.GALRILOR
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// A text box that accepts digits only, whether typed or pasted.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public NumericTextBox()
            : base()
        {
            DataObject.AddPastingHandler(this, OnPaste);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (!IsDigits(e.Text))
                e.Handled = true;
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// A space does not come through text input, so it is stopped here.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Space)
                e.Handled = true;
            base.OnPreviewKeyDown(e);
        }

        private static void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            string text = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;
            if (!IsDigits(text))
                e.CancelCommand();
        }

        private static bool IsDigits(string text)
        {
            return !string.IsNullOrEmpty(text) && text.All(char.IsDigit);
        }
    }
}
