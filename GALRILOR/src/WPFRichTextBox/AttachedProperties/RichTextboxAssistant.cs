/*
 * Attached property that binds a string to a `RichTextBox` document in both directions. When the
 * value changes, the callback replaces the document by loading RTF, Section XAML, or HTML
 * converted to XAML. It then hooks `LostFocus` or `TextChanged`, according to the binding's
 * `UpdateSourceTrigger`, so edits are written back: as RTF on lost focus, or as XAML on each text
 * change. `writingBackBox` stops a write-back from reloading the same box.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Text;
using System.Windows.Data;
using System.Windows.Media;
using System.Data.OleDb;
using System.Data;

namespace SoltaRia.GALRILOR.WPFRichTextBox.AttachedProperties
{
    public static class RichTextboxAssistant
    {

        #region BoundDocument

        // The box writing its own edit back; its changed callback must not reload it.
        private static RichTextBox writingBackBox;

        public static readonly DependencyProperty BoundDocument = DependencyProperty.RegisterAttached("BoundDocument", typeof(string), typeof(RichTextboxAssistant), new FrameworkPropertyMetadata
        {
            BindsTwoWayByDefault = true,
            PropertyChangedCallback = (dp, e) =>
            {

                RichTextBox box = dp as RichTextBox;

                // Without this check, every keystroke's write-back would clear and rebuild the
                // document being edited.
                if (box == null || box == writingBackBox)
                    return;

                // Unhooks first, so clearing and loading the document do not fire a write-back,
                // and so the reattach below does not subscribe twice.
                RemoveEventHandler(box);

                string content = dp.GetValue(BoundDocument) as string;
                if (!string.IsNullOrEmpty(content))
                {
                    // RTF is recognised only by the presence of the RTF header text anywhere in
                    // the string.
                    if (content.Contains(@"{\rtf1\"))
                    {

                        box.Document.Blocks.Clear();
                        UTF8Encoding utf8Encoding = new UTF8Encoding();
                        byte[] bytes = utf8Encoding.GetBytes(content);
                        using (MemoryStream stream = new MemoryStream(bytes))
                        {
                            TextRange txtRange = new TextRange(box.Document.ContentStart, box.Document.ContentEnd);
                            txtRange.Load(stream, DataFormats.Rtf);
                        }
                    }
                    else
                    {

                        // Markup already rooted in a Section is used as stored. Any other value
                        // reads through GetBoundDocument, so it passes through ConvertHtmlToXaml
                        // first. The RTF branch uses the raw value instead.
                        string xamlText = content.TrimStart().StartsWith("<Section", StringComparison.Ordinal) ? content : GetBoundDocument(dp);
                        if (!string.IsNullOrEmpty(xamlText))
                        {
                            UTF8Encoding utf8Encoding = new UTF8Encoding();
                            byte[] bytes = utf8Encoding.GetBytes(xamlText);
                            using (MemoryStream stream = new MemoryStream(bytes))
                            {

                                box.Document.Blocks.Clear();
                                ParserContext context = new ParserContext();
                                context.XmlnsDictionary.Add("", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
                                context.XmlnsDictionary.Add("x", "http://schemas.microsoft.com/winfx/2006/xaml");
                                FlowDocument doc = new FlowDocument();
                                // Only a `Section` root is added. Markup with any other root
                                // leaves the box empty.
                                Section sec = XamlReader.Load(stream, context) as Section;
                                if (sec != null)
                                    box.Document.Blocks.Add(sec);
                            }
                        }
                    }
                }
                // Handlers are reattached even when the new value is empty, so typing into an
                // empty box still writes back.
                AttachEventHandler(box);
            }
        });

        private static void RemoveEventHandler(RichTextBox box)
        {
            Binding binding = BindingOperations.GetBinding(box, BoundDocument);
            if (binding != null)
            {
                // `Default` and `LostFocus` both mean write on lost focus; any other trigger
                // writes on every text change. Without a binding, no handler is attached and edits
                // are never written back.
                if (binding.UpdateSourceTrigger == UpdateSourceTrigger.Default || binding.UpdateSourceTrigger == UpdateSourceTrigger.LostFocus)
                {
                    box.LostFocus -= HandleLostFocus;
                }
                else
                {
                    box.TextChanged -= HandleTextChanged;
                }
            }
        }

        private static void AttachEventHandler(RichTextBox box)
        {
            Binding binding = BindingOperations.GetBinding(box, BoundDocument);
            if (binding != null)
            {
                if (binding.UpdateSourceTrigger == UpdateSourceTrigger.Default || binding.UpdateSourceTrigger == UpdateSourceTrigger.LostFocus)
                {
                    box.LostFocus += HandleLostFocus;
                }
                else
                {
                    box.TextChanged += HandleTextChanged;
                }
            }
        }

        private static void HandleLostFocus(object sender, RoutedEventArgs e)
        {
            RichTextBox box = sender as RichTextBox;
            if (box != null)
            {
                TextRange textRange = new TextRange(box.Document.ContentStart, box.Document.ContentEnd);
                using (MemoryStream stream = new MemoryStream())
                {
                    // The whole document is recoloured black on white before saving. This also
                    // changes what the box shows and discards any other colours.
                    textRange.ApplyPropertyValue(TextElement.ForegroundProperty, Brushes.Black);
                    textRange.ApplyPropertyValue(TextElement.BackgroundProperty, Brushes.White);
                    // Saving as RTF means the next load of this value takes the RTF branch.
                    textRange.Save(stream, DataFormats.Rtf);
                    var rtfString = System.Text.Encoding.UTF8.GetString(stream.ToArray());
                    SetBoundDocument(box, rtfString);
                }
            }
        }

        private static void HandleTextChanged(object sender, RoutedEventArgs e)
        {
            RichTextBox box = sender as RichTextBox;

            TextRange textRange = new TextRange(box.Document.ContentStart, box.Document.ContentEnd);
            using (MemoryStream stream = new MemoryStream())
            {
                // `TextRange` saves XAML rooted in a `Section`, which the callback would use as
                // stored, but `writingBackBox` skips that reload.
                textRange.Save(stream, DataFormats.Xaml);
                var xamlString = System.Text.Encoding.UTF8.GetString(stream.ToArray());
                // Set before the write and cleared in `finally`, so the guard cannot stay stuck if
                // the binding update throws.
                writingBackBox = box;
                try
                {
                    SetBoundDocument(box, xamlString);
                }
                finally
                {
                    writingBackBox = null;
                }
            }
        }

        [AttachedPropertyBrowsableForType(typeof(RichTextBox))]
        public static string GetBoundDocument(DependencyObject dp)
        {
            // The getter returns the stored value converted from HTML to XAML, not the raw string
            // that `SetBoundDocument` stored. An empty value returns an empty string.
            string val = dp.GetValue(BoundDocument) as string;

            string xamlText = string.Empty;
            if (!string.IsNullOrEmpty(val))
            {
                xamlText = XamlToHtmlParser.HtmlToXamlConverter.ConvertHtmlToXaml(val, false);
            }

            return xamlText;
        }

        [AttachedPropertyBrowsableForType(typeof(RichTextBox))]
        public static void SetBoundDocument(DependencyObject dp, string value)
        {
            dp.SetValue(BoundDocument, value);
        }

        #endregion
    }
}
