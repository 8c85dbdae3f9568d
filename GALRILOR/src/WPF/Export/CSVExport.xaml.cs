/*
 * Exports books to a delimited text file. The Save click takes the separator from the text box,
 * sizes the progress bar and asks for a file name. It then starts a BackgroundWorker and opens the
 * progress dialog modally. The worker builds a header line plus one line per book and writes them
 * all at once. Before each book it stores a status text in a field that the UI-thread progress
 * handler shows. When the worker finishes, both dialogs close. Cancel only requests a stop, which
 * is checked before each book.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using SoltaRia.GALRILOR.Properties;
using System.IO;

namespace SoltaRia.GALRILOR.WPF.Export
{
    /// <summary>
    /// Interaction logic for CSVExport.xaml
    /// </summary>
    public partial class CSVExport : Window
    {
        private int pos;
        private ExportProgress expProgForm;
        /// <summary>
        /// Written by the worker thread just before each ReportProgress and read by
        /// bwExport_ProgressChanged to fill the progress label.
        /// </summary>
        private string progrssfileHtml;
        private BackgroundWorker bwExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private string savefilename;
        /// <summary>
        /// Set from txtSeparate on each Save click before the worker starts. It is placed between
        /// every cell of the header and of each row.
        /// </summary>
        private string separateChar;

        public CSVExport()
        {
            InitializeComponent();
            
            bwExport=new BackgroundWorker();
            bwExport.WorkerSupportsCancellation=true;
            bwExport.WorkerReportsProgress=true;
            bwExport.RunWorkerCompleted+=bwExport_RunWorkerCompleted;
            bwExport.DoWork+=bwExport_DoWork;
            bwExport.ProgressChanged += bwExport_ProgressChanged;
            saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            // The default file name comes from the database file, so "C:\data\Library.mdb"
            // suggests "Library.csv".
            String defFileName = Path.GetFileNameWithoutExtension(App.DATABASE_PATH);
            saveFileDialog.FileName = String.Format("{0}.csv", defFileName);
            saveFileDialog.Filter = "CSV Files (*.csv)|*.csv";
        }
        private void ExporttoText_Load(object sender, RoutedEventArgs e)
        {
            // Appends the counts to the option labels, for example "(120)" after the all-books
            // option.
            rbAllBooks.Content += String.Format("({0})", App.ds.Books.Rows.Count);
            rbSelectedBooks.Content += String.Format("({0})", App.MarkedBooks.Count);
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Settings.Default.Save();
        }
        /// <summary>
        /// Chooses all books or marked books from the saved setting, not from the radio button. Row
        /// numbers start at 1 and advance only after a line is added. A book whose line throws
        /// shows an error and leaves its number to the next book. Marked ids with no matching row
        /// are skipped. When cancellation is requested, the loop stops and the lines built so far
        /// are still returned and written.
        /// </summary>
        private string[] CreateAlistString()
        {
            int count = 1;
            var lst = new System.Collections.Generic.List<string>();
            lst.Add(CreateColumnsHeader());
            if (Settings.Default.TextExport_rbAllBooks_IsChecked)
            {

                // Every book with a positive id, ordered by title.
                var drs = App.ds.Books.Select("Book_Id > 0", "Title ASC");
                foreach (var row in drs)
                {
                    DataSet1.BooksRow br = (DataSet1.BooksRow)row;
                    try
                    {
                        if (bwExport.CancellationPending)
                            break;
                        progrssfileHtml = String.Format(StringResources.TextExport_progress_mes, br.Title);
                        bwExport.ReportProgress(0, count);
                        lst.Add(CreateLinefromGPB(br.Book_Id, count));
                        count++;
                    }
                    catch (Exception xe)
                    {
                        MessageBox.Show(xe.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            else
            {
                foreach (var book_id in App.MarkedBooks)
                {
                    try
                    {
                        var br = App.ds.Books.FindByBook_Id(book_id);
                        if (br != null)
                        {
                            if (bwExport.CancellationPending)
                                break;
                            progrssfileHtml = String.Format(StringResources.TextExport_progress_mes, br.Title);
                            bwExport.ReportProgress(0, count);
                            lst.Add(CreateLinefromGPB(br.Book_Id, count));
                            count++;
                        }
                    }
                    catch (Exception xe)
                    {
                        MessageBox.Show(xe.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            string[] fileText=new string[lst.Count];
            lst.CopyTo(fileText, 0);
            return fileText;
        }
        private string CreateColumnsHeader()
        {
            // Format index 0 is the separator and indexes 1 to 21 are the column names. Their
            // order must match the cells produced by CreateLinefromGPB.
            return String.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}{0}{11}{0}{12}{0}{13}{0}{14}{0}{15}{0}{16}{0}{17}{0}{18}{0}{19}{0}{20}{0}{21}",
                                        separateChar, "Number", "Title", "Subtitle", "Authors", "Publish Date", "ISBN-10", "ISBN-13", "Genre", "Publisher", "Series", "Pages", "Language",
                                        "Rating", "Edition", "Book File", "Web Links", "Add Date", "Price", "Dimension", "Binding", "Weight");
        }
        private string CreateLinefromGPB(int book_id,int i)
        {
            GetParametersBookReport GPB = new GetParametersBookReport(book_id);
            // Free text goes through CsvText. Dates, rating and edition become empty when the
            // typed row reports them null, because reading a null typed column throws. Other
            // values are written as they are. With ";" as separator, book 3 titled A;B starts as
            // 3;"A;B";.
            return String.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}{0}{11}{0}{12}{0}{13}{0}{14}{0}{15}{0}{16}{0}{17}{0}{18}{0}{19}{0}{20}{0}{21}",
                                        separateChar, i.ToString(), CsvText(GPB.Title), CsvText(GPB.Subtitle),
                                       CsvText(RenameBook.GetAllAuthors(GPB.ListAuthors)), GPB.BookRow.IsDateNull() ? String.Empty : GPB.BookRow.Date.ToString(), GPB.BookRow.ISBN_10, GPB.BookRow.ISBN_13, CsvText(GPB.Genre),
                                       CsvText(GPB.Publisher), CsvText(GPB.Series), GPB.BookRow.Pages, GPB.BookRow.Lang, GPB.BookRow.IsRatingNull() ? String.Empty : GPB.BookRow.Rating.ToString(),
                                        GPB.BookRow.IsEditionNull() ? String.Empty : GPB.BookRow.Edition.ToString(), CsvText(GPB.BookFile), CsvText(GPB.BookRow.Web_Links),
                                        GPB.BookRow.IsDate_AddNull() ? String.Empty : GPB.BookRow.Date_Add.ToString(), CsvText(GPB.BookRow.Price), GPB.BookRow.Dimension, GPB.BookRow.Paperback,
                                        GPB.BookRow.Weight);
        }
        /// <summary>
        /// A free-text cell: the text in double quotes, each quote inside it doubled, so a separator
        /// or a quote in the text stays inside the cell. Null gives "".
        /// </summary>
        private static string CsvText(object value)
        {
            return String.Format("\"{0}\"", Convert.ToString(value).Replace("\"", "\"\""));
        }
        private void bntSave_Click(object sender, RoutedEventArgs e)
        {
            expProgForm = new ExportProgress();
            expProgForm.Owner = this;
            // For all books the maximum is the full row count, which can exceed the number of rows
            // the worker exports, so the bar may not reach the end.
            if (rbAllBooks.IsChecked.Value)
                expProgForm.pb.Maximum = App.ds.Books.Rows.Count;
            else
                expProgForm.pb.Maximum = App.MarkedBooks.Count;
            separateChar = txtSeparate.Text;
            expProgForm.pb.Minimum = 0;
            expProgForm.btnCancel.Click += btnCancel_Click;
            saveFileDialog.InitialDirectory=Settings.Default.HTMLExport_txtFolder;
            // If the user cancels the file dialog, no work starts and the window stays open.
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                savefilename = saveFileDialog.FileName;
                // The worker is started before ShowDialog, because ShowDialog blocks until the
                // completion handler closes the progress dialog.
                bwExport.RunWorkerAsync();
                expProgForm.ShowDialog();
            }
        }
        void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string[] csvLines = CreateAlistString();
                // Writes the whole file in one call, creating it or replacing an existing file,
                // after every line has been built.
                File.WriteAllLines(savefilename, csvLines);
            }
            catch (Exception xe)
            {
                MessageBox.Show(xe.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        void bwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The row number arrives as UserState. Values above the bar's maximum are not applied,
            // so the bar cannot be set out of range.
            int pos = Convert.ToInt32(e.UserState);
            if (pos <= expProgForm.pb.Maximum)
            {
                expProgForm.pb.Value = pos;
            }
            expProgForm.lblProgress.Text = progrssfileHtml;
        }
        void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after success, cancellation or a caught error alike. Setting DialogResult
            // closes the modal progress dialog and then this export window.
            expProgForm.DialogResult = true;
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancellation is only requested here; the export loop sees it before the next book.
            if (bwExport.IsBusy)
                bwExport.CancelAsync();
        }
    }
}
