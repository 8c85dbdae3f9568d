using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Interaction logic for EditSeries.xaml: edits the SeriesRow given as DataContext.
    /// </summary>
    public partial class EditSeries : Window
    {
        public EditSeries()
        {
            InitializeComponent();

            this.Closing += new CancelEventHandler(EditSeries_Closing);
        }

        private DataSet1.SeriesRow Row
        {
            get { return this.DataContext as DataSet1.SeriesRow; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Row.RowState == System.Data.DataRowState.Detached)
            {
                // A new row has its preset name pushed through the binding at once, so the
                // validation rule checks that name before the user types anything.
                txtSeriesName.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }

            // The edit started here is ended by OK, or cancelled when the window closes any other
            // way.
            Row.BeginEdit();
            txtSeriesName.Focus();
        }

        private void btnChangeImage_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog())
            {
                open.Filter = StringResources.SaveImageFilter;
                if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        BitmapImage image = new BitmapImage(new Uri(open.FileName));
                        // The picked picture is resized and stored as JPEG bytes. If it cannot be
                        // loaded or converted, the row keeps its old image.
                        Row.Image = ImageHelper.ConvertImageToByteArray(ImageHelper.CreateResizedImage(image), ImageFormat.Jpeg);
                        UpdateImage();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void btnResetImage_Click(object sender, RoutedEventArgs e)
        {
            Row.Image = null;
            UpdateImage();
        }

        private void UpdateImage()
        {
            // The DataContext is the bare row, which raises no change notification, so the image
            // binding is refreshed by hand after every change to Image.
            BindingExpression be = BindingOperations.GetBindingExpression(iSeriesImage, Image.SourceProperty);
            if (be != null)
                be.UpdateTarget();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Row.EndEdit();
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void EditSeries_Closing(object sender, CancelEventArgs e)
        {
            // Closing with the title bar button leaves DialogResult null, which counts the same as
            // Cancel.
            if (!(this.DialogResult ?? false))
            {
                // Only a row already in the table has saved values to return to; a new, detached
                // row is only cancelled.
                if (Row.RowState != System.Data.DataRowState.Detached)
                    Row.RejectChanges();
                Row.CancelEdit();
            }
        }
    }

    /// <summary>
    /// Rejects empty names and any name already in the series table, ignoring case.
    /// </summary>
    public class SeriesValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if ((value == null) || (string.IsNullOrEmpty(value.ToString())))
            {
                return new ValidationResult(false, StringResources.GALRILOR_nameempty);
            }

            // The match ignores case, so "Dune" is refused when "DUNE" is already listed.
            var series = (from a in App.ds.Series
                          where (string.Compare(a.Name, value.ToString(), true) == 0)
                          select a.Name).FirstOrDefault();

            if (series != null)
                return new ValidationResult(false, string.Format(StringResources.EditSeries_inlist, value));

            return ValidationResult.ValidResult;
        }
    }
}
