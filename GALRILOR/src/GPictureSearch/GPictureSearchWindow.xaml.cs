/*
 * Dialog that searches for pictures online and hands back the URL of the one the user picks. A
 * search starts from the button, from Enter in the terms box, or on load when the auto-search
 * setting is on. Each search builds PictureSearchArgs from the form, runs a fresh GPictureSearch
 * asynchronously, and shows progress through its events. The args are kept in _isa so the pager
 * can repeat the query from another start index. A message text and the results list share one
 * area, switched by SetImageResultsMsg, and callers read FindedImageUrl after DialogResult is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using SoltaRia.GALRILOR.Properties;

namespace SoltaRia.GALRILOR.GPictureSearch
{
    /// <summary>
    /// Interaction logic for GPictureSearchWindow.xaml
    /// </summary>
    public partial class GPictureSearchWindow
    {

        #region Private Fields

        /// <summary>
        /// Arguments of the last search; StartSearch sets them and ImageSearchToPage reuses them
        /// with a new StartIndex, so paging needs a prior search.
        /// </summary>
        private PictureSearchArgs _isa;

        #endregion

        #region Data Methods

        /// <summary>
        /// URL of the result selected when OK was pressed; it stays empty if nothing was selected.
        /// </summary>
        public string FindedImageUrl = string.Empty;

        #endregion

        #region constructor

        public GPictureSearchWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Click Items Handlers

        private void GoSearchButton_OnClick(object sender, RoutedEventArgs e)
        {
            StartSearch();
        }

        private void StartSearch()
        {
            // Each search gets a new search object with its own handler subscriptions.
            var search = new GPictureSearch();
            search.SearchFailed +=
                gis_SearchFailed;
            search.SearchProgressChanged +=
                gis_SearchProgressChanged;

            // Each SelectedIndex is cast straight to its enum, so list item order must match the
            // enum's member order; with no selection the index is -1.
            _isa = new PictureSearchArgs
                      {
                          Terms = SearchTermsEdit.Text,
                          HostLang = (SearchHostLang) HostLangList.SelectedIndex,
                          ResultSize = (SearchResultSize) ResultSize.SelectedIndex,
                          SearchDomain = ImageSearchDomainEdit.Text,
                          ImageSize = (SearchImageSize) ImageSearchSizeList.SelectedIndex,
                          Color = (SearchImageColor) ImageSearchColorList.SelectedIndex,
                          ImageType = (SearchImageType) ImageSearchTypeList.SelectedIndex,
                          FileType = (SearchImageFileType) ImageSearchFileTypeList.SelectedIndex,
                      };
            try
            {
                // Exceptions thrown while starting the search show in the message area; later
                // failures arrive through SearchFailed or an Error status.
                search.SearchAsync(_isa);
                SetImageResultsMsg(StringResources.GPictureSearchWindow_searching);
            }
            catch (Exception ex)
            {
                SetImageResultsMsg(StringResources.GPictureSearchWindow_error + ex.Message);
            }
        }

        private void gis_SearchFailed(object sender, PictureSearchEventArgs e)
        {
            SetImageResultsMsg(StringResources.GPictureSearchWindow_failed + e.Ex.Message);
        }

        private void gis_SearchProgressChanged(object sender, PictureSearchEventArgs e)
        {
            switch (e.Status)
            {
                case SearchStatus.Connecting:
                    SetImageResultsMsg(StringResources.GPictureSearchWindow_con);
                    break;
                case SearchStatus.ResultsReceived:
                    SetImageResultsMsg(StringResources.GPictureSearchWindow_pars);
                    break;
                case SearchStatus.Complete:
                    // Only a non-empty result set replaces the list; the first item is scrolled
                    // into view so a new page starts at the top, and the null message brings the
                    // list back.
                    if (e.Result.Response.Results.Length > 0)
                    {
                        ImageResultsList.DataContext = e.Result.Response.Results;
                        ImageResultsList.ScrollIntoView(ImageResultsList.Items[0]); 
                        SetImageResultsMsg(null);
                        BuildImagePager(e.Result.Response.Cursor);
                    }
                    else
                    {
                        SetImageResultsMsg(StringResources.GPictureSearchWindow_notfound);
                    }
                    break;
                case SearchStatus.Error:
                    SetImageResultsMsg(StringResources.GPictureSearchWindow_error + e.Ex.Message);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the pager from the cursor: a leading label, then one TextBlock per page that
        /// stores the page's start index in Tag.
        /// </summary>
        private void BuildImagePager(GCursor cursor)
        {
            ImageResultsPager.Children.Clear();

            var tb = new TextBlock {Text = StringResources.GPictureSearchWindow_pages};
            ImageResultsPager.Children.Add(tb);


            foreach (GPage page in cursor.Pages)
            {
                tb = new TextBlock
                         {
                             Text = page.Label,
                             Margin = new Thickness(5, 0, 5, 0),
                             Tag = page.Start,
                         };

                // The page whose start equals the current StartIndex is drawn bold blue and gets
                // no click handler; every other page is clickable. For example, with StartIndex 8
                // the page starting at 8 is highlighted.
                if (page.Start != _isa.StartIndex)
                {
                    tb.MouseLeftButtonUp += ImagePager_MouseLeftButtonUp;
                    tb.Cursor = Cursors.Hand;
                }
                else
                {
                    tb.Foreground = new SolidColorBrush(Colors.Blue);
                    tb.FontWeight = FontWeights.Bold;
                }

                ImageResultsPager.Children.Add(tb);
            }

            // The count includes the leading label, so the pager shows only when the cursor yields
            // at least one page.
            ImageResultsPager.Visibility = ImageResultsPager.Children.Count > 1
                                               ? Visibility.Visible
                                               : Visibility.Collapsed;
        }

        private void ImagePager_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Tag holds page.Start from BuildImagePager; converting it back gives the start index
            // for the next query.
            ImageSearchToPage(Convert.ToInt32(((TextBlock) sender).Tag));
        }

        private void ImageSearchToPage(int startIdx)
        {
            var search = new GPictureSearch();
            search.SearchFailed +=
                gis_SearchFailed;
            search.SearchProgressChanged +=
                gis_SearchProgressChanged;

            // Changes only the start index of the stored args, so terms and filters stay those of
            // the last StartSearch even if the form has since been edited.
            _isa.StartIndex = startIdx; 
            try
            {
                search.SearchAsync(_isa);
                SetImageResultsMsg(StringResources.GPictureSearchWindow_searching);
            }
            catch (Exception ex)
            {
                SetImageResultsMsg(StringResources.GPictureSearchWindow_error + ex.Message);
            }
        }

        /// <summary>
        /// A non-null message hides the results list and shows the text; null shows the list and
        /// hides the message.
        /// </summary>
        private void SetImageResultsMsg(string msg)
        {
            if (msg != null)
            {
                ImageResultsMsg.Visibility = Visibility.Visible;
                ImageResultsList.Visibility = Visibility.Collapsed;
                ImageResultsMsg.Text = msg;
            }
            else
            {
                ImageResultsMsg.Visibility = Visibility.Collapsed;
                ImageResultsList.Visibility = Visibility.Visible;
                ImageResultsMsg.Text = StringResources.GPictureSearchWindow_com;
            }
        }

        /// <summary>
        /// BTN OK
        /// </summary>        
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // OK closes the dialog with a true result even with no selection, leaving
            // FindedImageUrl empty.
            var gpr = ImageResultsList.SelectedItem as GPictureResults;
            if (gpr != null) FindedImageUrl = gpr.Url;

            DialogResult = true;
        }

        /// <summary>
        /// Cancel
        /// </summary>         
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        #endregion

        #region Event window Handlers

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Settings are saved on every close, whether by OK, Cancel or the window frame.
            Settings.Default.Save();
        }

        private void SearchTermsEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                StartSearch();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Auto-search uses whatever the form holds at load time.
            if(Settings.Default.GPictureSearch_chbAutoSearch)
                StartSearch();
        }

        #endregion

    }
}
