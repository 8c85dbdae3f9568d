/*
 * Edits the publisher row set as DataContext. The row is put into edit mode on load, and its name
 * and image change through bindings and the buttons. The edit is committed on OK and rolled back
 * when the window closes any other way. Images come from a local file or from a URL picked in a
 * picture-search window, and are resized and stored in the row as JPEG bytes. The Closing handler
 * sets isClosing so that a download finishing later is ignored. PublisherValidationRule rejects
 * empty names and names already in App.ds.Publishers.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Data;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for EditPublisher.xaml
    /// </summary>
    public partial class EditPublisher : Window
    {
        /// <summary>
        /// Set once closing starts and checked by image_DownloadCompleted, so a late download does
        /// not write into a row whose edit was already ended or cancelled.
        /// </summary>
        private bool isClosing;

        public EditPublisher()
        {
            InitializeComponent();

            this.Closing += new CancelEventHandler(EditPublisher_Closing);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A detached row is not yet in a table; pushing the text box value into it makes any
            // validation rules on that binding run against the current text.
            if ((this.DataContext as DataSet1.PublishersRow).RowState == System.Data.DataRowState.Detached)
            {
                txtPublisherName.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }

            (this.DataContext as DataSet1.PublishersRow).BeginEdit();
            txtPublisherName.Focus();
        }

        private void btnChangeImage_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog())
            {
                open.InitialDirectory = System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath);
                open.AddExtension = true;
                open.Filter = StringResources.SaveImageFilter;
                System.Windows.Forms.DialogResult result = open.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // Any failure loading, resizing or converting the file is swallowed, and
                    // because the row is assigned last, its Image stays unchanged.
                    try
                    {
                        BitmapImage image = new BitmapImage(new Uri(open.FileName));

                        System.Windows.Media.ImageSource resizedImage = ImageHelper.CreateResizedImage(image);

                        (this.DataContext as DataSet1.PublishersRow).Image = ImageHelper.ConvertImageToByteArray(resizedImage, ImageFormat.Jpeg);

                        //обновляем картинку
                        BindingExpression be = BindingOperations.GetBindingExpression(iPublisherImage, Image.SourceProperty);

                        // UpdateTarget makes the Image control re-read the row's Image; be is null
                        // when Image.Source has no binding.
                        if (be != null)
                            be.UpdateTarget();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void btnGoogleImage_Click(object sender, RoutedEventArgs e)
        {
            // A name is needed to build the query; for example, the name Acme searches for "Acme
            // logo".
            if ((this.DataContext as DataSet1.PublishersRow).IsNameNull())
                return;

            GPictureSearch.GPictureSearchWindow gpictureSearchWindow = new GPictureSearch.GPictureSearchWindow();
            string publisherName = (this.DataContext as DataSet1.PublishersRow).Name;
            gpictureSearchWindow.SearchTermsEdit.Text = string.Format("{0} logo", publisherName);
            gpictureSearchWindow.Owner = this;
           
            // ShowDialog returns a nullable bool, and Value is true only when the search window
            // set DialogResult to true.
            if (gpictureSearchWindow.ShowDialog().Value)
            {
                 if (!string.IsNullOrEmpty(gpictureSearchWindow.FindedImageUrl))
                 {
                        txtProgress.Text = "Downloading...";
                        txtProgress.Visibility = Visibility.Visible;
                        //загружаем картинку
                        BitmapImage image = new BitmapImage();
                        // The source and handlers are attached between BeginInit and EndInit; with
                        // a remote Uri the download runs after EndInit and reports back through
                        // the three handlers while this method returns.
                        image.BeginInit();
                        image.UriSource = new Uri(gpictureSearchWindow.FindedImageUrl);
                        image.CacheOption = BitmapCacheOption.None;
                        image.DownloadCompleted += new EventHandler(image_DownloadCompleted);
                        image.DownloadProgress += new EventHandler<DownloadProgressEventArgs>(image_DownloadProgress);
                        image.DownloadFailed += new EventHandler<System.Windows.Media.ExceptionEventArgs>(image_DownloadFailed);
                        image.EndInit();
                    
                }
            }
        }

        void image_DownloadFailed(object sender, System.Windows.Media.ExceptionEventArgs e)
        {
            txtProgress.Text = "Error";
        }

        void image_DownloadProgress(object sender, DownloadProgressEventArgs e)
        {
            // For example, a Progress of 42 shows "42%".
            txtProgress.Text = string.Format("{0}%", e.Progress.ToString());
        }

        void image_DownloadCompleted(object sender, EventArgs e)
        {
                    txtProgress.Visibility = Visibility.Hidden;
                    // The progress text is hidden first; then the image is dropped if the window
                    // is closing, since the row's edit has already been committed or cancelled.
                    if (isClosing)
                        return;

                    // sender is the BitmapImage created in btnGoogleImage_Click.
                    System.Windows.Media.ImageSource resizedImage = ImageHelper.CreateResizedImage(sender as BitmapImage);
                    (this.DataContext as DataSet1.PublishersRow).Image = ImageHelper.ConvertImageToByteArray(resizedImage, ImageFormat.Jpeg);

                    //обновляем картинку
                    BindingExpression be = BindingOperations.GetBindingExpression(iPublisherImage, Image.SourceProperty);

                    if (be != null)
                        be.UpdateTarget();
        }
        
        
        /// <summary>
        /// Sets the row's Image to null and refreshes the bound Image control to match.
        /// </summary>
        private void btnResetImage_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as DataSet1.PublishersRow).Image = null;

            //обновляем картинку
            BindingExpression be = BindingOperations.GetBindingExpression(iPublisherImage, Image.SourceProperty);

            if (be != null)
                be.UpdateTarget();
        }

        /// <summary>
        /// EndEdit commits the edit begun in Window_Loaded; setting DialogResult closes the window,
        /// and Closing then sees true and skips the rollback.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as DataSet1.PublishersRow).EndEdit();
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing the window this way makes the Closing handler roll the row back.
            this.DialogResult = false;
        }

        private void EditPublisher_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            isClosing = true;
            // A null DialogResult, as when the window is closed without a button, counts as a
            // cancel.
            if (!(this.DialogResult ?? false))
            {
                // RejectChanges is only called for rows in a table; a detached row just has its
                // pending edit cancelled.
                if ((this.DataContext as DataSet1.PublishersRow).RowState != System.Data.DataRowState.Detached)
                    (this.DataContext as DataSet1.PublishersRow).RejectChanges();
                (this.DataContext as DataSet1.PublishersRow).CancelEdit();
            }
        }
    }

    /// <summary>
    /// Rejects null or empty names and any name equal to an existing publisher's name ignoring
    /// case; for example, "acme" is refused when "ACME" exists.
    /// </summary>
    public class PublisherValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if ((value == null) || (string.IsNullOrEmpty(value.ToString())))
            {
                return new ValidationResult(false, StringResources.GALRILOR_nameempty);
            }

            var publisher = (from a in App.ds.Publishers
                            where (string.Compare(a.Name, value.ToString(), true) == 0) //ignoring case 
                            select a.Name).FirstOrDefault();

            if(publisher != null)
                return new ValidationResult(false, string.Format(StringResources.EditPublisher_inlist, value));
            
            return ValidationResult.ValidResult;
        }
    }
}
