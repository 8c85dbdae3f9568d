/*
 * A dialog that merges fields from other web search results into one target result, which is the
 * DataContext. The combo box lists the other results as donors. Most copy buttons only change
 * control text. Description and TOC are written to the target at once, so the constructor
 * snapshots them, together with the thumbnail, for Cancel to restore. OK writes the thumbnail,
 * dimensions, authors and genre explicitly, then pushes every binding to its source.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace SoltaRia.GALRILOR.WebSearch
{
    /// <summary>
    /// Interaction logic for MergeWebSearchResults.xaml
    /// </summary>
    public partial class MergeWebSearchResults : Window
    {
        /// <summary>
        /// These snapshots are taken in the constructor, before any button can change the target.
        /// </summary>
        string targetDescription;
        string targetTOC;
        byte[] targetByteThumb;
        // Donor whose dimensions were copied with btnDimension; null until that button is used.
        WebSearchResult dimensionDonor;

        public MergeWebSearchResults(WebSearchResult webSearchResult,
            ObservableCollection<WebSearchResult> sourceResult)
        {
            InitializeComponent();
            DataContext = webSearchResult;

            // The target itself is excluded from the donors by reference comparison.
            cmbResults.ItemsSource = sourceResult.Where(r => r != webSearchResult);
            // lstAuthors gets its own copy of the names. The target's ListAuthors is rebuilt from
            // it only on OK.
            foreach (string author in webSearchResult.ListAuthors)
            {
                lstAuthors.Items.Add(author);
            }
            targetDescription = webSearchResult.Description;
            targetTOC = webSearchResult.TOC;
            targetByteThumb = webSearchResult.ByteThumb;
        }

        private void btnTitle_Click(object sender, RoutedEventArgs e)
        {
            // Copy buttons like this one change only control text. UpdateAllSources in OK is what
            // pushes bound control values to their sources.
            txtTitle.Text = txtTitleSource.Text;
        }

        private void btnAuthors_Click(object sender, RoutedEventArgs e)
        {
            // Replaces the author list rather than merging it: the list is cleared, then each
            // source item is added in order.
            lstAuthors.Items.Clear();
            foreach (var item in lstAuthorsSource.Items)
            {
                lstAuthors.Items.Add(item);
            }
        }

        private void btnpublisher_Click(object sender, RoutedEventArgs e)
        {
            txtPublisher.Text = txtPublisherSource.Text;
        }

        private void btnSeries_Click(object sender, RoutedEventArgs e)
        {
            txtSerie.Text = txtSerieSource.Text;
        }

        private void btnDate_Click(object sender, RoutedEventArgs e)
        {
            // The date is copied as it is, including an empty date.
            dtp.SelectedDate = dtpSource.SelectedDate;
        }

        private void btnIsbn10_Click(object sender, RoutedEventArgs e)
        {
            txtISBN.Text = txtISBNSource.Text;
        }

        private void btnIsbn13_Click(object sender, RoutedEventArgs e)
        {
            txtIsbn13.Text = txtIsbn13Source.Text;
        }

        private void btnPages_Click(object sender, RoutedEventArgs e)
        {
            txtPages.Text = txtPagesSource.Text;
        }

        private void btnEdition_Click(object sender, RoutedEventArgs e)
        {
            txtEdition.Text = txtEditionSource.Text;
        }

        private void btnGenres_Click(object sender, RoutedEventArgs e)
        {
            // Only the single genre picked in the combo box is copied; OK writes it as the first genre.
            if (cmbGenresSource.SelectedItem != null)
                txtGenres.Text = cmbGenresSource.SelectedItem.ToString();
        }

        private void btnBinding_Click(object sender, RoutedEventArgs e)
        {
            txtBinding.Text = txtBindingSource.Text;
        }

        private void btnWeight_Click(object sender, RoutedEventArgs e)
        {
            txtWeight.Text = txtWeightSource.Text;
        }
        private void btbnPrice_Click(object sender, RoutedEventArgs e)
        {
            txtPrice.Text = txtPriceSource.Text;
        }
        private void btnDimension_Click(object sender, RoutedEventArgs e)
        {
            WebSearchResult selectedResult = cmbResults.SelectedItem as WebSearchResult;
            if (selectedResult != null)
            {
                // This sets the display text and remembers the donor. OK copies the three
                // dimensions from this donor.
                dimensionDonor = selectedResult;
                // The order is height, length, width. For example, Height 24, Lenght 16 and Width
                // 3 display as "24x16x3".
                txtDim.Text = string.Format("{0}x{1}x{2}",
                    selectedResult.Height, selectedResult.Lenght, selectedResult.Width);
            }
        }

        private void btnThumb_Click(object sender, RoutedEventArgs e)
        {
            WebSearchResult selectedResult = cmbResults.SelectedItem as WebSearchResult;
            if (selectedResult != null)
            {
                // This only changes the displayed image. It becomes bytes in OK.
                pctThumb.Source = ImageHelper.ConvertByteArraytoImage(selectedResult.ByteThumb, 0, 0);
            }
        }

        private void btnDescription_Click(object sender, RoutedEventArgs e)
        {
            WebSearchResult webResult = this.DataContext as WebSearchResult;
            if (webResult != null)
            {
                WebSearchResult selectedResult = cmbResults.SelectedItem as WebSearchResult;
                if (selectedResult != null)
                    webResult.Description = selectedResult.Description;
            }
        }

        private void btnTOC_Click(object sender, RoutedEventArgs e)
        {
            WebSearchResult webResult = this.DataContext as WebSearchResult;
            if (webResult != null)
            {
                WebSearchResult selectedResult = cmbResults.SelectedItem as WebSearchResult;
                if (selectedResult != null)
                    webResult.TOC = selectedResult.TOC;
            }
        }

        /// <summary>
        /// Thumbnail and authors are written back only when a donor is selected, dimensions only
        /// after btnDimension copied them. The bound text fields are always pushed to the source.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            WebSearchResult webResult = this.DataContext as WebSearchResult;
            WebSearchResult selectedResult = cmbResults.SelectedItem as WebSearchResult;

            if (selectedResult != null && webResult != null)
            {
                // Whatever pctThumb currently shows is re-encoded as PNG, whether or not btnThumb
                // was used.
                webResult.ByteThumb = ImageHelper.ConvertImageToByteArray(pctThumb.Source, ImageFormat.Png);

                if (dimensionDonor != null)
                {
                    webResult.Width = dimensionDonor.Width;
                    webResult.Height = dimensionDonor.Height;
                    webResult.Lenght = dimensionDonor.Lenght;
                }

                // The target's authors are replaced by the contents of lstAuthors, then
                // UpdateAuthors is called on the rebuilt list.
                webResult.ListAuthors.Clear();
                foreach (var item in lstAuthors.Items)
                {
                    webResult.ListAuthors.Add(item.ToString());
                }
                

                webResult.UpdateAuthors();
            }

            // The genre box binds ListGenres[0], which an empty list does not have: its text goes in as
            // the first genre.
            if (webResult != null && webResult.ListGenres.Count == 0 && !string.IsNullOrEmpty(txtGenres.Text))
                webResult.ListGenres.Add(txtGenres.Text);
            // This runs after the explicit writes above, so bound controls are pushed last.
            UpdateBindingHelper.UpdateAllSources(this);
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            WebSearchResult webResult = this.DataContext as WebSearchResult;

            // All three snapshots are restored, even when they are null.
            webResult.Description = targetDescription;
            webResult.TOC = targetTOC;
            webResult.ByteThumb = targetByteThumb;
            // Setting DialogResult to false closes the dialog.
            DialogResult = false;
        }
}
}
