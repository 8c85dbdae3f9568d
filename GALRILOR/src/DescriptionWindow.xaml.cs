/*
 * Loads a description stored as RTF bytes into the window's flowDocument, replacing its content.
 * Null bytes skip loading, and any exception while reading the RTF is swallowed, so the window
 * still opens.
 */
using System;
using System.Windows;
using SoltaRia.GALRILOR.Properties;
using System.IO;
using System.Windows.Documents;


namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for DescriptionWindow.xaml
    /// </summary>
    public partial class DescriptionWindow : Window
    {
        public DescriptionWindow(byte[] bytes)
        {
            InitializeComponent();

            if (bytes == null)
                return;

            try
            {
                using (MemoryStream ms = new MemoryStream(bytes))
                {
                    TextRange textRange = new TextRange(flowDocument.ContentStart, flowDocument.ContentEnd);
                    textRange.Load(ms, DataFormats.Rtf);
                }
            }
            catch(Exception)
            {
            }
        }
    }
}
