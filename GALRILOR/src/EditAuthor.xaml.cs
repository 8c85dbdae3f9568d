/*
 * Edits the DataSet1.AuthorsRow given as DataContext: the name through the binding on
 * txtAuthorName, and the picture from a local file, a download chosen in a picture search window,
 * or a reset. Both image sources are resized and converted to JPEG bytes stored in the row's
 * Image, then the iAuthorImage binding is refreshed. Closing without an OK result rolls back an
 * attached row with RejectChanges, and the isClosing flag stops a late download from writing into
 * the row afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace SoltaRia.GALRILOR
{
    public partial class EditAuthor : Window
    {
        /// <summary>
        /// Set in EditAuthor_Closing and read by image_DownloadCompleted, so an image arriving
        /// after the window starts closing is not stored in the row.
        /// </summary>
        private bool isClosing;

        public EditAuthor()
        {
            InitializeComponent();
            this.Closing += new System.ComponentModel.CancelEventHandler(EditAuthor_Closing);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A Detached row belongs to no table yet (a new author); pushing the text box value to
            // the source at load runs the binding's source update, and any validation on it,
            // before the user types.
            if ((this.DataContext as DataSet1.AuthorsRow).RowState == System.Data.DataRowState.Detached)
            {
                txtAuthorName.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
            txtAuthorName.Focus();
        }

        private void btnChangeImage_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.InitialDirectory = System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath);
                dialog.AddExtension = true;
                dialog.Filter = StringResources.SaveImageFilter;

                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // An unreadable or unsupported file throws before the row is written, and the
                    // empty catch leaves the existing Image as it was.
                    try
                    {
                        BitmapImage bitmapImage = new BitmapImage(new Uri(dialog.FileName));
                        ImageSource resizedImage = ImageHelper.CreateResizedImage(bitmapImage);
                        (this.DataContext as DataSet1.AuthorsRow).Image = ImageHelper.ConvertImageToByteArray(resizedImage, ImageFormat.Jpeg);
                        // UpdateTarget makes the image control reread the row's Image so the
                        // preview shows the new bytes; the binding may be absent, hence the null
                        // check.
                        BindingExpression binding = BindingOperations.GetBindingExpression(iAuthorImage, System.Windows.Controls.Image.SourceProperty);
                        if (binding != null)
                            binding.UpdateTarget();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void btnGoogleImage_Click(object sender, RoutedEventArgs e)
        {
            // With no name there are no search terms, so the search window is not opened.
            if ((this.DataContext as DataSet1.AuthorsRow).IsNameNull())
                return;
            string autorName = (this.DataContext as DataSet1.AuthorsRow).Name;
            GPictureSearch.GPictureSearchWindow window = new GPictureSearch.GPictureSearchWindow();
            // A name in "Last, First" form is reordered, so "Doe, Jane" becomes "Jane Doe"; only
            // the first two parts are kept, so "A, B, C" gives "B A".
            if (autorName.Contains(","))
            {
                string[] names = autorName.Split(Convert.ToChar(","));
                if (names.Length > 1)
                    autorName = string.Format("{0} {1}", names[1].Trim(), names[0].Trim());
            }
            window.SearchTermsEdit.Text = autorName;
            window.Owner = this;
            // A download starts only when the search window returns true and supplies a non-empty
            // URL.
            if (window.ShowDialog() == true)
            {
                if (!string.IsNullOrEmpty(window.FindedImageUrl))
                {
                    txtProgress.Text = "Downloading...";
                    txtProgress.Visibility = System.Windows.Visibility.Visible;
                    // After EndInit the bitmap downloads from the URL in the background; the three
                    // handlers report progress, failure and completion through txtProgress, and
                    // only completion writes the row.
                    BitmapImage fimg = new BitmapImage();
                    fimg.BeginInit();
                    fimg.UriSource = new Uri(window.FindedImageUrl);
                    fimg.CacheOption = BitmapCacheOption.None;
                    fimg.DownloadCompleted += new EventHandler(image_DownloadCompleted);
                    fimg.DownloadProgress += new EventHandler<DownloadProgressEventArgs>(image_DownloadProgress);
                    fimg.DownloadFailed += new EventHandler<ExceptionEventArgs>(image_DownloadFailed);
                    fimg.EndInit();
                }
            }
        }

        private void image_DownloadFailed(object sender, ExceptionEventArgs e)
        {
            // The progress text stays visible showing the error, and the row's image is unchanged.
            txtProgress.Text = "Error";
        }

        private void image_DownloadProgress(object sender, DownloadProgressEventArgs e)
        {
            // Progress is a percentage, shown as, for example, "45%".
            txtProgress.Text =string.Format("{0}%", e.Progress.ToString());
        }

        private void image_DownloadCompleted(object sender, EventArgs e)
        {
            // The progress text is hidden even during closing, but the row's changes may already
            // have been rejected then, so nothing is stored.
            txtProgress.Visibility = System.Windows.Visibility.Collapsed;
            if (isClosing)
                return;
            // The sender is the downloaded BitmapImage, which gets the same resize and JPEG
            // conversion as a local file.
            ImageSource resizedImage = ImageHelper.CreateResizedImage(sender as BitmapImage);
            (this.DataContext as DataSet1.AuthorsRow).Image = ImageHelper.ConvertImageToByteArray(resizedImage, ImageFormat.Jpeg);
            BindingExpression binding = BindingOperations.GetBindingExpression(iAuthorImage, System.Windows.Controls.Image.SourceProperty);
            if (binding != null)
                binding.UpdateTarget();
        }

        private void btnResetImage_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as DataSet1.AuthorsRow).Image = null;
            BindingExpression binding = BindingOperations.GetBindingExpression(iAuthorImage, System.Windows.Controls.Image.SourceProperty);
            if (binding != null)
                binding.UpdateTarget();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window and raises Closing, where the true value
            // keeps the row's edits.
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void EditAuthor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            isClosing = true;
            // Any close without a true DialogResult undoes the edits on an attached row; a
            // detached row is not touched here.
            if (DialogResult != true && (this.DataContext as DataSet1.AuthorsRow).RowState != System.Data.DataRowState.Detached)
            {
                (this.DataContext as DataSet1.AuthorsRow).RejectChanges();
            }
        }
    }
}
