/*
 * Lists the document information of the book's PDF file as name and value rows: title, author,
 * subject, keywords, creator, producer, created and modified dates, page count and PDF version. If
 * opening or reading fails, the error message is shown and the window still opens with the rows
 * read so far.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace SoltaRia.GALRILOR.WPF.BookEdit
{
    /// <summary>
    /// Shows the document information of the book's PDF file (title, author, producer, dates,
    /// pages), read with PDFsharp.
    /// </summary>
    public partial class PDFProperties : Window
    {
        public PDFProperties(GALRILORBook book)
        {
            InitializeComponent();
            lblFile.Text = book.BookFile;
            List<KeyValuePair<string, string>> props = new List<KeyValuePair<string, string>>();
            try
            {
                // The using block closes the file once the values have been copied into strings.
                using (PdfDocument document = PdfReader.Open(book.BookFile, PdfDocumentOpenMode.Import))
                {
                    PdfDocumentInformation info = document.Info;
                    props.Add(new KeyValuePair<string, string>("Title", info.Title));
                    props.Add(new KeyValuePair<string, string>("Author", info.Author));
                    props.Add(new KeyValuePair<string, string>("Subject", info.Subject));
                    props.Add(new KeyValuePair<string, string>("Keywords", info.Keywords));
                    props.Add(new KeyValuePair<string, string>("Creator", info.Creator));
                    props.Add(new KeyValuePair<string, string>("Producer", info.Producer));
                    props.Add(new KeyValuePair<string, string>("Created", info.CreationDate.ToString()));
                    props.Add(new KeyValuePair<string, string>("Modified", info.ModificationDate.ToString()));
                    props.Add(new KeyValuePair<string, string>("Pages", document.PageCount.ToString()));
                    // Version is held as a whole number such as 14, and 14 / 10.0 formatted as
                    // "0.0" shows "1.4".
                    props.Add(new KeyValuePair<string, string>("Version", string.Format("{0:0.0}", document.Version / 10.0)));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            // This is set after the try, so the list appears even when reading failed, empty if
            // the file couldn't be opened.
            lvProperties.ItemsSource = props;
        }
    }
}
