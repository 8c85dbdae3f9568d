/*
 * Exports the book catalogue in App.ds.Books to HTML files in a folder chosen by the user, in one
 * of three layouts: one long list, one page per first letter of the title, or numbered pages with
 * a fixed number of books each. ExportHTMl copies the dialog's choices into fields on the UI
 * thread and then starts bwExport, whose DoWork picks the layout method. Each layout method fills
 * one entry template per book through CreateSingleBody, which can also write a detailed page per
 * book through GPBtoHTML. The worker shares progress with the UI through the count passed to
 * ReportProgress and through the progrssfileHtml field. RunWorkerCompleted closes the modal
 * progress dialog and reports the number of books written.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Data;
using System.Text;
using SoltaRia.GALRILOR;
using System.Threading;
using SoltaRia.GALRILOR.Properties;
namespace SoltaRia.GALRILOR.WPF.Export
{
    /// <summary>
    /// Interaction logic for HTMLExport.xaml
    /// </summary>
    public partial class HTMLExport : Window
    {
        /// <summary>
        /// Modal progress dialog, created again for each export; its bar, label and cancel button
        /// are driven from the worker events.
        /// </summary>
        ExportProgress expProgForm;
        System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        /// <summary>
        /// Runs the export off the UI thread; it is created and wired once in HTMLExport_Load and
        /// reused for every export.
        /// </summary>
        BackgroundWorker bwExport;
        /// <summary>
        /// Name of the index file, taken from txtIndexfile when the export starts; it is written
        /// next to the pages and every navigation bar links to it.
        /// </summary>
        string indexfilename = string.Empty;
        /// <summary>
        /// The three layout flags are copied from the radio buttons before the worker starts, so
        /// that DoWork does not read the controls from its own thread.
        /// </summary>
        bool IsSingleReport;
        bool IsPagedbyTitle;
        bool IsPagedbyPage;
        bool IsAllBooks;
        /// <summary>
        /// Progress text set by CreateSingleBody on the worker thread and shown by
        /// bwExport_ProgressChanged on the UI thread.
        /// </summary>
        string progrssfileHtml;
        bool overwritefiles;
        /// <summary>
        /// Page size for the numbered-page layout; it is only parsed when that layout is chosen.
        /// </summary>
        int booksperpage;
        bool IsCreateDetaliedBookReport;
        /// <summary>
        /// DataTable sort expression, such as "Title DESC", passed to Books.Select by the layouts
        /// that follow the chosen order.
        /// </summary>
        string Sort;
        /// <summary>
        /// Number of books written by the last export, shown in the completion message.
        /// </summary>
        int count;
        public HTMLExport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the worker and subscribes its three events before any export can start, so these
        /// subscriptions happen only once per window.
        /// </summary>
        void HTMLExport_Load(object sender, RoutedEventArgs e)
        {
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            bwExport = new BackgroundWorker();
            bwExport.WorkerSupportsCancellation = true;
            bwExport.WorkerReportsProgress = true;
            bwExport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwExport_RunWorkerCompleted);
            bwExport.DoWork += new DoWorkEventHandler(bwExport_DoWork);
            bwExport.ProgressChanged += new ProgressChangedEventHandler(bwExport_ProgressChanged);
            // Appends the row count to the radio button caption, so 120 books give a caption
            // ending in "(120)"; the count includes every row of the Books table.
            rbAllBooks.Content += string.Format("({0})", App.ds.Books.Rows.Count);
            rbSelectedBooks.Content += string.Format("({0})", App.MarkedBooks.Count);
            MainWindow.FillSortingItems(cmbColumns, cmbOrder);
            // Preselects the Title column so that a custom sort has a value even before the user
            // picks one.
            cmbColumns.SelectedValue = "Title";
        }
        void btnOK_Click(object sender, RoutedEventArgs e)
        {
            ExportHTMl();
        }
        void btnSelectFolder_Click(object sender, RoutedEventArgs e)
        {
            // Only an OK result changes the stored folder; the setting is saved to disk when the
            // window closes.
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Properties.Settings.Default.HTMLExport_txtFolder = folderBrowserDialog.SelectedPath;
            }
        }
        /// <summary>
        /// Validates the input and copies every option into fields, sets up the progress dialog,
        /// then starts the worker and blocks in ShowDialog until RunWorkerCompleted closes the
        /// dialog.
        /// </summary>
        void ExportHTMl()
        {
            // Stops before any work when the saved folder is empty or does not exist, because
            // every output path is built from this folder.
            if (string.IsNullOrEmpty(Properties.Settings.Default.HTMLExport_txtFolder) || !Directory.Exists(Properties.Settings.Default.HTMLExport_txtFolder))
            {
                MessageBox.Show(StringResources.HTMLExport_dirempty, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            IsSingleReport = rbSingleLoongList.IsChecked.Value;
            IsPagedbyTitle = rbPagedbyTitle.IsChecked.Value;
            IsPagedbyPage = rbPagedList.IsChecked.Value;
            if (IsPagedbyPage)
            {
                try
                {
                    // int.Parse throws on text that is not a whole number; the message is shown
                    // and the export is not started.
                    booksperpage = int.Parse(nudBooksperPage.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            indexfilename = txtIndexfile.Text;
            IsAllBooks = rbAllBooks.IsChecked.Value;
            overwritefiles = chbOverwriteFiles.IsChecked.Value;
            IsCreateDetaliedBookReport = chbCreateBooksReport.IsChecked.Value;
            expProgForm = new ExportProgress();
            expProgForm.Owner = this;
            // The bar maximum matches the number of books that will be reported, either every row
            // or only the marked books, since the worker reports a running count of 1, 2, 3 and so
            // on.
            if (IsAllBooks)
            {
                expProgForm.pb.Maximum = App.ds.Books.Rows.Count;
            }
            else
            {
                expProgForm.pb.Maximum = App.MarkedBooks.Count;
            }
            expProgForm.pb.Minimum = 0;
            // The handler is attached to the new dialog's button, so each export's cancel button
            // only stops bwExport.
            expProgForm.btnCancel.Click += new RoutedEventHandler(btnCancel_Click);
            if (rbCustomSort.IsChecked.Value)
            {
                if (cmbColumns.SelectedValue != null && cmbOrder.SelectedItem != null)
                {
                    // The order text is compared with the name of ListSortDirection.Ascending;
                    // with column Title and Descending selected, Sort becomes "Title DESC".
                    string order = cmbOrder.SelectedItem.ToString() == System.ComponentModel.ListSortDirection.Ascending.ToString() ? "ASC" : "DESC";
                    Sort = string.Format("{0} {1}", cmbColumns.SelectedValue.ToString(), order);
                }
            }
            else
            {
                // Without a custom sort, the export follows the sort currently applied to the main
                // window's view; if the owner is not a MainWindow, Sort keeps whatever value it
                // had before.
                MainWindow main = this.Owner as MainWindow;
                if (main != null)
                {
                    Sort = main.mainDataView.Sort;
                }
            }
            // The worker must be started before ShowDialog, because ShowDialog does not return
            // until the completed handler sets DialogResult.
            bwExport.RunWorkerAsync();
            expProgForm.ShowDialog();
        }
        void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // CancelAsync only sets CancellationPending; the layout methods check that flag
            // between books and return early.
            if (bwExport.IsBusy)
            {
                bwExport.CancelAsync();
            }
        }
        /// <summary>
        /// Runs on a worker thread and writes all files for the layout chosen in ExportHTMl; only
        /// the first layout flag that is set is used.
        /// </summary>
        void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            // Gives the worker thread the user's language, so the StringResources texts put into
            // the pages match the application's language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = SoltaRia.GALRILOR.Properties.Settings.Default.language;
            if (IsSingleReport)
            {
                CreateSingleReport();
            }
            else if (IsPagedbyTitle)
            {
                CreatePagedbyTitlereport();
            }
            else if (IsPagedbyPage)
            {
                CreatePagebyPage();
            }
        }
        /// <summary>
        /// Runs on the UI thread; UserState carries the running count of books written so far.
        /// </summary>
        void bwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int count = System.Convert.ToInt32(e.UserState);
            // Values above the bar's maximum are not applied to the bar, but the text is still
            // updated.
            if (count <= expProgForm.pb.Maximum)
            {
                expProgForm.pb.Value = count;
            }
            expProgForm.lblProgress.Text = progrssfileHtml;
        }
        /// <summary>
        /// Setting DialogResult closes the modal progress dialog and lets ExportHTMl return; this
        /// happens on success, on error and after a cancel.
        /// </summary>
        void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            expProgForm.DialogResult = true;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Uses the count field; the page-by-page layout sets it only after all pages are
            // written.
            string mes = string.Format(StringResources.HTMLExport_complete, count);
            MessageBox.Show(mes, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Information);
            if (chbOpenExportingPage.IsChecked.Value)
            {
                try
                {
                    // Opens the index file with the shell's default program for .html files.
                    System.Diagnostics.Process.Start(Path.Combine(Properties.Settings.Default.HTMLExport_txtFolder, indexfilename));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
        /// <summary>
        /// Writes pages named 1.html, 2.html and so on, each holding up to booksperpage books in
        /// Sort order, and then an index file that contains only the page navigation.
        /// </summary>
        void CreatePagebyPage()
        {
            StringBuilder templateIndex = new StringBuilder(Properties.Resources.Single_book_header);
            int countbooks = App.ds.Books.Rows.Count;
            if (IsAllBooks)
            {
                countbooks = App.ds.Books.Rows.Count;
            }
            else
            {
                countbooks = App.MarkedBooks.Count;
            }
            // Rounds the page count up: 25 books with 10 per page give 25/10 = 2 with a remainder
            // of 5, so 3 pages.
            int countpages = countbooks / booksperpage;
            if (countbooks % booksperpage != 0)
            {
                countpages++;
            }
            // i is the position in the sorted row array and carries over from one page to the
            // next; the local count numbers the books across all pages and hides the field until
            // it is copied into it after the loop.
            int i = 0;
            int count = 0;
            for (int onpage = 1; onpage <= countpages; onpage++)
            {
                if (bwExport.CancellationPending)
                {
                    return;
                }
                StringBuilder template = new StringBuilder(SoltaRia.GALRILOR.Properties.Resources.Single_index_header);
                StringBuilder templates = new StringBuilder();
                // k counts the books placed on the current page; only books that are written
                // advance it, so skipped rows do not use up space on the page.
                int k = 1;
                while (k <= booksperpage)
                {
                    // The rows are selected and sorted again for each step, so i always indexes
                    // the same order as long as the table does not change during the export.
                    if (i < App.ds.Books.Select("Book_Id > 0", Sort).Length)
                    {
                        if (bwExport.CancellationPending)
                        {
                            return;
                        }
                        DataSet1.BooksRow bookrow = App.ds.Books.Select("Book_Id > 0", Sort)[i] as DataSet1.BooksRow;
                        if (bookrow != null)
                        {
                            int bookid = bookrow.Book_Id;
                            // When only marked books are exported, unmarked rows just advance i,
                            // so a page keeps filling from later rows.
                            if (IsAllBooks || App.MarkedBooks.Contains(bookid))
                            {
                                StringBuilder templatesingle = new StringBuilder(SoltaRia.GALRILOR.Properties.Resources.Single_index);
                                // count + 1 is the 1-based number printed for this book, before
                                // count is increased.
                                CreateSingleBody(bookrow, templatesingle, count + 1);
                                templates.Append(templatesingle.ToString());
                                k++;
                                i++;
                                count++;
                                bwExport.ReportProgress(0, count);
                            }
                            else
                            {
                                i++;
                            }
                        }
                    }
                    else
                    {
                        // Once the rows run out, k is pushed past the page size so the last page
                        // closes with fewer books.
                        k = booksperpage + 1;
                    }
                }
                // Each page gets the full navigation bar, with the index and every page number, in
                // place of the Navigation placeholder.
                template.Replace("[galrilor:Navigation]", CreateNavigationLinks(countpages).ToString());
                template.Replace("[galrilor:Book]", templates.ToString());
                template.Replace("[galrilor:StyleBook]", string.Empty);
                template.Replace("[galrilor:HtmlTitle]", "Alfa Ebooks Manager HTML Report");
                string filepath = Path.Combine(SoltaRia.GALRILOR.Properties.Settings.Default.HTMLExport_txtFolder, string.Format("{0}.html", onpage));
                // With overwrite off, existing page files are left as they are and the new content
                // is discarded; a failed write shows the error and the loop goes on with the next
                // page.
                if (overwritefiles)
                {
                    try
                    {
                        System.IO.File.WriteAllText(filepath, template.ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    if (!System.IO.File.Exists(filepath))
                    {
                        try
                        {
                            System.IO.File.WriteAllText(filepath, template.ToString());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            }
            // Copies the local total into the field, which is read by the completion message.
            this.count = count;
            // The index page uses the book header template and puts the navigation bar where a
            // book's content would go, so it only lists links to the pages.
            templateIndex.Replace("[galrilor:Book]", CreateNavigationLinks(countpages).ToString());
            templateIndex.Replace("[galrilor:StyleBook]", string.Empty);
            templateIndex.Replace("[galrilor:HtmlTitle]", "Alfa Ebooks Manager HTML Report");
            string filepathindex = Path.Combine(SoltaRia.GALRILOR.Properties.Settings.Default.HTMLExport_txtFolder, indexfilename);
            if (overwritefiles)
            {
                try
                {
                    System.IO.File.WriteAllText(filepathindex, templateIndex.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                if (!System.IO.File.Exists(filepathindex))
                {
                    try
                    {
                        System.IO.File.WriteAllText(filepathindex, templateIndex.ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Builds a centred link bar that starts with the index file followed by one link per page;
        /// with index "index.html" and 2 pages it produces index.html - 1 - 2, linking to 1.html
        /// and 2.html.
        /// </summary>
        StringBuilder CreateNavigationLinks(int countpages)
        {
            StringBuilder template = new StringBuilder();
            template.AppendLine("<div align=\"center\">");
            template.Append(string.Format("<a href=\"{0}\">{0}</a>", indexfilename));
            for (int page = 1; page <= countpages; page++)
            {
                template.Append(" - ");
                template.Append(string.Format("<a href=\"{0}.html\">{0}</a>", page));
            }
            template.AppendLine("</div>");
            return template;
        }
        /// <summary>
        /// Writes one page per first letter of the title, named after that letter, and then an
        /// index file made of the letter links.
        /// </summary>
        void CreatePagedbyTitlereport()
        {
            StringBuilder templateIndex = new StringBuilder(Properties.Resources.Single_book_header);
            count = 0;
            List<string> listalfabet = new List<string>();
            List<DataSet1.BooksRow> listbooks = new List<DataSet1.BooksRow>();
            DataRow[] books;
            // For all books the letters are collected from rows already sorted by Title ascending,
            // so they come out in order; marked books come in the order of App.MarkedBooks and are
            // sorted afterwards.
            if (IsAllBooks)
            {
                books = App.ds.Books.Select("Book_Id > 0", "Title ASC");
                foreach (DataSet1.BooksRow book in books)
                {
                    try
                    {
                        if (bwExport.CancellationPending)
                        {
                            return;
                        }
                        // Takes the first character of the title in upper case, so "apple" and
                        // "Avocado" both fall under "A" and go to A.html.
                        string letter = book.Title.Substring(0, 1).ToUpper();
                        if (!listalfabet.Contains(letter))
                        {
                            listalfabet.Add(letter);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure for one book shows a message and the loop goes on, so a single
                        // bad row does not stop the collection of letters.
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            else
            {
                foreach (var item in App.MarkedBooks)
                {
                    try
                    {
                        if (bwExport.CancellationPending)
                        {
                            return;
                        }
                        // The marked book's row is looked up by its id, and the letter list is
                        // built from the marked books only.
                        DataSet1.BooksRow book = App.ds.Books.FindByBook_Id(item);
                        listbooks.Add(book);
                        string letter = book.Title.Substring(0, 1).ToUpper();
                        if (!listalfabet.Contains(letter))
                        {
                            listalfabet.Add(letter);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                listalfabet.Sort();
            }
            foreach (string alphbet in listalfabet)
            {
                StringBuilder template = new StringBuilder(SoltaRia.GALRILOR.Properties.Resources.Single_index_header);
                StringBuilder templates = new StringBuilder();
                // The letter is passed through App.EscapeLikeValue before it goes into the LIKE
                // pattern, because characters such as '*' or '[' in a title would otherwise change
                // the filter; the trailing * matches titles that start with the letter.
                string where = string.Format("Title LIKE '{0}*'", App.EscapeLikeValue(alphbet));
                books = App.ds.Books.Select(where, Sort);
                foreach (DataSet1.BooksRow bookrow in books)
                {
                    if (bwExport.CancellationPending)
                    {
                        return;
                    }
                    // The letter query returns every matching row, so unmarked books are skipped
                    // here when only marked books are exported.
                    if (!IsAllBooks && !App.MarkedBooks.Contains(bookrow.Book_Id))
                    {
                        continue;
                    }
                    // count runs across all letter pages, so the books are numbered in sequence
                    // from the first page to the last.
                    count++;
                    StringBuilder templatesingle = new StringBuilder(SoltaRia.GALRILOR.Properties.Resources.Single_index);
                    CreateSingleBody(bookrow, templatesingle, count);
                    templates.Append(templatesingle.ToString());
                    bwExport.ReportProgress(0, count);
                }
                template.Replace("[galrilor:Navigation]", CreateNavigationLetterLinks(listalfabet).ToString());
                template.Replace("[galrilor:Book]", templates.ToString());
                template.Replace("[galrilor:StyleBook]", string.Empty);
                template.Replace("[galrilor:HtmlTitle]", "Alfa Ebooks Manager HTML Report");
                // The file name is the letter itself, such as A.html, matching the links built by
                // CreateNavigationLetterLinks.
                string filepath = Path.Combine(SoltaRia.GALRILOR.Properties.Settings.Default.HTMLExport_txtFolder, string.Format("{0}.html", alphbet));
                if (overwritefiles)
                {
                    try
                    {
                        System.IO.File.WriteAllText(filepath, template.ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    if (!System.IO.File.Exists(filepath))
                    {
                        try
                        {
                            System.IO.File.WriteAllText(filepath, template.ToString());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            }
            // After a cancel the index is not written, although letter pages already written stay
            // in the folder.
            if (bwExport.CancellationPending)
            {
                return;
            }
            templateIndex.Replace("[galrilor:Book]", CreateNavigationLetterLinks(listalfabet).ToString());
            templateIndex.Replace("[galrilor:StyleBook]", string.Empty);
            templateIndex.Replace("[galrilor:HtmlTitle]", "Alfa Ebooks Manager HTML Report");
            string filepathindex = Path.Combine(SoltaRia.GALRILOR.Properties.Settings.Default.HTMLExport_txtFolder, indexfilename);
            if (overwritefiles)
            {
                try
                {
                    System.IO.File.WriteAllText(filepathindex, templateIndex.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                if (!System.IO.File.Exists(filepathindex))
                {
                    try
                    {
                        System.IO.File.WriteAllText(filepathindex, templateIndex.ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Builds the same link bar as CreateNavigationLinks, but with one link per letter in the
        /// order of the list, such as index - A - B linking to A.html and B.html.
        /// </summary>
        StringBuilder CreateNavigationLetterLinks(List<string> alphabet)
        {
            StringBuilder template = new StringBuilder();
            template.AppendLine("<div align=\"center\">");
            template.Append(string.Format("<a href=\"{0}\">{0}</a>", indexfilename));
            foreach (string alph in alphabet)
            {
                template.Append(" - ");
                template.Append(string.Format("<a href=\"{0}.html\">{0}</a>", alph));
            }
            template.AppendLine("</div>");
            return template;
        }
        /// <summary>
        /// Writes all selected books in Sort order into the index file alone, with the Navigation
        /// placeholder left empty.
        /// </summary>
        void CreateSingleReport()
        {
            StringBuilder templateIndex = new StringBuilder(Properties.Resources.Single_index_header);
            StringBuilder templates = new StringBuilder();
            count = 0;
            foreach (DataSet1.BooksRow bookrow in App.ds.Books.Select("Book_Id > 0", Sort))
            {
                try
                {
                    if (bwExport.CancellationPending)
                    {
                        return;
                    }
                    // Unmarked rows are skipped before count is increased, so the numbers stay
                    // continuous among the books that are written.
                    if (!IsAllBooks && !App.MarkedBooks.Contains(bookrow.Book_Id))
                    {
                        continue;
                    }
                    count++;
                    StringBuilder template = new StringBuilder(SoltaRia.GALRILOR.Properties.Resources.Single_index);
                    CreateSingleBody(bookrow, template, count);
                    templates.Append(template.ToString());
                    bwExport.ReportProgress(0, count);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            // A cancel during the loop returns before the file is written, so a cancelled run
            // leaves no partial index.
            if (bwExport.CancellationPending)
            {
                return;
            }
            templateIndex.Replace("[galrilor:Navigation]", string.Empty);
            templateIndex.Replace("[galrilor:Book]", templates.ToString());
            templateIndex.Replace("[galrilor:StyleBook]", string.Empty);
            templateIndex.Replace("[galrilor:HtmlTitle]", "Alfa Ebooks Manager HTML Report");
            string filepathindex = Path.Combine(SoltaRia.GALRILOR.Properties.Settings.Default.HTMLExport_txtFolder, indexfilename);
            if (overwritefiles)
            {
                try
                {
                    System.IO.File.WriteAllText(filepathindex, templateIndex.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                if (!System.IO.File.Exists(filepathindex))
                {
                    try
                    {
                        System.IO.File.WriteAllText(filepathindex, templateIndex.ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Fills one book's list entry in the given template and, when detailed reports are on,
        /// writes Books/{Book_Id}.html and links the entry to it; count is the number printed for
        /// the entry.
        /// </summary>
        void CreateSingleBody(DataSet1.BooksRow bookrow, StringBuilder template, int count)
        {
            if (bwExport.CancellationPending)
            {
                return;
            }
            GetParametersBookReport aembook = new GetParametersBookReport(bookrow);
            // Sets the shared progress text before the caller reports progress, so the dialog
            // shows the title of the book being written.
            progrssfileHtml = string.Format(StringResources.TextExport_progress_mes, aembook.Title);
            template.Replace("[galrilor:Title]", HtmlText(aembook.Title));
            //create Thumb dir is not exist
            if (!Directory.Exists(Path.Combine(Properties.Settings.Default.HTMLExport_txtFolder, "Thumbs")))
            {
                try
                {
                    Directory.CreateDirectory(Path.Combine(Properties.Settings.Default.HTMLExport_txtFolder, "Thumbs"));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            // The relative path with forward slashes goes into the HTML; the absolute path with
            // backslashes is used to save the file; both are named by Book_Id, so book 42 gives
            // Thumbs/42.jpg.
            string thumbPathRelative = string.Format("Thumbs/{0}.jpg", aembook.BookRow.Book_Id);
            string thumbPathAbsolute = string.Format("{0}\\Thumbs\\{1}.jpg", Properties.Settings.Default.HTMLExport_txtFolder, aembook.BookRow.Book_Id);
            // The thumbnail is decoded and saved as JPEG on every run whatever the overwrite
            // setting; any decode or save error is ignored so that a bad image does not stop the
            // export, and the entry then points to a missing file.
            try
            {
                byte[] imageB = aembook.Thumb;
                if (imageB != null)
                {
                    using (MemoryStream ms = new MemoryStream(imageB))
                    {
                        System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
                        image.Save(thumbPathAbsolute, System.Drawing.Imaging.ImageFormat.Jpeg);
                        image.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }
            template.Replace("[galrilor:ThumbPath]", thumbPathRelative);
            template.Replace("[galrilor:Authors]", HtmlText(aembook.AuthorsToString()));
            template.Replace("[galrilor:Number]", count.ToString());
            // With detailed reports on, BookLink points to the book's own page; otherwise it gets
            // the book's web links text, HTML-encoded.
            if (IsCreateDetaliedBookReport)
            {
                StringBuilder templateBook = new StringBuilder(Properties.Resources.Single_book_header);
                StringBuilder book = new StringBuilder(Properties.Resources.template);
                GPBtoHTML(book, aembook);
                string HtmlFilename = string.Format("{0}.html", aembook.BookRow.Book_Id);
                templateBook.Replace("[galrilor:Book]", book.ToString());
                templateBook.Replace("[galrilor:StyleBook]", Properties.Resources.styleBook);
                templateBook.Replace("[galrilor:HtmlTitle]", string.Format(StringResources.HTMLExport_header, HtmlText(aembook.Title)));
                if (!Directory.Exists(Path.Combine(Properties.Settings.Default.HTMLExport_txtFolder, "Books")))
                {
                    try
                    {
                        Directory.CreateDirectory(Path.Combine(Properties.Settings.Default.HTMLExport_txtFolder, "Books"));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                // The page goes into the Books subfolder, named by Book_Id.
                string filepath = Path.Combine(string.Format("{0}\\Books\\", Properties.Settings.Default.HTMLExport_txtFolder), HtmlFilename);
                if (overwritefiles)
                {
                    System.IO.File.WriteAllText(filepath, templateBook.ToString());
                }
                else
                {
                    if (!System.IO.File.Exists(filepath))
                    {
                        try
                        {
                            System.IO.File.WriteAllText(filepath, templateBook.ToString());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
                // The relative link is resolved from the list page's folder, which is the export
                // folder, so it matches the file written above.
                string HtmlPath = string.Format("Books/{0}", HtmlFilename);
                template.Replace("[galrilor:BookLink]", HtmlPath);
            }
            else
            {
                string weblinks = aembook.Web_Links;
                template.Replace("[galrilor:BookLink]", HtmlText(weblinks));
            }
        }
        /// <summary>
        /// Encodes text for HTML before it is put into a template, so "Tom &amp; Jerry" becomes
        /// "Tom &amp;amp; Jerry" and characters such as &lt; in book data cannot change the page
        /// markup.
        /// </summary>
        private static string HtmlText(string value)
        {
            return System.Net.WebUtility.HtmlEncode(value);
        }
        /// <summary>
        /// Replaces each label placeholder with a localised caption and each value placeholder with
        /// the book's data, HTML-encoded except for the cover HTML, dates, numbers and the file
        /// size.
        /// </summary>
        void GPBtoHTML(StringBuilder template, GetParametersBookReport aembook)
        {
            if (bwExport.CancellationPending)
            {
                return;
            }
            template.Replace("[galrilor:Title]", HtmlText(aembook.Title));
            // The cover values are put in as they are, since these properties already provide
            // HTML.
            template.Replace("[galrilor:FrontCover]", aembook.FrontCoverHtml);
            template.Replace("[galrilor:BackCover]", aembook.BackCoverHtml);
            template.Replace("[galrilor:strAuthors]", StringResources.GALRILOR_Authors);
            template.Replace("[galrilor:Authors]", HtmlText(aembook.AuthorsToString()));
            template.Replace("[galrilor:strGenre]", StringResources.GALRILOR_Genre);
            template.Replace("[galrilor:Genre]", HtmlText(aembook.Genre));
            template.Replace("[galrilor:strPublisher]", StringResources.GALRILOR_Publisher);
            template.Replace("[galrilor:Publisher]", HtmlText(aembook.Publisher));
            template.Replace("[galrilor:strSeries]", StringResources.GALRILOR_Series);
            template.Replace("[galrilor:Series]", HtmlText(aembook.Series));
            template.Replace("[galrilor:strDate]", StringResources.GALRILOR_Publication_Date);
            template.Replace("[galrilor:Date]", aembook.DateToString());
            template.Replace("[galrilor:strPages]", StringResources.GALRILOR_Pages);
            template.Replace("[galrilor:Pages]", aembook.BookRow.Pages.ToString());
            template.Replace("[galrilor:strISBN-10]", "ISBN-10");
            template.Replace("[galrilor:ISBN-10]", HtmlText(aembook.BookRow.ISBN_10));
            template.Replace("[galrilor:strISBN-13]", "ISBN-13");
            template.Replace("[galrilor:ISBN-13]", HtmlText(aembook.BookRow.ISBN_13));
            template.Replace("[galrilor:strLanguage]", StringResources.GALRILOR_Language);
            template.Replace("[galrilor:Language]", HtmlText(aembook.BookRow.Lang));
            template.Replace("[galrilor:strEdition]", StringResources.GALRILOR_Edition);
            template.Replace("[galrilor:Edition]", aembook.BookRow.Edition.ToString());
            template.Replace("[galrilor:strPaperback]", StringResources.GALRILOR_Paperback);
            template.Replace("[galrilor:Paperback]", HtmlText(aembook.BookRow.Paperback));
            template.Replace("[galrilor:strDimension]", StringResources.GALRILOR_Dimension);
            template.Replace("[galrilor:Dimension]", HtmlText(aembook.BookRow.Dimension));
            template.Replace("[galrilor:strWeight]", StringResources.GALRILOR_Weight);
            template.Replace("[galrilor:Weight]", HtmlText(aembook.BookRow.Weight));
            template.Replace("[galrilor:strPrice]", StringResources.GALRILOR_Price);
            template.Replace("[galrilor:Price]", HtmlText(aembook.BookRow.Price));
            template.Replace("[galrilor:strDateAdd]", StringResources.GALRILOR_Date_Add);
            template.Replace("[galrilor:DateAdd]", aembook.Date_AddToString());
            template.Replace("[galrilor:strFileSize]", StringResources.GALRILOR_FIlesize);
            // FileSizeFormatProvider formats Size_Nature through the "fs" format into a readable
            // size text.
            template.Replace("[galrilor:FileSize]", string.Format(new FileSizeFormatProvider(), "{0:fs}", aembook.BookRow.Size_Nature));
            template.Replace("[galrilor:strRating]", StringResources.GALRILOR_Rating);
            // The rating image is saved once into the Books folder and shared by all detailed
            // pages; the page refers to it as stars{Rating}.png, relative to its own folder.
            string imagePath = Path.Combine(SoltaRia.GALRILOR.Properties.Settings.Default.HTMLExport_txtFolder, string.Format("Books/stars{0}.png", aembook.BookRow.Rating.ToString()));
            if (!File.Exists(imagePath))
            {
                try
                {
                    System.Drawing.Bitmap bmp;
                    switch (aembook.BookRow.Rating)
                    {
                        case 1:
                            bmp = Properties.Resources.stars1;
                            break;
                        case 2:
                            bmp = Properties.Resources.stars2;
                            break;
                        case 3:
                            bmp = Properties.Resources.stars3;
                            break;
                        case 4:
                            bmp = Properties.Resources.stars4;
                            break;
                        case 5:
                            bmp = Properties.Resources.stars5;
                            break;
                        // Ratings other than 1 to 5 use the stars0 picture, but the file is still
                        // named by the rating number, so rating 0 gives stars0.png and rating 7
                        // gives stars7.png with the empty picture.
                        default:
                            bmp = Properties.Resources.stars0;
                            break;
                    }
                    // An error while saving is ignored, so the page may refer to an image that was
                    // not written.
                    bmp.Save(imagePath, System.Drawing.Imaging.ImageFormat.Png);
                }
                catch (Exception)
                {
                }
            }
            template.Replace("[galrilor:Rating]", string.Format("stars{0}.png", aembook.BookRow.Rating));
            template.Replace("[galrilor:strDescription]", StringResources.GALRILOR_description);
            template.Replace("[galrilor:Description]", HtmlText(aembook.DescriptionPlainText));
            template.Replace("[galrilor:strFile]", StringResources.GALRILOR_File);
            template.Replace("[galrilor:File]", HtmlText(aembook.BookFile));
            template.Replace("[galrilor:strWebLinks]", StringResources.GALRILOR_Weblinks);
            template.Replace("[galrilor:WebLinks]", HtmlText(aembook.BookRow.Web_Links));
        }
        void rbPagedList_CheckedChanged(object sender, EventArgs e)
        {
            // The page-size controls are enabled only while the numbered-page layout is selected.
            lblBooksPerPage.IsEnabled = nudBooksperPage.IsEnabled = rbPagedList.IsChecked.Value;
        }
        void rbCustomSort_CheckedChanged(object sender, EventArgs e)
        {
            lblColumn.IsEnabled = cmbColumns.IsEnabled = lblOrder.IsEnabled = cmbOrder.IsEnabled = rbCustomSort.IsChecked.Value;
            // Both selections go back to the first item each time the option changes, so a custom
            // sort always starts from a valid column and order.
            cmbOrder.SelectedIndex = 0;
            cmbColumns.SelectedIndex = 0;
        }
        /// <summary>
        /// Closing asks a running export to stop and saves the settings, which includes the folder
        /// chosen in btnSelectFolder_Click.
        /// </summary>
        void Window_Closing(object sender, CancelEventArgs e)
        {
            if (bwExport.IsBusy)
            {
                bwExport.CancelAsync();
            }
            Properties.Settings.Default.Save();
        }
    }
}
