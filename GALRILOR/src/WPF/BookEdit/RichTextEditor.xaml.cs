using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using SoltaRia.GALRILOR.WPFRichTextBox.AttachedProperties;

namespace SoltaRia.GALRILOR.WPF.BookEdit
{
    /// <summary>
    /// Edits a description or a table of contents. The text comes in as RTF, XAML or HTML and is
    /// loaded through RichTextboxAssistant; Text holds the edited document as RTF once OK is pressed.
    /// </summary>
    public partial class RichTextEditor : Window
    {
        public string Text { get; set; }

        public RichTextEditor(string text)
        {
            InitializeComponent();
            Text = text;
            RichTextboxAssistant.SetBoundDocument(rtbText, text);
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            TextRange range = new TextRange(rtbText.Document.ContentStart, rtbText.Document.ContentEnd);
            using (MemoryStream ms = new MemoryStream())
            {
                range.Save(ms, DataFormats.Rtf);
                Text = Encoding.UTF8.GetString(ms.ToArray());
            }
            DialogResult = true;
        }
    }
}
