/*
 * Lets the user pick some of the given book rows, then fills in each picked book's details, and
 * optionally its covers, from a search plugin chosen in a combo box, searching by ISBN. Plugins
 * are loaded from DLL files in a Search_Dll folder next to the application. The scan runs on a
 * background worker. The two static id lists are the shared state between this window and the two
 * converters. The worker moves each updated id from the marked list to the completed list, and the
 * grid's Refresh calls make the converters read those lists again.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using SoltaRia.GALRILOR.WPF;
using SoltaRia.GALRILOR.WPF.WebSearch;
using SoltaRia.GALRILOR.WebSearch;
using WF = System.Windows.Forms;
using Microsoft.Windows.Controls;
using System.Linq;

namespace SoltaRia.GALRILOR
{
    public partial class WebUpdateBooks : Window
    {
        /// <summary>
        /// Ids of books chosen for update; static so the converters below can read it, and cleared
        /// by each new window, so it only holds the latest window's selection.
        /// </summary>
        public static List<int> WebMarkedBooks = new List<int>();
        /// <summary>
        /// Ids of books the last scan updated; the completion converter turns membership into a
        /// visible marker.
        /// </summary>
        public static List<int> WebCompleteBooks = new List<int>();


        #region Fields (10)

        public static readonly DependencyProperty IsCheckedAllProperty =
        DependencyProperty.Register("IsCheckedAll", typeof(bool), typeof(WebUpdateBooks), new UIPropertyMetadata(false));

        /// <summary>
        /// One dialog shared by the start button's cover-folder prompt and the folder-select
        /// button.
        /// </summary>
        private readonly WF.FolderBrowserDialog FolderBrowser;
        private readonly ExtendedBackgroundWorker bw;
        /// <summary>
        /// The books shown in the grid; the scan filters these rows by the marked ids.
        /// </summary>
        EnumerableRowCollection<DataSet1.BooksRow> ListBooks;
        /// <summary>
        /// Plugin captured when a scan starts, so changing the combo box mid-scan does not change
        /// the site being searched.
        /// </summary>
        private UpdatePlugin _plugin;

        #endregion Fields

        /// <summary>
        /// Wraps the dependency property; the code sets it to true only when the marked count
        /// equals the grid's item count.
        /// </summary>
        public bool IsCheckedAll
        {
            get { return (bool)GetValue(IsCheckedAllProperty); }
            set { SetValue(IsCheckedAllProperty, value); }
        }

        #region Constructors (1)

        public WebUpdateBooks(EnumerableRowCollection<DataSet1.BooksRow> listBooks)
        {
            InitializeComponent();

            FolderBrowser = new WF.FolderBrowserDialog();
            FolderBrowser.Description = "Please select the folder for book covers";
            FolderBrowser.ShowNewFolderButton = true;

            bw = new ExtendedBackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);

            // load plugins
            string searchDllFolder = System.IO.Path.Combine(WF.Application.StartupPath, "Search_Dll");
            // If the folder is missing, the combo box gets no items, and the start button then
            // returns without scanning.
            if (!string.IsNullOrEmpty(searchDllFolder) && Directory.Exists(searchDllFolder))
            {
                List<UpdatePlugin> _plugins = new List<UpdatePlugin>();
                foreach (string dll in Directory.GetFiles(searchDllFolder, "*.dll"))
                {
                    // A DLL that fails to load as a plugin is reported in a message box and
                    // skipped, so the other plugins still load.
                    try
                    {
                        _plugins.Add(new UpdatePlugin(dll));
                    }
                    catch (Exception e)
                    {
                        string error = e.Message;
                        MessageBox.Show(error, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                cmbPlugins.ItemsSource = _plugins;
            }

            // select marked books
            WebMarkedBooks.Clear();
            WebCompleteBooks.Clear();
            // Every row starts marked; the Contains check adds each Book_Id only once.
            foreach (DataSet1.BooksRow br in listBooks)
            {
                if (!WebMarkedBooks.Contains(br.Book_Id))
                {
                    WebMarkedBooks.Add(br.Book_Id);
                }
            }

            ListBooks = listBooks;
            this.lvFindedItems.ItemsSource = listBooks;

            // Rows are deduplicated by Book_Id, so with three rows where two share an id, the
            // marked count is 2 against 3 items and the check-all box stays false.
            IsCheckedAll = (WebMarkedBooks.Count == lvFindedItems.Items.Count);

            lblCheckedItems.Content = string.Format(StringResources.GALRILOR_selected, WebMarkedBooks.Count(), ListBooks.Count());

            // AddHandler on the routed event is used here so the handler runs for double-clicks
            // anywhere inside the grid's visual tree.
            lvFindedItems.AddHandler(Control.MouseDoubleClickEvent,
                                    new RoutedEventHandler(lvFindedItems_MouseDoubleClick));
        }

        void lvFindedItems_MouseDoubleClick(object sender, RoutedEventArgs e)
        {
            var originalsource = e.OriginalSource as DependencyObject;

            // Walks up from the clicked element to find the enclosing row, stopping at the grid
            // itself so clicks outside any row open nothing.
            for (DependencyObject dep = originalsource;
                (dep != null) && (dep != lvFindedItems);
                dep = VisualTreeHelper.GetParent(dep))
            {
                var row = dep as Microsoft.Windows.Controls.DataGridRow;
                if (row != null)
                {
                    var item = row.DataContext as DataSet1.BooksRow;
                    if (item != null)
                    {
                        // When the Books table has more than 50 rows, a message is shown and the
                        // editor is not opened.
                        if (App.ds.Books.Count > 50)
                        {
                            MessageBox.Show(StringResources.Main_demo_mess, StringResources.GALRILOR_title_mess, MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }

                        var editForm = new BookEdit.BookEditForm(item);
                        editForm.Owner = this;
                        editForm.ShowDialog();
                        // The grid is refreshed so edits made in the dialog show up in the row.
                        lvFindedItems.Items.Refresh();
                    }
                }
            }
        }

        #endregion Constructors

        #region Methods (11)

        // Private Methods (9) 

        private void btnStopScan_Click(object sender, RoutedEventArgs e)
        {
            if (bw.IsBusy)
            {
                // CancelAsync only sets a flag; the scan notices it before searching the next
                // book, so the current book still finishes.
                bw.CancelAsync();
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (bw.IsBusy)
            {
                // Uses the worker's StopImmediately rather than the cooperative cancel, then
                // persists settings such as the cover folder chosen during this session.
                bw.StopImmediately();
            }

            Properties.Settings.Default.Save();
        }

        private void btnStartScan_Click(object sender, RoutedEventArgs e)
        {
            _plugin = cmbPlugins.SelectedItem as UpdatePlugin;
            if (_plugin == null)
            {
                return;
            }
            btnStartScan.IsEnabled = false;
            btnStopScan.IsEnabled = true;

            pbProgress.Minimum = 0;
            pbProgress.Value = 0;
            // The maximum is based on all rows, but progress counts only books that were actually
            // updated, so the bar may stop short of full.
            pbProgress.Maximum = ListBooks.Count() - 1;
            pbProgress.Visibility = Visibility.Visible;

            if (Properties.Settings.Default.WebUpdateBooks_IsDownFrontCover)
            {
                // The folder prompt appears only when cover download is on and no usable folder is
                // stored; cancelling it unchecks the box, and the scan still starts.
                if (string.IsNullOrEmpty(Properties.Settings.Default.Options_webfolder)
                    || !Directory.Exists(Properties.Settings.Default.Options_webfolder))
                {
                    FolderBrowser.Description = "Please select the folder for book covers";

                    if (FolderBrowser.ShowDialog() == WF.DialogResult.OK)
                    {
                        Properties.Settings.Default.Options_webfolder = FolderBrowser.SelectedPath;
                    }
                    else
                    {
                        chbDownloadFrontCOver.IsChecked = false;
                    }
                }
            }

            bw.RunWorkerAsync();
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage here carries the running count of updated books, not a
            // percentage.
            pbProgress.Value = e.ProgressPercentage;
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int count = 0;
                // Where is evaluated lazily, so each row is tested against the marked list as it
                // is reached; removing ids inside the loop changes that list, not the rows being
                // enumerated.
                foreach (DataSet1.BooksRow br in ListBooks.Where(b => WebMarkedBooks.Contains(b.Book_Id)))
                {
                    {
                        // Copied to a local so the UI-thread delegates capture this book's title.
                        string title = br.Title;
                        // The label belongs to the UI thread, so the worker updates it through the
                        // dispatcher.
                        lblProgressFileName.Dispatcher.Invoke(new ThreadStart(delegate
                        {
                            lblProgressFileName.Text = string.Format("Searching on {0}: {1}", _plugin.Site, title);
                        }), System.Windows.Threading.DispatcherPriority.Normal);

                        // Cancellation is checked once per book, before its search.
                        if (bw.CancellationPending)
                        {
                            return;
                        }

                        // Reading a null column on a typed row throws, so ISBN_10 is checked for
                        // null first and ISBN_13 is used instead; books with no ISBN are skipped
                        // without counting toward progress.
                        string isbn = br.IsISBN_10Null() ? br.ISBN_13 : br.ISBN_10;

                        if (string.IsNullOrEmpty(isbn))
                        {
                            continue;
                        }

                        string site = _plugin.Site;

                        // Marks the plugin search as a critical region for the current thread
                        // while it runs.
                        Thread.BeginCriticalRegion();
                        List<XmlDocument> results = new List<XmlDocument>();
                        results.AddRange(GetSearchResults.GetSearchedResults(isbn, _plugin.FullPath));
                        Thread.EndCriticalRegion();



                        // Only the first returned document and, below, its first parsed result are
                        // used; books with no results stay marked.
                        if (results.Count() > 0)
                        {
                            ObservableCollection<WebSearchResult> list = new ObservableCollection<WebSearchResult>();
                            if (results[0].DocumentElement != null)
                            {
                                XMLSearchHelper.FillListWebSearchResultsfromXML(list, results[0], site, null);

                                if (list.Count > 0)
                                {
                                    // Wraps the row so the search result can be copied onto it and
                                    // then saved.
                                    GALRILORBook book = new GALRILORBook(br);
                                    WebSearchForm.WebSearchResultToGALRILORBook(list[0], book, null);

                                    if (Properties.Settings.Default.WebUpdateBooks_IsDownFrontCover)
                                    {
                                        lblProgressFileName.Dispatcher.Invoke(new ThreadStart(delegate
                                        {
                                            lblProgressFileName.Text = string.Format("Downloading Front Cover: {0}", title);
                                        }), System.Windows.Threading.DispatcherPriority.Normal);

                                        // The front cover is downloaded first, then the back
                                        // cover, each after a label update.
                                        WebSearchForm.DownloadCover(list[0], book, true);

                                        lblProgressFileName.Dispatcher.Invoke(new ThreadStart(delegate
                                        {
                                            lblProgressFileName.Text = string.Format("Downloading Back Cover: {0}", title);
                                        }), System.Windows.Threading.DispatcherPriority.Normal);

                                        WebSearchForm.DownloadCover(list[0], book, false);
                                    }
                                    book.ResizeThumb();
                                    book.Save();

                                    // An updated book moves from the marked list to the completed
                                    // list. With five marked books where two have no ISBN, three
                                    // move, and progress ends at 3.
                                    WebMarkedBooks.Remove(book.BookRow.Book_Id);
                                    WebCompleteBooks.Add(book.BookRow.Book_Id);

                                    count++;
                                    bw.ReportProgress(count);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The converters read plain static lists that raise no change events, so the grid must
            // be refreshed to show the new check marks and completion markers.
            lvFindedItems.Items.Refresh();
            pbProgress.Visibility = Visibility.Hidden;
            lblProgressFileName.Text = string.Format(StringResources.WebSearchForm_searchingcomplete, _plugin.Site, WebCompleteBooks.Count);
            // Books left marked after the scan (no ISBN, no result, or stopped by cancel) decide
            // whether check-all stays true.
            IsCheckedAll = (WebMarkedBooks.Count == lvFindedItems.Items.Count);
            lblCheckedItems.Content = string.Format(StringResources.GALRILOR_selected, WebMarkedBooks.Count(), ListBooks.Count());
            btnStartScan.IsEnabled = true;
            btnStopScan.IsEnabled = false;
        }

        private void listview_Click(object sender, RoutedEventArgs e)
        {
            // The click is routed up from the grid, so only clicks that came from a check box
            // bound to a book row change the selection.
            var cbox = e.OriginalSource as CheckBox;
            if (cbox != null && cbox.DataContext != null)
            {
                DataSet1.BooksRow brow = cbox.DataContext as DataSet1.BooksRow;
                if (brow != null)
                {
                    int book_id = brow.Book_Id;
                    // Checking a box adds its id once; unchecking removes it.
                    if (cbox.IsChecked.Value && !WebMarkedBooks.Contains(book_id))
                    {
                        WebMarkedBooks.Add(book_id);
                    }
                    else
                    {
                        WebMarkedBooks.Remove(book_id);
                    }

                    IsCheckedAll = (WebMarkedBooks.Count == lvFindedItems.Items.Count);

                    lblCheckedItems.Content = string.Format(StringResources.GALRILOR_selected, WebMarkedBooks.Count(), ListBooks.Count());
                }
            }
        }

        private void chbCheckAll_Click(object sender, RoutedEventArgs e)
        {
            var cbox = sender as CheckBox;
            // Checking rebuilds the marked list from every grid item; unchecking empties it.
            if (cbox.IsChecked.Value)
            {
                WebMarkedBooks.Clear();

                foreach (var item in (lvFindedItems.Items))
                {
                    WebMarkedBooks.Add((item as DataSet1.BooksRow).Book_Id);
                }
            }
            else
            {
                WebMarkedBooks.Clear();
            }

            lblCheckedItems.Content = string.Format(StringResources.GALRILOR_selected, WebMarkedBooks.Count(), ListBooks.Count());

            // Refreshes so the row check boxes, bound through the marked-ids converter, show the
            // new state.
            lvFindedItems.Items.Refresh();
        }

        private void btnSelectFrontCoverFolder_Click(object sender, RoutedEventArgs e)
        {
            if (FolderBrowser.ShowDialog() == WF.DialogResult.OK)
            {
                // Sets the stored folder and the text box together from the chosen path.
                Properties.Settings.Default.Options_webfolder = txtFrontCoverFolder.Text = FolderBrowser.SelectedPath;
            }
        }

        private void btnupdateOptions_Click(object sender, RoutedEventArgs e)
        {
            var f = new InetOptions();
            f.Owner = this;
            f.ShowDialog();
        }

        #endregion Methods

    }

    /// <summary>
    /// Maps a row's bound value to a check state by parsing its string form as an int and testing
    /// it against the marked ids.
    /// </summary>
    public class IsCheckedWebConverter : System.Windows.Data.IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            // A value whose string form is not an integer makes int.Parse throw.
            return ((WebUpdateBooks.WebMarkedBooks != null) ? WebUpdateBooks.WebMarkedBooks.Contains(int.Parse(value.ToString())) : false);
        }

        /// <summary>
        /// One-way only: check box clicks update the list through the click handler, not through
        /// this method.
        /// </summary>
        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Shows the completion marker for ids the last scan updated and collapses it for all others.
    /// </summary>
    public class IsCheckedWebCompleteConverter : System.Windows.Data.IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            // Parses the bound value the same way as the marked-ids converter, but checks it
            // against the completed ids.
            return WebUpdateBooks.WebCompleteBooks != null && WebUpdateBooks.WebCompleteBooks.Contains(int.Parse(value.ToString())) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// One-way only; no value is converted back.
        /// </summary>
        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

}
