/*
 * Exports either every book or only the marked books to an XML file, running the work on a
 * BackgroundWorker while a modal ExportProgress dialog shows progress. The OK handler picks the
 * file, stores the file name and scope in fields, sizes the progress bar and then starts the
 * worker, so those fields must be set before RunWorkerAsync. The worker turns each book row into a
 * GALRILORBookXML, collects them in a ListGPBXML and serializes the list with XmlSerializer. It
 * shares the current title with the progress handler through progrssfileHtml. Cancel on the
 * progress dialog asks the worker to stop, and completion closes the dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using SoltaRia.GALRILOR.Properties;

namespace SoltaRia.GALRILOR.WPF.Export
{
    /// <summary>
    /// Interaction logic for XMLExport.xaml
    /// </summary>
    public partial class XMLExport : Window
    {
        /// <summary>
        /// Created anew for each export in btnOK_Click. The progress and completion handlers update
        /// it and close it.
        /// </summary>
        private ExportProgress expProgForm;
        /// <summary>
        /// Progress message written by the worker before each ReportProgress and read by
        /// bwExport_ProgressChanged.
        /// </summary>
        private string progrssfileHtml;
        private string savefilename;
        /// <summary>
        /// Copied from the All books radio button when OK is pressed. The worker reads this copy
        /// because the worker thread cannot read WPF controls.
        /// </summary>
        private bool? IsAllBooks;
        private BackgroundWorker bwExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;

        public XMLExport()
        {
            InitializeComponent();

            bwExport = new BackgroundWorker();
            bwExport.WorkerSupportsCancellation = true;
            bwExport.WorkerReportsProgress = true;
            bwExport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwExport_RunWorkerCompleted);
            bwExport.DoWork += new DoWorkEventHandler(bwExport_DoWork);
            bwExport.ProgressChanged += new ProgressChangedEventHandler(bwExport_ProgressChanged);

            saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            // The default file name is the database file's name with an .xml extension, e.g.
            // books.xml for a database file named books.db.
            saveFileDialog.FileName = string.Format("{0}.xml", Path.GetFileNameWithoutExtension(App.DATABASE_PATH));
            saveFileDialog.Filter = "XML Files (*.xml)|*.xml";
            saveFileDialog.RestoreDirectory = true;
        }

        private void XMLExport_Load(object sender, RoutedEventArgs e)
        {
            // Appends the number of books in scope to each choice's label, e.g. (42). The
            // all-books count covers every row of the table.
            rbAllBooks.Content += string.Format("({0})", App.ds.Books.Rows.Count);
            rbSelectedBooks.Content += string.Format("({0})", App.MarkedBooks.Count);
        }

        private void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            // The file is opened outside the try, so a failure to create it escapes DoWork and
            // reaches bwExport_RunWorkerCompleted as e.Error. Because the file is created before
            // any book is processed, a cancelled run still leaves it created, with nothing
            // serialized into it.
            using (TextWriter tw = new StreamWriter(savefilename))
            {
                try
                {
                    ListGPBXML gpbxml = new ListGPBXML();

                    int i = 0;
                    
                    //All books in base
                    if ((bool)IsAllBooks)
                    {
                        // Only rows with Book_Id above zero are exported, in title order.
                        // pb.Maximum counts all rows, so the bar need not reach its end.
                        foreach (DataSet1.BooksRow row in App.ds.Books.Select("Book_Id > 0", "Title ASC"))
                        {
                            try
                            {
                                // Cancellation is checked before each book, and returning skips
                                // serialization entirely.
                                if (bwExport.CancellationPending)
                                    return;

                                gpbxml.Add(CovertGPBtoGPBXML(row));
                                
                                progrssfileHtml = string.Format(StringResources.TextExport_progress_mes, row.Title);
                                // The count goes in UserState and is reported before it is
                                // incremented, so three books report 0, 1 and 2.
                                bwExport.ReportProgress(0, i);
                                i++;
                            }
                            catch (Exception ex)
                            {
                                // A failing book is reported and skipped without being counted,
                                // and the loop moves on to the next one.
                                string message = string.Format("Title: '{0}' {1}{2}", row.Title, Environment.NewLine, ex.Message);
                                System.Windows.MessageBox.Show(message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                    }
                    //Only book in FavoritesList
                    else
                    {
                        // Marked ids with no matching row are skipped without a message and are
                        // not counted.
                        foreach (int Book_Id in App.MarkedBooks)
                        {
                            DataSet1.BooksRow row = App.ds.Books.FindByBook_Id(Book_Id);
                            try
                            {
                                if (row != null)
                                {
                                    if (bwExport.CancellationPending)
                                        return;

                                    gpbxml.Add(CovertGPBtoGPBXML(row));
                                    
                                    progrssfileHtml = string.Format(StringResources.TextExport_progress_mes, row.Title);
                                    bwExport.ReportProgress(0, i);
                                    i++;
                                }
                            }
                            catch (Exception ex)
                            {
                                string message = string.Format("Title: '{0}' {1}{2}", row.Title, Environment.NewLine, ex.Message);
                                System.Windows.MessageBox.Show(message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                    }

                    // A cancel that arrives after the last book still stops the worker before
                    // serialization.
                    if (bwExport.CancellationPending)
                        return;

                    // The serializer is built from the list's runtime type. It writes the whole
                    // list in one pass once every book is converted.
                    XmlSerializer xmlser = new XmlSerializer(gpbxml.GetType());
                    xmlser.Serialize(tw, gpbxml);
                }
                catch (Exception ex)
                {
                    // Errors caught here are shown, and the worker still finishes without an
                    // Error, so completion closes both windows.
                    System.Windows.MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                finally
                {
                    tw.Close();
                }
            }
        }

        private void bwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The count arrives in UserState. ProgressPercentage is always 0 here and is not used.
            int exportedCount = Convert.ToInt32(e.UserState);
            // Only counts within the bar's range are applied to it. The label still shows the raw
            // count against the maximum.
            if (exportedCount <= expProgForm.pb.Maximum)
                expProgForm.pb.Value = exportedCount;
            expProgForm.lblTitle.Text = string.Format(StringResources.ExporttoXMl, exportedCount, expProgForm.pb.Maximum);
            expProgForm.lblProgress.Text = progrssfileHtml;
        }

        private void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This closes the progress dialog in every case. This window is closed when the run
            // finished or was cancelled, and stays open when the worker failed.
            if (e.Error != null)
            {
                // Setting the modal dialog's DialogResult ends its ShowDialog call in btnOK_Click.
                expProgForm.DialogResult = false;
                System.Windows.MessageBox.Show(e.Error.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            expProgForm.DialogResult = true;
            this.DialogResult = true;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // The save dialog starts in the folder stored in the HTMLExport_txtFolder setting.
            saveFileDialog.InitialDirectory = Settings.Default.HTMLExport_txtFolder;
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                savefilename = saveFileDialog.FileName;
                IsAllBooks = rbAllBooks.IsChecked;
                expProgForm = new ExportProgress();
                expProgForm.Owner = this;

                // The bar's maximum matches the chosen scope and is counted before the worker
                // starts.
                if ((bool)IsAllBooks)
                    expProgForm.pb.Maximum = App.ds.Books.Rows.Count;
                else
                    expProgForm.pb.Maximum = App.MarkedBooks.Count;

                expProgForm.pb.Minimum = 0;
                expProgForm.lblTitle.Text = string.Format(StringResources.ExporttoXMl, 0, expProgForm.pb.Maximum);
                // Each new progress dialog gets its own Cancel hookup to btnCancel_Click.
                expProgForm.btnCancel.Click += new RoutedEventHandler(btnCancel_Click);
                // The worker starts before the modal ShowDialog, which blocks here until
                // bwExport_RunWorkerCompleted sets the dialog's result.
                bwExport.RunWorkerAsync();
                expProgForm.ShowDialog();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // CancelAsync only sets CancellationPending. The worker stops at its next check,
            // either before a book or before serialization.
            if (bwExport.IsBusy)
            {
                bwExport.CancelAsync();
            }
        }

        /// <summary>
        /// Copies one book row into its XML form. Genre, publisher, series, description, contents,
        /// covers, location and thumbs come from GetParametersBookReport, and the rest comes from
        /// the row.
        /// </summary>
        private GALRILORBookXML CovertGPBtoGPBXML(DataSet1.BooksRow bookrow)
        {
            GetParametersBookReport gpbr = new GetParametersBookReport(bookrow);

            GALRILORBookXML gpbxml = new GALRILORBookXML();
            gpbxml.Book_Id = gpbr.BookRow.Book_Id;
            gpbxml.Title = gpbr.Title;
            gpbxml.Subtitle = gpbr.Subtitle;
            gpbxml.Genre = gpbr.Genre;
            gpbxml.Publisher = gpbr.Publisher;
            gpbxml.Series = gpbr.Series;
            // Pages, Edition, Size_Nature, Date and Date_Add are tested for DBNull first because a
            // typed row's getter throws on a null column. Null columns are left unassigned.
            if (!gpbr.BookRow.IsPagesNull())
                gpbxml.Pages = gpbr.BookRow.Pages.ToString();

            gpbxml.Language = gpbr.BookRow.Lang;
            gpbxml.Isbn_10 = gpbr.BookRow.ISBN_10;
            gpbxml.Isbn_13 = gpbr.BookRow.ISBN_13;
            gpbxml.Paperback = gpbr.BookRow.Paperback;

            if (!gpbr.BookRow.IsEditionNull())
                gpbxml.Edition = gpbr.BookRow.Edition.ToString();

            gpbxml.Dimension = gpbr.BookRow.Dimension;
            gpbxml.Weight = gpbr.BookRow.Weight;
            gpbxml.Price = gpbr.BookRow.Price;
            gpbxml.Description = gpbr.DescriptionPlainText;
            gpbxml.Toc = gpbr.TOCPlainText;
            gpbxml.Front_cover = gpbr.FrontCover;
            gpbxml.Back_cover = gpbr.BackCover;
            gpbxml.Location = gpbr.BookFile;
            if (!gpbr.BookRow.IsSize_NatureNull())
                gpbxml.Size_nature = gpbr.BookRow.Size_Nature.ToString();

            gpbxml.Rating = gpbr.BookRow.Rating;
            gpbxml.Web_links = gpbr.BookRow.Web_Links;
            gpbxml.Thumbs = gpbr.Thumb;

            // Dates are written as the long date, a space, then the long time, both in the current
            // culture.
            if (!gpbr.BookRow.IsDateNull())
                gpbxml.Date = gpbr.BookRow.Date.ToLongDateString() + " " + gpbr.BookRow.Date.ToLongTimeString();

            if (!gpbr.BookRow.IsDate_AddNull())
                gpbxml.Date_Add = gpbr.BookRow.Date_Add.ToLongDateString() + " " + gpbr.BookRow.Date_Add.ToLongTimeString();

            XMLAuthors authors = new XMLAuthors();
            // Null entries in the author list are skipped, and the rest add their names in list
            // order.
            foreach (DataSet1.AuthorsRow auth in gpbr.ListAuthors)
                if (auth != null)
                    authors.Add(auth.Name);

            gpbxml.Authors = authors;

            return gpbxml;
        }
    }
}
