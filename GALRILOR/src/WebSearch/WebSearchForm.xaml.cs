using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Input;
using System.Xml;
using SoltaRia.GALRILOR.Properties;
using SoltaRia.GALRILOR.WPF.WebSearch;
using WF = System.Windows.Forms;

namespace SoltaRia.GALRILOR.WebSearch
{
    /// <summary>
    /// Searches the web for a book through the checked plugins of Search_Dll and lists what they
    /// find. A result can be viewed, merged with the others and saved: into the book the form was
    /// opened for, or else as a new book.
    /// </summary>
    public partial class WebSearchForm : Window
    {
        private readonly GALRILORBook _book;
        private readonly List<UpdatePlugin> _plugins = new List<UpdatePlugin>();
        private readonly ObservableCollection<WebSearchResult> _results = new ObservableCollection<WebSearchResult>();
        private readonly ExtendedBackgroundWorker bw;

        public WebSearchForm()
        {
            InitializeComponent();

            bw = new ExtendedBackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;
            bw.DoWork += bw_DoWork;
            bw.ProgressChanged += bw_ProgressChanged;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;

            // A DLL that fails to load is reported and left out of the list.
            string searchDllFolder = Path.Combine(WF.Application.StartupPath, "Search_Dll");
            if (Directory.Exists(searchDllFolder))
            {
                foreach (string dll in Directory.GetFiles(searchDllFolder, "*.dll"))
                {
                    try
                    {
                        _plugins.Add(new UpdatePlugin(dll) { IsChecked = true });
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            lbPlugins.ItemsSource = _plugins;
            lvResults.ItemsSource = _results;
        }

        /// <summary>
        /// Searches for the text at once; the result saved goes into aembook and closes the form
        /// with DialogResult true.
        /// </summary>
        public WebSearchForm(GALRILORBook aembook, string search)
            : this()
        {
            _book = aembook;
            txtSearch.Text = search;
            Loaded += (s, e) => StartSearch();
        }

        #region Search

        private void StartSearch()
        {
            if (bw.IsBusy || string.IsNullOrEmpty(txtSearch.Text))
                return;
            _results.Clear();
            lblStatus.Text = string.Format(StringResources.WebSearchForm_startsearching, txtSearch.Text);
            btnSearch.IsEnabled = false;
            btnStop.IsEnabled = true;
            bw.RunWorkerAsync(txtSearch.Text);
        }

        /// <summary>
        /// Each checked plugin in turn; each result is handed to the window through the progress
        /// report with its thumbnail downloaded.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string search = (string)e.Argument;
            foreach (UpdatePlugin plugin in _plugins.Where(p => p.IsChecked).ToList())
            {
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                bw.ReportProgress(0, plugin.Site);
                var list = new ObservableCollection<WebSearchResult>();
                foreach (XmlDocument xml in GetSearchResults.GetSearchedResults(search, plugin.FullPath))
                    XMLSearchHelper.FillListWebSearchResultsfromXML(list, xml, plugin.Site, _book);
                foreach (WebSearchResult result in list)
                {
                    if (!string.IsNullOrEmpty(result.Thumb))
                    {
                        try
                        {
                            using (var client = new WebClient())
                                result.ByteThumb = client.DownloadData(result.Thumb);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    bw.ReportProgress(0, result);
                }
            }
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var result = e.UserState as WebSearchResult;
            if (result != null)
                _results.Add(result);
            else
                lblStatus.Text = string.Format("{0} {1}", StringResources.WebSearchForm_searchingby, e.UserState);
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblStatus.Text = string.Format(StringResources.WebSearchForm_searchingcomplete, txtSearch.Text, _results.Count);
            btnSearch.IsEnabled = true;
            btnStop.IsEnabled = false;
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            StartSearch();
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            if (bw.IsBusy)
                bw.CancelAsync();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (bw.IsBusy)
                bw.StopImmediately();
        }

        #endregion

        #region Results

        private void btnView_Click(object sender, RoutedEventArgs e)
        {
            var result = lvResults.SelectedItem as WebSearchResult;
            if (result == null)
                return;
            var view = new WebSearchViewResultForm(result);
            view.Owner = this;
            if (view.ShowDialog() == true)
                SaveResult(result);
            lvResults.Items.Refresh();
        }

        private void lvResults_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            btnView_Click(sender, e);
        }

        private void btnMerge_Click(object sender, RoutedEventArgs e)
        {
            var result = lvResults.SelectedItem as WebSearchResult;
            if (result == null)
                return;
            var merge = new MergeWebSearchResults(result, _results);
            merge.Owner = this;
            merge.ShowDialog();
            lvResults.Items.Refresh();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            var result = lvResults.SelectedItem as WebSearchResult;
            if (result != null)
                SaveResult(result);
        }

        private void btnOptions_Click(object sender, RoutedEventArgs e)
        {
            var f = new InetOptions();
            f.Owner = this;
            f.ShowDialog();
        }

        /// <summary>
        /// Into the book being edited (its form saves it), or into a new book saved at once.
        /// </summary>
        private void SaveResult(WebSearchResult result)
        {
            if (_book != null)
            {
                WebSearchResultToGALRILORBook(result, _book, this);
                DialogResult = true;
                return;
            }
            GALRILORBook book = new GALRILORBook(App.ds.Books.NewBooksRow());
            WebSearchResultToGALRILORBook(result, book, this);
            book.Save();
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Writes the result's fields into the book, each only when its InetOptions flag (Settings
        /// f*) is on and the result has a value for it. Publisher, genre and series not yet in the
        /// catalogue are added, asking the user first when an owner window is given.
        /// </summary>
        public static void WebSearchResultToGALRILORBook(WebSearchResult result, GALRILORBook book, Window owner)
        {
            Settings s = Settings.Default;
            int number;
            if (s.fTitle && !string.IsNullOrEmpty(result.Title))
                book.Title = result.Title;
            if (s.fAuthors && result.ListAuthors.Count > 0)
            {
                book.ListAuthors.Clear();
                book.SetAuthorsfromList(result.ListAuthors);
            }
            if (s.fPublishers)
                book.SetPublisherDialog(result.Publisher, owner);
            if (s.fGenres && result.ListGenres.Count > 0)
                book.SetGenreDialog(result.ListGenres[0], owner);
            if (s.fSeries)
                book.SetSeriesDialog(result.Serie, owner);
            if (s.fDate && result.Date != DateTime.MinValue)
                book.BookRow.Date = result.Date;
            if (s.fEdition && int.TryParse(result.Edition, out number))
                book.BookRow.Edition = number;
            if (s.fPages && int.TryParse(result.Pages, out number))
                book.BookRow.Pages = number;
            if (s.fISBN_10 && !string.IsNullOrEmpty(result.ISBN_10))
                book.ISBN_10 = result.ISBN_10;
            if (s.fISBN_13 && !string.IsNullOrEmpty(result.ISBN_13))
                book.ISBN_13 = result.ISBN_13;
            if (s.fBinding && !string.IsNullOrEmpty(result.Paperback))
                book.BookRow.Paperback = result.Paperback;
            if (s.fWeight && !string.IsNullOrEmpty(result.Weight))
                book.BookRow.Weight = result.Weight;
            if (s.fPrice && !string.IsNullOrEmpty(result.Price))
                book.BookRow.Price = result.Price;
            if (s.fDimension && !string.IsNullOrEmpty(result.Height + result.Lenght + result.Width))
                book.SetDimension(string.Format("{0}x{1}x{2}", result.Height, result.Lenght, result.Width));
            if (s.fSynopsis && !string.IsNullOrEmpty(result.Description))
                book.Description = result.Description;
            if (s.fTOC && !string.IsNullOrEmpty(result.TOC))
                book.TOC = result.TOC;
            if (s.fFrontCover && !string.IsNullOrEmpty(result.FrontCover))
                book.FrontCover = result.FrontCover;
            if (s.fBackCover && !string.IsNullOrEmpty(result.BackCover))
                book.BackCover = result.BackCover;
            if (s.fThumbs && result.ByteThumb != null)
                book.Thumb = result.ByteThumb;
            if (s.fWebLinls && !string.IsNullOrEmpty(result.Web_Links))
                book.BookRow.Web_Links = result.Web_Links;
        }

        /// <summary>
        /// Downloads the result's front (or back) cover into the covers folder
        /// (Settings.Options_webfolder) as SaveFileName.jpg (SaveFileName_back.jpg) and sets it as
        /// the book's cover, when the fFrontCover (fBackCover) flag is on. Without a covers folder,
        /// a cover address or on a failed download, the book keeps its cover. It asks nothing, so
        /// it can run on a worker thread.
        /// </summary>
        public static void DownloadCover(WebSearchResult result, GALRILORBook book, bool front)
        {
            string url = front ? result.FrontCoverUrl : result.BackCoverUrl;
            string folder = Settings.Default.Options_webfolder;
            if (!(front ? Settings.Default.fFrontCover : Settings.Default.fBackCover)
                || string.IsNullOrEmpty(url) || string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return;
            string path = Path.Combine(folder, result.SaveFileName + (front ? string.Empty : "_back") + ".jpg");
            try
            {
                using (var client = new WebClient())
                    client.DownloadFile(url, path);
                if (front)
                    book.FrontCover = path;
                else
                    book.BackCover = path;
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
