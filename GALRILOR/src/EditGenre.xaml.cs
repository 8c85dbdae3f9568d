/*
 * Edits one genre row that arrives as the window's DataContext, letting the user rename it, pick a
 * parent genre, and set, download or clear its image. Loading builds the parent list from the
 * shared App.ds.Genre table, leaving out the genre and all its descendants. Each image change is
 * written straight into the row as resized JPEG bytes, and the image binding is then refreshed by
 * hand. Closing without OK rolls back the edits of a row already in the table, and the closing
 * flag stops a late download from touching the row. GenreValidationRule rejects names that are
 * empty or already present in the table, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Forms;
using SoltaRia.GALRILOR.GPictureSearch;
using System.Windows.Threading;
using System.IO;
using System.Data;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for EditGenre.xaml
    /// </summary>
    public partial class EditGenre : Window
    {
        /// <summary>
        /// Set once the window starts closing. image_DownloadCompleted checks it so that an image
        /// arriving afterwards is not written into a row whose changes were already kept or rolled
        /// back.
        /// </summary>
        private bool isClosing;

        public EditGenre()
        {
            InitializeComponent();
            this.Closing += new System.ComponentModel.CancelEventHandler(EditGenre_Closing);

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A new row not yet added to a table is Detached. Pushing the text box's current text
            // into it right away gives the row its Name from the start.
            if (((DataSet1.GenreRow)this.DataContext).RowState == System.Data.DataRowState.Detached)
                txtGenreName.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).UpdateSource();

            int gen_id = ((DataSet1.GenreRow)this.DataContext).Gen_Id;
            List<int> lstGen_Id = new List<int>();
            // Collects the ids of every descendant of this genre. Example: with genres 1 → 2 → 3
            // and genre 1 open, lstGen_Id becomes {2, 3}.
            GetChildGenres(lstGen_Id, gen_id);

            // Leaving out the genre itself and its descendants means no choice of parent can make
            // the genre its own ancestor.
            var lst = from genre in App.ds.Genre
                      where genre.Gen_Id != gen_id && !lstGen_Id.Contains(genre.Gen_Id)
                      select genre;

            cmbParentGenre.ItemsSource = lst.AsDataView<DataSet1.GenreRow>();
            txtGenreName.Focus();
        }

        /// <summary>
        /// Walks down the Parent_Id links depth-first, appending each child's id and then the ids
        /// of that child's children. Each call scans the whole Genre table.
        /// </summary>
        private void GetChildGenres(List<int> lstGen_Id, int gen_id)
        {
            var lst = from genre in App.ds.Genre
                      where genre.Parent_Id == gen_id
                      select genre;

            foreach (DataSet1.GenreRow row in lst)
            {
                lstGen_Id.Add(row.Gen_Id);
                GetChildGenres(lstGen_Id, row.Gen_Id);
            }
        }

        /// <summary>
        /// Add picture...
        /// </summary>
        private void btnChangeImage_Click(object sender, RoutedEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath);
                dialog.AddExtension = true;
                dialog.Filter = StringResources.SaveImageFilter;
                DialogResult result = dialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // If loading, resizing or converting throws, the assignment to Image is
                        // never reached and the row keeps its old image.
                        BitmapImage bimgOriginal = new BitmapImage(new Uri(dialog.FileName));
                        ImageSource imgResized = ImageHelper.CreateResizedImage(bimgOriginal);
                        ((DataSet1.GenreRow)this.DataContext).Image = ImageHelper.ConvertImageToByteArray(imgResized, ImageFormat.Jpeg);
                        // The row raises no change notification for Image, so the Image control's
                        // binding is told to re-read its source. With no binding present, nothing
                        // is refreshed.
                        var be = BindingOperations.GetBindingExpression(iGenreImage, System.Windows.Controls.Image.SourceProperty);
                        if (be != null)
                            be.UpdateTarget();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Google Image Search
        /// </summary>
        private void btnGoogleImage_Click(object sender, RoutedEventArgs e)
        {
            // A genre with no name gives nothing to search for, so the button does nothing.
            if (((DataSet1.GenreRow)this.DataContext).IsNameNull())
                return;

            GPictureSearchWindow gpiw = new GPictureSearchWindow();
            string genreName = ((DataSet1.GenreRow)this.DataContext).Name;
            // Example: a genre named Jazz starts the search as "Jazz logo".
            gpiw.SearchTermsEdit.Text = string.Format("{0} logo", genreName);
            gpiw.Owner = this;
            bool? b = gpiw.ShowDialog();
            if ((bool)b)
            {
                if (!string.IsNullOrEmpty(gpiw.FindedImageUrl))
                {
                    txtProgress.Text = "Downloading...";
                    txtProgress.Visibility = Visibility.Visible;
                    // The download runs in the background. EndInit starts it, and the three
                    // handlers report progress, failure and completion back on this window.
                    BitmapImage bimgDis = new BitmapImage();
                    bimgDis.BeginInit();
                    bimgDis.UriSource = new Uri(gpiw.FindedImageUrl);
                    bimgDis.CacheOption = BitmapCacheOption.None; //!!! to avoid cache
                    bimgDis.DownloadCompleted += new EventHandler(image_DownloadCompleted);
                    bimgDis.DownloadProgress += new EventHandler<DownloadProgressEventArgs>(image_DownloadProgress);
                    bimgDis.DownloadFailed += new EventHandler<ExceptionEventArgs>(image_DownloadFailed);
                    bimgDis.EndInit();
                }
            }
        }

        /// <summary>
        /// The progress text stays visible showing the failure, and the row is not changed.
        /// </summary>
        void image_DownloadFailed(object sender, ExceptionEventArgs e)
        {
            txtProgress.Text = "Error";
        }

        void image_DownloadProgress(object sender, DownloadProgressEventArgs e)
        {
            // e.Progress is a percentage, so the text reads like 45%.
            txtProgress.Text = string.Format("{0}%", e.Progress.ToString());
        }

        void image_DownloadCompleted(object sender, EventArgs e)
        {
            txtProgress.Visibility = Visibility.Collapsed;
            // Once closing has started, the row's edits are already final or rolled back, so a
            // late image is dropped.
            if (isClosing)
                return;
            // Applies the same resize and JPEG conversion used for a local file, here to the
            // downloaded BitmapImage that raised the event.
            ImageSource imgResized = ImageHelper.CreateResizedImage(sender as BitmapImage);
            ((DataSet1.GenreRow)this.DataContext).Image = ImageHelper.ConvertImageToByteArray(imgResized, ImageFormat.Jpeg);
            var be = BindingOperations.GetBindingExpression(iGenreImage, System.Windows.Controls.Image.SourceProperty);
            if (be != null)
                be.UpdateTarget();
        }

        /// <summary>
        /// Remove picture...
        /// </summary>
        private void btnResetImage_Click(object sender, RoutedEventArgs e)
        {
            ((DataSet1.GenreRow)this.DataContext).Image = null;
            // Refreshes the image control after the row's Image is cleared, for the same reason as
            // in btnChangeImage_Click.
            var be = BindingOperations.GetBindingExpression(iGenreImage, System.Windows.Controls.Image.SourceProperty);
            if (be != null)
                be.UpdateTarget();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window, which runs EditGenre_Closing with the result
            // already true.
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void EditGenre_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            isClosing = true;
            // Cancel, or any other close without OK, undoes the edits to a row already in the
            // table. A new Detached row is not rolled back here.
            if (this.DialogResult != true && ((DataSet1.GenreRow)this.DataContext).RowState != System.Data.DataRowState.Detached)
                ((DataSet1.GenreRow)this.DataContext).RejectChanges();
        }
    }

    public class GenreValidationRule : ValidationRule
    {
        /// <summary>
        /// Returns an error for a null or empty value, or for a name matching any existing genre
        /// name while ignoring case. Example: "jazz" is rejected when the table holds "Jazz",
        /// because string.Compare with ignoreCase true returns 0.
        /// </summary>
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
                return new ValidationResult(false, StringResources.GALRILOR_nameempty);

            var query = from a in App.ds.Genre
                        where string.Compare(a.Name, value.ToString(), true) == 0
                        select a.Name;

            string s = query.FirstOrDefault();

            if (s != null)
                return new ValidationResult(false, string.Format(StringResources.EditGenre_inlist, value));

            return ValidationResult.ValidResult;
        }
    }
}
