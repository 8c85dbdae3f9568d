/*
 * Builds a PDF of every book in the owning MainWindow's DataView. The save button asks for a path
 * and calls CreateReport, which opens a PdfDocument, starts the first page and writes each book's
 * title, subtitle and non-empty fields. WriteText wraps text into lines and DrawLine draws them;
 * both share the page's XGraphics and the vertical cursor y with NewPage, which must run before
 * anything is drawn.
 */
using System;
using System.Data;
using System.IO;
using System.Windows;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace SoltaRia.GALRILOR.WPF.Reports
{
    /// <summary>
    /// Interaction logic for CreateReportsForm.xaml. The full report: every book of the main
    /// window's current view, in its order, with all its details, saved as a PDF file.
    /// </summary>
    public partial class CreateReportsForm : Window
    {
        /// <summary>
        /// Margin in points on every side: WriteText wraps to the page width minus twice this, and
        /// DrawLine starts a new page before a line would pass the height minus this.
        /// </summary>
        const double PageMargin = 40;
        XFont fontTitle, fontText;
        PdfDocument document;
        XGraphics gfx;
        /// <summary>
        /// Top of the next line on the current page; NewPage resets it to PageMargin and each drawn
        /// line moves it down by one font height.
        /// </summary>
        double y;

        static CreateReportsForm()
        {
            // Runs once before the first form is made, and lets PdfSharp take fonts such as Arial
            // from the installed Windows fonts.
            GlobalFontSettings.UseWindowsFontsUnderWindows = true;
        }

        public CreateReportsForm()
        {
            InitializeComponent();
        }

        DataView View
        {
            // Owner must be the MainWindow; with any other owner the cast throws.
            get { return ((MainWindow)Owner).mainDataView; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            lblBooks.Text = string.Format("Books in the current view: {0}", View.Count);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.FileName = string.Format("{0}.pdf", Path.GetFileNameWithoutExtension(App.DATABASE_PATH));
            saveFileDialog.Filter = "PDF Files (*.pdf)|*.pdf";
            if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            try
            {
                CreateReport(saveFileDialog.FileName);
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        void CreateReport(string path)
        {
            fontTitle = new XFont("Arial", 14, XFontStyleEx.Bold);
            fontText = new XFont("Arial", 10);
            // The document field is set here so NewPage can add pages, and using disposes it even
            // when writing or saving throws.
            using (document = new PdfDocument())
            {
                document.Info.Title = "Full report";
                // Gives gfx its first page before any write, so an empty view still yields a
                // one-page PDF.
                NewPage();
                foreach (DataRowView drv in View)
                {
                    GetParametersBookReport book = new GetParametersBookReport((DataSet1.BooksRow)drv.Row);
                    WriteText(book.Title, fontTitle);
                    WriteText(book.Subtitle, fontText);
                    WriteField(StringResources.GALRILOR_Authors, book.AuthorsToString());
                    WriteField(StringResources.GALRILOR_Genre, book.Genre);
                    WriteField(StringResources.GALRILOR_Publisher, book.Publisher);
                    WriteField(StringResources.GALRILOR_Series, book.Series);
                    WriteField(StringResources.GALRILOR_Publication_Date, book.DateToString());
                    // Nullable columns are tested first, since reading a typed DataSet column that
                    // holds DBNull throws.
                    WriteField(StringResources.GALRILOR_Pages, book.BookRow.IsPagesNull() ? null : book.BookRow.Pages.ToString());
                    WriteField("ISBN-10", book.BookRow.ISBN_10);
                    WriteField("ISBN-13", book.BookRow.ISBN_13);
                    WriteField(StringResources.GALRILOR_Language, book.BookRow.Lang);
                    WriteField(StringResources.GALRILOR_Edition, book.BookRow.IsEditionNull() ? null : book.BookRow.Edition.ToString());
                    WriteField(StringResources.GALRILOR_File, book.BookFile);
                    WriteField(StringResources.GALRILOR_Weblinks, book.BookRow.Web_Links);
                    WriteField(StringResources.GALRILOR_description, book.DescriptionPlainText);
                    y += fontText.Height;
                }
                // The last page's drawing context is released before the document is written.
                gfx.Dispose();
                document.Save(path);
            }
        }

        void NewPage()
        {
            if (gfx != null)
                gfx.Dispose();
            gfx = XGraphics.FromPdfPage(document.AddPage());
            y = PageMargin;
        }

        void WriteField(string name, string value)
        {
            // A null or empty value writes nothing, so a book without an ISBN-10, for example,
            // gets no "ISBN-10:" line.
            if (!string.IsNullOrEmpty(value))
                WriteText(string.Format("{0}: {1}", name, value), fontText);
        }

        /// <summary>
        /// Writes the text from the left margin, wrapping it at spaces and line breaks to the page
        /// width, and starts a new page when the next line would pass the bottom margin.
        /// </summary>
        void WriteText(string text, XFont font)
        {
            if (string.IsNullOrEmpty(text))
                return;
            double width = gfx.PageSize.Width - 2 * PageMargin;
            // CR is dropped so CRLF and LF both split paragraphs; every paragraph, even an empty
            // one, ends with one drawn line.
            foreach (string paragraph in text.Replace("\r", string.Empty).Split('\n'))
            {
                string line = string.Empty;
                foreach (string word in paragraph.Split(' '))
                {
                    string next = line.Length == 0 ? word : line + " " + word;
                    // The length check keeps at least one word per line, so a word wider than the
                    // page is drawn whole on its own line.
                    if (line.Length > 0 && gfx.MeasureString(next, font).Width > width)
                    {
                        DrawLine(line, font);
                        next = word;
                    }
                    line = next;
                }
                DrawLine(line, font);
            }
        }

        void DrawLine(string line, XFont font)
        {
            // Example: on an 842-point-high page the limit is 802, so with y at 795 and a 12-point
            // line height the line goes to a new page.
            if (y + font.Height > gfx.PageSize.Height - PageMargin)
                NewPage();
            gfx.DrawString(line, font, XBrushes.Black, PageMargin, y, XStringFormats.TopLeft);
            y += font.Height;
        }
    }
}
