/*
 * Shows a WebSearchResult as the DataContext of a WPF dialog, where the user can download cover
 * images, enlarge them, choose which fields to import and open web links. The constructor
 * snapshots Description and TOC so that Cancel can restore them, while OK writes pending bindings
 * to the source before closing with a true result. The cover buttons open a modal download window
 * and store the returned file path on the result only when that window succeeds and was not
 * canceled. The import toggles live in application settings and are saved by the Closing handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using SoltaRia.CoverViewer;
using SoltaRia.GALRILOR.Properties;
using System.Diagnostics;

namespace SoltaRia.GALRILOR.WebSearch
{
    /// <summary>
    /// Interaction logic for WebSearchViewResultForm.xaml
    /// </summary>
    public partial class WebSearchViewResultForm : Window
    {
        /// <summary>
        /// Copy of the synopsis as it was when the dialog opened; only Cancel reads it.
        /// </summary>
        private string targetDescription;
        private string targetTOC;

        public WebSearchViewResultForm(WebSearchResult webSearchResult)
        {            
            InitializeComponent();
            this.DataContext = webSearchResult;

            // Taken after DataContext is assigned, so later edits through the bindings change the
            // result object but not these copies.
            targetDescription = webSearchResult.Description;
            targetTOC = webSearchResult.TOC;            
        }

        private void btnGetFront_Click(object sender, RoutedEventArgs e)
        {
            WebSearchResult result = this.DataContext as WebSearchResult;
            if (String.IsNullOrEmpty(result.FrontCoverUrl))
                return;

            DownloadImageWindow diw = new DownloadImageWindow(result.FrontCoverUrl, result.SaveFileName);
            diw.Owner = this;
            // The path is stored only when the dialog returns true and bCanceled is false;
            // otherwise FrontCover keeps its previous value.
            if ((bool)diw.ShowDialog())
            {
                if (!diw.bCanceled)
                    result.FrontCover = diw.FilePath;
            }
        }

        private void btnGetBack_Click(object sender, RoutedEventArgs e)
        {
            WebSearchResult result = this.DataContext as WebSearchResult;
            if (String.IsNullOrEmpty(result.BackCoverUrl))
                return;

            // The suffix keeps the back cover's file name apart from the front, e.g. SaveFileName
            // "book" gives "book" and "book_back".
            DownloadImageWindow diw = new DownloadImageWindow(result.BackCoverUrl, result.SaveFileName + "_back");
            diw.Owner = this;
            if ((bool)diw.ShowDialog())
            {
                if (!diw.bCanceled)
                    result.BackCover = diw.FilePath;
            }
        }

        /// <summary>
        /// Sets all twenty import flags to the same value in memory only; they persist when
        /// Settings.Default.Save runs in Window_Closing.
        /// </summary>
        public static void CheckAllInetOprions(bool check)
        {
            Settings.Default.fTitle = check;
            Settings.Default.fAuthors = check;
            Settings.Default.fPublishers = check;
            Settings.Default.fGenres = check;
            Settings.Default.fSeries = check;
            Settings.Default.fDate = check;
            Settings.Default.fEdition = check;
            Settings.Default.fPages = check;
            Settings.Default.fISBN_10 = check;
            Settings.Default.fISBN_13 = check;
            Settings.Default.fBinding = check;
            Settings.Default.fWeight = check;
            Settings.Default.fPrice = check;
            Settings.Default.fDimension = check;
            Settings.Default.fSynopsis = check;
            Settings.Default.fTOC = check;
            Settings.Default.fFrontCover = check;
            Settings.Default.fBackCover = check;
            Settings.Default.fThumbs = check;
            Settings.Default.fWebLinls = check;
        }
        private void btnCheckAll_Click(object sender, RoutedEventArgs e)
        {
            CheckAllInetOprions(true);
        }

        private void btnUnCheckAll_Click(object sender, RoutedEventArgs e)
        {
            CheckAllInetOprions(false);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Settings.Default.Save();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Runs before DialogResult is set, because setting DialogResult on a modal window
            // closes it.
            UpdateBindingHelper.UpdateAllSources(this);

            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            WebSearchResult result = this.DataContext as WebSearchResult;
            // Both snapshots are written back, null ones included, so Cancel leaves the synopsis
            // and contents as they were when the dialog opened.
            if (result.Description != targetDescription)
                result.Description = targetDescription;
            if (result.TOC != targetTOC)
                result.TOC = targetTOC;
            // Setting DialogResult closes the dialog, which raises Closing and so also saves the
            // settings.
            this.DialogResult = false;
        }

        private void pctThumbsFront_MouseUp(object sender, MouseButtonEventArgs e)
        {
            WebSearchResult result = this.DataContext as WebSearchResult;
            // The enlarged view needs an image, an enabled Get button and a stored cover path, so
            // a thumbnail with no downloaded file does not open.
            if ((pctThumbsFront.Source != null) && (btnGetFront.IsEnabled) && (!String.IsNullOrEmpty(result.FrontCover)))
            {
                CoverViewerWindow cvw = new CoverViewerWindow(pctThumbsFront.Source);
                cvw.Owner = this;
                cvw.ShowDialog();
            }
        }

        private void pctThumbsBack_MouseUp(object sender, MouseButtonEventArgs e)
        {
            WebSearchResult result = this.DataContext as WebSearchResult;
            if ((pctThumbsBack.Source != null) && (btnGetBack.IsEnabled) && (!String.IsNullOrEmpty(result.BackCover)))
            {
                CoverViewerWindow cvw = new CoverViewerWindow(pctThumbsBack.Source);
                cvw.Owner = this;
                cvw.ShowDialog();
            }
        }

        private void lnkWebLinks_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The absolute URI is handed to the shell, which opens it with the system's default
            // handler.
            String page = e.Uri.AbsoluteUri;
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo(page));
            }
            catch (Exception)
            {
            }
            // Marked handled even when the launch threw, so the Hyperlink does not also try to
            // navigate inside this window.
            e.Handled = true;
        }
    }
}
