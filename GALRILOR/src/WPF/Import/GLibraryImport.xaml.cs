/*
 * Loads a Google Library XML export into a checkable list of ImportBook entries, then turns the
 * checked ones into new books in App.ds. A fill worker parses library/books and adds an entry for
 * each node that has an id; entries whose IsISBNExists is true start unchecked and red. Every
 * IsChecked change updates the selection label and IsCheckedAll. A save worker loads a search
 * plug-in by reflection, queries it by Google id for each checked entry, saves the first result
 * and removes processed entries from the list. Buttons are disabled while a worker runs and
 * re-enabled by its completion handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Windows.Controls;
using System.Windows.Threading;
using System.Xml;
using SoltaRia.GALRILOR.WebSearch;
using DialogResult = System.Windows.Forms.DialogResult;
using Forms = System.Windows.Forms;

namespace SoltaRia.GALRILOR.WPF.Import {
    /// <summary>
    /// Логика взаимодействия для GLibraryImport.xaml
    /// </summary>
    public partial class GLibraryImport : Window {
        private readonly ObservableCollection<ImportBook> importBooks = new ObservableCollection<ImportBook>();
        readonly ExtendedBackgroundWorker bwSave;
        readonly ExtendedBackgroundWorker bwFill;
        private readonly Forms.FolderBrowserDialog FolderBrowser;
        private readonly Forms.OpenFileDialog openFileDialog;
        private int count;

        /// <summary>
        /// Formatted with an entry's Google id in bwFill_DoWork to give that entry its cover image
        /// address.
        /// </summary>
        const string G_IMAGEURL = @"http://bks5.books.google.com/books?id={0}&printsec=frontcover&img=1&zoom=5";

        /// <summary>
        /// Backed by a dependency property so the check-all box can bind to it; SetChecked keeps it
        /// true exactly when no entry is unchecked.
        /// </summary>
        public bool IsCheckedAll {
            get {
                return (bool)this.GetValue(IsCheckedAllProperty);
            }
            set {
                this.SetValue(IsCheckedAllProperty, value);
            }
        }

        // Using a DependencyProperty as the backing store for IsCheckedAll.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsCheckedAllProperty =
            DependencyProperty.Register("IsCheckedAll", typeof(bool), typeof(GLibraryImport), new UIPropertyMetadata(false));

        public GLibraryImport() {
            InitializeComponent();
            bwSave = new ExtendedBackgroundWorker();
            bwSave.WorkerSupportsCancellation = true;
            bwSave.WorkerReportsProgress = true;
            bwSave.RunWorkerCompleted += bwSave_RunWorkerCompleted;
            bwSave.DoWork += bwSave_DoWork;
            bwSave.ProgressChanged += bwSave_ProgressChanged;

            bwFill = new ExtendedBackgroundWorker();
            bwFill.WorkerSupportsCancellation = true;
            bwFill.WorkerReportsProgress = true;
            bwFill.RunWorkerCompleted += bwFill_RunWorkerCompleted;
            bwFill.DoWork += bwFill_DoWork;
            bwFill.ProgressChanged += bwFill_ProgressChanged;

            openFileDialog = new Forms.OpenFileDialog();
            openFileDialog.Filter = "XML Files|*.xml";

            FolderBrowser = new Forms.FolderBrowserDialog();
            FolderBrowser.Description = "Please select the folder for book covers";

            lvGoogleLibrary.ItemsSource = this.importBooks;

            CommandBinding binding_isbn = new CommandBinding(WebSearchCommands.ISBNExistsCommand);
            binding_isbn.Executed += binding_isbn_Executed;
            CommandBindings.Add(binding_isbn);
        }

        /// <summary>
        /// Opens ISBNExistsWindow as a modal child of this window for the ISBN passed as the
        /// command parameter; an empty parameter does nothing.
        /// </summary>
        void binding_isbn_Executed(object sender, ExecutedRoutedEventArgs e) {
            string isbn = e.Parameter.ToString();
            if (!string.IsNullOrEmpty(isbn)) {
                var win = new ISBNExistsWindow(isbn);
                win.Owner = this;
                win.ShowDialog();
            }
        }

        /// <summary>
        /// Settings are saved on every close attempt. While a worker is busy it is asked to stop
        /// and the close is cancelled, so the user has to close again once it has finished.
        /// </summary>
        private void ImportfromGoogleLibrary_FormClosing(object sender, CancelEventArgs e) {
            Properties.Settings.Default.Save();
            if (bwFill.IsBusy) {
                bwFill.CancelAsync();
                e.Cancel = true;
            }
            if (bwSave.IsBusy) {
                bwSave.CancelAsync();
                e.Cancel = true;
            }
        }

        private void btnOpen_Click(object sender, RoutedEventArgs e) {
            if (openFileDialog.ShowDialog() == Forms.DialogResult.OK) {
                // bwFill_DoWork reads the path from this setting, not from the text box, so it
                // must be written here; the old list is cleared because it came from another file.
                Properties.Settings.Default.GLibraryImport_xmlfile = txtfileDB.Text = openFileDialog.FileName;
                importBooks.Clear();
            }
        }

        private void btnSelectFrontCoverFolder_Click(object sender, RoutedEventArgs e) {
            if (FolderBrowser.ShowDialog() == Forms.DialogResult.OK) {
                Properties.Settings.Default.Options_webfolder = txtFrontCoverFolder.Text = FolderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Load, save and open are toggled together; each caller sets the stop buttons itself.
        /// </summary>
        private void SetStateButtons(bool IsEnabled) {
            btnLoad.IsEnabled = IsEnabled;
            btnSavetoDB.IsEnabled = IsEnabled;
            btnOpen.IsEnabled = IsEnabled;
        }

        /// <summary>
        /// Each assignment raises PropertyChanged, so ib_PropertyChanged recounts the selection
        /// once per entry.
        /// </summary>
        private void cbCheckAll_Click(object sender, RoutedEventArgs e) {
            bool res = (sender as CheckBox).IsChecked.Value;
            foreach (var book in importBooks) {
                book.IsChecked = res;
            }
        }

        private void btnLoad_Click(object sender, RoutedEventArgs e) {
            if (!bwFill.IsBusy) {
                importBooks.Clear();
                SetStateButtons(false);
                btnStopLoad.IsEnabled = true;
                helpInfoLabel.Text = StringResources.ImportfromAEMDB_begin_loading;
                bwFill.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Runs on a worker thread, and the UI culture is set so StringResources lookups made here
        /// use the chosen language. A file that fails to load is reported in a message box and
        /// leaves the list empty.
        /// </summary>
        private void bwFill_DoWork(object o, DoWorkEventArgs e) {
            count = 0;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.language;

            var doc = new XmlDocument();
            try {
                doc.Load(Properties.Settings.Default.GLibraryImport_xmlfile);
                doc.Normalize();
            }
            catch (Exception ex) {
                Forms.MessageBox.Show(ex.Message, StringResources.GALRILOR_title_mess, Forms.MessageBoxButtons.OK, Forms.MessageBoxIcon.Hand);
                return;
            }
            try {
                XmlNode lib = doc.SelectSingleNode("library");
                XmlNode nbooks = lib.SelectSingleNode("books");
                string gtitle, gid, isbn;
                // Each child of books is one entry; a node without a title element throws and is
                // skipped by the inner catch, and a node with a missing or empty id is skipped by
                // the continue.
                foreach (XmlNode n in nbooks.ChildNodes) {
                    try {
                        if (bwFill.CancellationPending) {
                            return;
                        }
                        gtitle = n.SelectSingleNode("title").InnerText;
                        gid = string.Empty;
                        if (n.SelectSingleNode("id") != null) {
                            gid = n.SelectSingleNode("id").InnerText;
                        }
                        if (string.IsNullOrEmpty(gid)) {
                            continue;
                        }
                        var ib = new ImportBook(gid);
                        ib.Title = gtitle;
                        isbn = string.Empty;
                        if (n.SelectSingleNode("identifier") != null && n.SelectSingleNode("identifier").SelectSingleNode("value") != null) {
                            isbn = n.SelectSingleNode("identifier").SelectSingleNode("value").InnerText;
                        }
                        ib.ISBN_10 = isbn;
                        ib.ISBN_13 = ISBN.ConvertISBN10toISBN13(isbn);
                        ib.GImageURL = string.Format(G_IMAGEURL, gid);
                        // The collection is bound to the list view, so the add is queued to the UI
                        // thread instead of being made from the worker.
                        this.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                           new ThreadStart(() => importBooks.Add(ib)));
                        // The handler is attached before IsChecked is set, so the selection label
                        // counts this entry's initial state.
                        ib.PropertyChanged += ib_PropertyChanged;
                        ib.IsChecked = !ib.IsISBNExists;
                        if (ib.IsISBNExists) {
                            ib.BackgroundColor = Brushes.Red;
                        }
                        // The title travels as UserState for the status text; the percentage is
                        // not used by bwFill_ProgressChanged.
                        bwFill.ReportProgress(0, gtitle);
                        this.count++;
                    }
                    catch (Exception) {
                    }
                }
            }
            catch (Exception) {
            }
        }

        void ib_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "IsChecked") {
                // IsChecked is changed from both worker threads as well as from the UI, so off the
                // UI thread the label update is run synchronously through the dispatcher.
                if (!lblCheckedItems.CheckAccess()) {
                    lblCheckedItems.Dispatcher.Invoke(DispatcherPriority.Normal,
                           new ThreadStart(() => SetChecked()));
                }
                else {
                    SetChecked();
                }
            }
        }

        /// <summary>
        /// The label shows checked entries against all entries. IsCheckedAll is true when no
        /// unchecked entry is found, which includes an empty list.
        /// </summary>
        private void SetChecked() {
            lblCheckedItems.Content = string.Format(StringResources.GALRILOR_selected, importBooks.Where(s => s.IsChecked).Count(), importBooks.Count);
            ImportBook ib = this.importBooks.Where(i => !i.IsChecked).FirstOrDefault();
            if (ib == null) {
                this.IsCheckedAll = true;
            }
            else {
                this.IsCheckedAll = false;
            }
        }

        void bwFill_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            helpInfoLabel.Text = string.Format(StringResources.ImportfromAEMDB_loading_books, e.UserState);
        }

        void bwFill_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            this.SetStateButtons(true);
            btnStopLoad.IsEnabled = false;
            helpInfoLabel.Text = string.Format(StringResources.ImportfromAEMDB_loading_complete, importBooks.Count);
            this.SetChecked();
        }

        /// <summary>
        /// Serves both workers. The buttons are left disabled here; the completion handler of the
        /// stopped worker turns them back on.
        /// </summary>
        private void btnStop_Click(object sender, RoutedEventArgs e) {
            if (bwFill.IsBusy) {
                bwFill.CancelAsync();
                bwFill.StopImmediately();
                helpInfoLabel.Text = string.Format(StringResources.ImportfromAEMDB_loading_abort, importBooks.Count);
            }
            if (bwSave.IsBusy) {
                bwSave.CancelAsync();
                helpInfoLabel.Text = StringResources.ImportfromAEMDB_saving_abort;
            }
            this.SetStateButtons(false);
        }

        private void btnSavetoDB_Click(object sender, RoutedEventArgs e) {
            if (!bwSave.IsBusy) {
                SetStateButtons(false);
                btnStop.IsEnabled = true;
                helpInfoLabel.Text = StringResources.ImportfromAEMDB_begin_saving;
                bwSave.RunWorkerAsync();
            }
        }
        private void bwSave_DoWork(object o, DoWorkEventArgs e) {
            System.Threading.Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.language;
            try {
                // The plug-in is Search_Dll\GoogleBooks.dll under the startup folder, and its
                // class name repeats the file name, giving "GoogleBooks.GoogleBooks"; the type
                // lookup ignores case and throws if the class is absent. The (string, bool)
                // constructor and the public ReturnData method are looked up once and reused for
                // every entry.
                string dllSearch = Path.Combine(Path.Combine(Forms.Application.StartupPath, "Search_Dll"), "GoogleBooks.dll");
                Assembly asm = Assembly.LoadFrom(dllSearch);
                string classname = string.Format("{0}.{0}", Path.GetFileNameWithoutExtension(dllSearch));
                Type type = asm.GetType(classname, true, true);
                ConstructorInfo ctorClass = type.GetConstructor(new Type[] { typeof(string), typeof(bool) });
                MethodInfo returnDataMethod = type.GetMethod("ReturnData", BindingFlags.Public
                                                              | BindingFlags.Instance
                                                              | BindingFlags.DeclaredOnly);

                // The checked entries are copied into a list first because the loop removes them
                // from importBooks as it goes.
                var booksForAdd = this.importBooks.Where(s => s.IsChecked).ToList();
                for (int i = 1; i < booksForAdd.Count + 1; i++) {
                    var impBook = booksForAdd[i - 1];
                    if (bwSave.CancellationPending) {
                        return;
                    }
                    bwSave.ReportProgress(0, impBook.Title);
                    // With GLibraryImport_AddExist on, every checked entry is fetched and saved;
                    // with it off, entries whose IsISBNExists is true are skipped.
                    if (Properties.Settings.Default.GLibraryImport_AddExist) {
                        this.GetInfoandSaveBook(dllSearch, ctorClass, returnDataMethod, impBook);
                    }
                    else {
                        if (!impBook.IsISBNExists) {
                            this.GetInfoandSaveBook(dllSearch, ctorClass, returnDataMethod, impBook);
                        }
                    }
                    // Every processed book leaves the list, saved or skipped; a failing book ends
                    // the save and stays. IsChecked is cleared first so the counter drops before
                    // the row disappears.
                    this.lvGoogleLibrary.Dispatcher.Invoke(new ThreadStart(() => {
                        impBook.IsChecked = false;
                        importBooks.Remove(impBook);
                    }),
                    DispatcherPriority.Normal, null);
                    bwSave.ReportProgress(100, impBook.Title);
                }
            }
            catch (Exception ex) {
                // Any failure ends the loop and reaches the completion handler through e.Result,
                // not e.Error, because it is caught here.
                e.Result = ex;
            }
        }

        /// <summary>
        /// Creates a plug-in instance for the entry's Google id, reads its XML answer into search
        /// results and, when there is at least one, fills a new Books row from the first result. If
        /// that result gives no title, the title, thumbnail, ISBNs and authors come from the import
        /// entry instead. Covers are downloaded only when GLibraryImport_IsDownFronCover is set.
        /// </summary>
        private void GetInfoandSaveBook(string dllSearch, ConstructorInfo ctorClass, MethodInfo returnDataMethod, ImportBook ib) {
            string id = ib.GBook_Id;
            try {
                object[] args = new object[] { id, true };
                var instance = ctorClass.Invoke(args);
                XmlDocument doc = returnDataMethod.Invoke(instance, null) as XmlDocument;
                var osearch = new ObservableCollection<WebSearchResult>();
                XMLSearchHelper.FillListWebSearchResultsfromXML(osearch, doc, Path.GetFileNameWithoutExtension(dllSearch), null);
                if (osearch.Count > 0) {
                    var row = App.ds.Books.NewBooksRow();
                    var book = new GALRILORBook(row);
                    var webresult = osearch[0];
                    if (webresult != null) {
                        WebSearchForm.WebSearchResultToGALRILORBook(webresult, book, null);
                        if (Properties.Settings.Default.GLibraryImport_IsDownFronCover) {
                            WebSearchForm.DownloadCover(webresult, book, true);
                            WebSearchForm.DownloadCover(webresult, book, false);
                        }
                        if (string.IsNullOrEmpty(book.Title)) {
                            book.Title = ib.Title;
                            book.Thumb = ib.Thumbs;
                            book.BookRow.ISBN_10 = ib.ISBN_10;
                            book.BookRow.ISBN_13 = ib.ISBN_13;
                            book.SetAuthorsfromList(ib.ListAuthors);
                        }
                        book.SetThumb.Execute(null);
                        book.Save();
                        // After the save, the entry's check and colour are set again from
                        // IsISBNExists, the same way as during loading.
                        ib.IsChecked = !ib.IsISBNExists;
                        if (ib.IsISBNExists) {
                            ib.BackgroundColor = Brushes.Red;
                        }
                    }
                }
            }
            catch (ThreadAbortException) {
                // RejectChanges rolls back every pending change in the Books table, including a
                // new row that was never saved.
                App.ds.Books.RejectChanges();
            }
            catch (Exception) {
                App.ds.Books.RejectChanges();
                // Other failures are rethrown after the rollback so bwSave_DoWork stops the whole
                // save.
                throw;
            }
        }

        private void bwSave_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            helpInfoLabel.Text = string.Format(StringResources.ImportfromAEMDB_saving_books, e.UserState);
        }

        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Result is read only when the run was neither cancelled nor faulted, because
            // RunWorkerCompletedEventArgs.Result throws in either case; with no error the
            // save-complete text is shown.
            Exception error = e.Error ?? (e.Cancelled ? null : e.Result as Exception);
            helpInfoLabel.Text = error == null ? StringResources.Scan_List_View_save_complete : error.Message;
            this.SetStateButtons(true);
            btnStop.IsEnabled = false;
            this.SetChecked();
            // Refresh regenerates the list view's rows from importBooks after the save.
            lvGoogleLibrary.Items.Refresh();
        }
    }
}
