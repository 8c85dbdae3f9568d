/*
 * WPF binding helpers for book records: value converters, template selectors, validation rules and
 * a file-name comparer. Most converters take a book id or row and look it up in the shared dataset
 * `App.ds` (or, for descriptions, query `App.adapterBooks.Connection` directly). Cover and file
 * paths are built by joining a drive's `Letter` with a path stored on the book row.
 * `DescriptionConverter` reuses `RichTextboxAssistant.BoundDocument` to turn stored rich text into
 * one line of plain text. The template selectors pick a named resource from the presenter, driven
 * either by a saved view setting or by the bound item.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using SoltaRia.GALRILOR.Scan;
using SoltaRia.GALRILOR.WPFRichTextBox.AttachedProperties;
using PdfSharp.Drawing;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Two-way converter that is true when the bound value equals the expected value given as the
    /// converter parameter.
    /// </summary>
    [ValueConversion(typeof(bool?), typeof(bool))]
    public class SuccessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter must be a "True" or "False" string; anything else makes
            // `Boolean.Parse` throw.
            bool expectedValue = Boolean.Parse(parameter.ToString());

            if (value == null) return false;
            // Negated XOR is equality. For example, value true with parameter "False" gives true ^
            // false = true, negated to false. A null value always gives false.
            return !((bool)value ^ expectedValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool expectedValue = Boolean.Parse(parameter.ToString());
            // Equality is symmetric, so the same formula maps the target state back to the source.
            return !((bool)value ^ expectedValue);
        }
    }

    /// <summary>
    /// One-way converter from a book id to that book's description, flattened to a single line of
    /// plain text.
    /// </summary>
    public class DescriptionConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo cultureInfo)
        {
            string output = string.Empty;
            try
            {
                // OleDb parameters are positional, so the `?` is filled by the first added
                // parameter and its name is ignored.
                var comSelect = "SELECT Book_Id, Description FROM Books WHERE Book_Id = ?";
                using (OleDbCommand cmdSelect = new OleDbCommand(comSelect, App.adapterBooks.Connection))
                {
                    cmdSelect.Parameters.AddWithValue("@Book_Id", int.Parse(value.ToString()));
                    // `SequentialAccess` requires columns to be read in ascending order; only
                    // column 1 is read here. If several rows match, the last non-null description
                    // wins.
                    using (OleDbDataReader readerSelect = cmdSelect.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {

                        while (readerSelect.Read())
                        {
                            if (!readerSelect.IsDBNull(1))
                                output = readerSelect.GetString(1);
                        }
                    }
                }

                // An empty or null description skips rendering and returns an empty string.
                if (!string.IsNullOrEmpty(output))
                {
                    // An off-screen `RichTextBox` lets the attached property's callback parse the
                    // stored text, as RTF, Section XAML or converted HTML, before it is exported
                    // as plain text.
                    System.Windows.Controls.RichTextBox richTextBox = new System.Windows.Controls.RichTextBox();
                    //Bind the source
                    richTextBox.SetValue(RichTextboxAssistant.BoundDocument, output);
                    TextRange txtDocument = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);

                    using (MemoryStream stream = new MemoryStream())
                    {
                        txtDocument.Save(stream, DataFormats.Text);
                        if (stream.Length > 0)
                        {
                            output = Encoding.UTF8.GetString(stream.ToArray());
                            if (!string.IsNullOrEmpty(output))
                            {
                                // All line breaks are removed, so multi-paragraph descriptions run
                                // together on one line.
                                output = output.Replace(Environment.NewLine, string.Empty).Replace("\r\n", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
                            }
                        }
                        return output;
                    }
                }
            }
            catch (Exception)
            {
            }

            return output;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo cultureInfo)
        {
            throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
        }
    }

    /// <summary>
    /// Reorders a "Last, First" author string to "First Last". For example, "Smith, John" becomes
    /// "John Smith".
    /// </summary>
    public class AuthorViseVerseConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo cultureInfo)
        {
            string author = value.ToString();
            if (!string.IsNullOrEmpty(author))
            {
                // Only the first two comma-separated parts are used: "A, B, C" becomes "B A". A
                // string without a comma is returned unchanged.
                string[] bits = author.Split(new char[] { ',' });
                if (bits.Length > 1)
                    return string.Format("{0} {1}", bits[1].Trim(), bits[0].Trim());
                else
                    return author;
            }

            return string.Empty;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo cultureInfo)
        {
            throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
        }
    }

    /// <summary>
    /// Chooses the thumbnail item template from the saved setting `WPFThumbView_SelectedTemplate`.
    /// Indexes 0 to 5 map to resource keys; any other value returns null.
    /// </summary>
    public class ThumbViewTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ContentPresenter presenter = container as ContentPresenter;
            if (presenter != null)
            {
                switch (Properties.Settings.Default.WPFThumbView_SelectedTemplate)
                {
                    case 0:
                        if (presenter != null)
                            return presenter.FindResource("Detailed") as DataTemplate;
                        break;
                    case 1:
                        if (presenter != null)
                            return presenter.FindResource("Simple") as DataTemplate;
                        break;
                    case 2:
                            if(presenter != null)
                            return presenter.FindResource("Volume") as DataTemplate;
                        break;
                        // The large volume view picks a horizontal template for landscape covers.
                        // It uses `FrontPathCoverConverter` to find the front cover file.
                        case 3:
                            if (presenter != null)
                            {

                                try
                                {
                                    FrontPathCoverConverter converter = new FrontPathCoverConverter();
                                    object frontpath = converter.Convert(item, null, null, null);
                                    if (frontpath != null && !String.IsNullOrEmpty(frontpath.ToString()) && File.Exists(frontpath.ToString()))
                                    {
                                        System.Drawing.Size imageSize = ImageHeader.GetDimensions(frontpath.ToString());
                                        // Height equal to width counts as landscape. For example,
                                        // 300×200 is landscape and 200×300 is portrait.
                                        ImageOrientation originalOrientation = (imageSize.Height > imageSize.Width) ? ImageOrientation.Portrait : ImageOrientation.Landscape;
                                        if (originalOrientation == ImageOrientation.Landscape)
                                        {
                                            return presenter.FindResource("VolumeLargeH") as DataTemplate;
                                        }
                                    }
                                }
                                catch{}
                           
                                return presenter.FindResource("VolumeLarge") as DataTemplate;
                            }
                        break;
                    case 4:
                        if (presenter != null)
                            return presenter.FindResource("Bookshelf") as DataTemplate;
                        break;
                    case 5:
                        if (presenter != null)
                            return presenter.FindResource("BookshelfLarge") as DataTemplate;
                        break;
                }

            }

            return null;
        }
    }

    /// <summary>
    /// Chooses the list item template from `WPFListView_SelectedTemplate`. Only 0, 1 and 2 are
    /// mapped; other values return null.
    /// </summary>
    public class ListViewTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ContentPresenter presenter = container as ContentPresenter;
            if (presenter != null)
            {
                switch (Properties.Settings.Default.WPFListView_SelectedTemplate)
                {
                    case 0:
                        if (presenter != null)
                            return presenter.FindResource("Simple") as DataTemplate;
                        break;
                    case 1:
                        if (presenter != null)
                            return presenter.FindResource("Classic") as DataTemplate;
                        break;
                    case 2:
                        if (presenter != null)
                            return presenter.FindResource("Detailed") as DataTemplate;
                        break;
                }

            }

            return null;
        }
    }

    /// <summary>
    /// Shows a numeric value rounded to a whole number.
    /// </summary>
    public class DecimaltoIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            double newValue = 0;
            if (value != null && double.TryParse(value.ToString(), out newValue))
            {
                // "F0" rounds, so "12.6" shows as "13". Parsing uses the current culture, while
                // formatting uses the binding's culture.
                return newValue.ToString("F0", cultureInfo);
            }
            else
            {
                // Null or unparseable input shows as "0".
                return newValue.ToString();
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
        }
    }

    public class IsNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            // Treats database nulls the same as CLR nulls.
            return (value == DBNull.Value) || value == null;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
        }
    }

    /// <summary>
    /// Null or empty input is accepted, so the ISBN-13 field is optional; only a non-empty value
    /// has to pass `ISBN.CheckISBN13`.
    /// </summary>
    public class ISBN13ValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value != null)
            {
                string isbn13 = value.ToString();

                if (!string.IsNullOrEmpty(isbn13))
                {

                    if (ISBN.CheckISBN13(isbn13))
                        return ValidationResult.ValidResult;
                    else
                        return new ValidationResult(false, "ISBN-13 is not Correct!!!");
                }
            }
            return ValidationResult.ValidResult;
        }
    }

    /// <summary>
    /// Same rule as the ISBN-13 rule: empty passes, and a non-empty value must pass
    /// `ISBN.CheckISBN10`.
    /// </summary>
    public class ISBN10ValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value != null)
            {
                string isbn10 = value.ToString();

                if (!string.IsNullOrEmpty(isbn10))
                {

                    if (ISBN.CheckISBN10(isbn10))
                        return new ValidationResult(true, null);
                    else
                        return new ValidationResult(false, "ISBN-10 is not Correct!!!");
                }

            }
            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// Converts a book id to image bytes: the front cover file if one can be found, otherwise a
    /// generated placeholder.
    /// </summary>
    public class FrontByteConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            string filePath = string.Empty;
            int book_id = int.Parse(value.ToString());
            DataSet1.BooksRow front = App.ds.Books.FindByBook_Id(book_id);
            if (front != null)
            {
                // The drive is matched only when the book's `Drive_Front` is not null.
                string dlatter = App.ds.Drives.Where(d => (front.Drive_Front == d.Drive_Id && front.IsDrive_FrontNull() == false)).Select(d => d.Letter).FirstOrDefault();
                if (dlatter != null && front.IsFrontNull() == false && !string.IsNullOrEmpty(front.Front))
                {
                    // For example, `Letter` "D:\" with `Front` "covers\a.jpg" gives
                    // "D:\covers\a.jpg".
                    filePath = System.IO.Path.Combine(dlatter, front.Front);
                    if (!string.IsNullOrEmpty(filePath) && (System.IO.File.Exists(filePath)))
                    {
                        return System.IO.File.ReadAllBytes(filePath);
                    }
                }
                // Reached when the drive, the stored path or the file itself is missing. It
                // returns a 170×250 default image showing the book title.
                return TDBook.DefaultImage.CreateImage(170, 250, front.Title);
            }

            // An id with no book row yields null.
            return null;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

    }

    /// <summary>
    /// Converts a book id to the front cover path, without checking that the file exists. Returns
    /// an empty string when the drive or `Front` is missing.
    /// </summary>
    public class FrontPathCoverConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            string filePath = string.Empty;
            int book_id = int.Parse(value.ToString());
            DataSet1.BooksRow front = App.ds.Books.Where(b => b.Book_Id == book_id).FirstOrDefault();
            string dlatter = App.ds.Drives.Where(d => (front.Drive_Front == d.Drive_Id && front.IsDrive_FrontNull() == false)).Select(d => d.Letter).FirstOrDefault();
            if (dlatter != null && !string.IsNullOrEmpty(front.Front))
            {
                filePath = System.IO.Path.Combine(dlatter, front.Front);
                return filePath;
            }
            return filePath;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Back-cover counterpart of `FrontPathCoverConverter`, using `Drive_Back` and `Back`.
    /// </summary>
    public class BackPathCoverConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            string filePath = string.Empty;
            int book_id = int.Parse(value.ToString());
            DataSet1.BooksRow back = App.ds.Books.Where(b => b.Book_Id == book_id).FirstOrDefault();
            string dlatter = App.ds.Drives.Where(d => (back.Drive_Back == d.Drive_Id && back.IsDrive_BackNull() == false)).Select(d => d.Letter).FirstOrDefault();
            if (dlatter != null && !string.IsNullOrEmpty(back.Back))
            {
                filePath = System.IO.Path.Combine(dlatter, back.Back);
            }
            return filePath;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Builds the full path of a book's file from its drive letter and `Location`.
    /// </summary>
    public class FileConverter : IValueConverter
    {

        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            string filePath = string.Empty;

            System.Data.DataRowView rowView = value as System.Data.DataRowView;
            DataSet1.BooksRow bookrow = null;
            // Accepts either a `DataRowView` wrapping a books row or a `BooksRow` itself; anything
            // else yields an empty path.
            if (rowView != null && rowView.Row != null)
            {
                bookrow = rowView.Row as DataSet1.BooksRow;
            }
            else
            {
                bookrow = value as DataSet1.BooksRow;
            }

            if (bookrow != null)
            {
                string dlatter = App.ds.Drives.Where(d => (bookrow.IsDrive_IdNull() == false && d.Drive_Id == bookrow.Drive_Id)).Select(d => d.Letter).FirstOrDefault();
                if (dlatter != null && !string.IsNullOrEmpty(bookrow.Location))
                {
                    filePath = System.IO.Path.Combine(dlatter, bookrow.Location);
                }
            }

            return filePath;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Sorts paths by file name only, ignoring directories and case. For example, "C:\x\b.pdf"
    /// sorts after "D:\a.pdf".
    /// </summary>
    public class FileNameCompare : System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(object a, object b)
        {
            string file1 = System.IO.Path.GetFileName(a.ToString());
            string file2 = System.IO.Path.GetFileName(b.ToString());

            return String.Compare(file1, file2, true);
        }
    }

    /// <summary>
    /// A scan result with more than one ISBN-13 candidate gets a combo box to choose from; zero or
    /// one gets a plain text block. Non-`ScanFile` items return null.
    /// </summary>
    public class ISBN13DataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null && item is SoltaRia.GALRILOR.Scan.ScanFile)
            {
                ContentPresenter presenter = container as ContentPresenter;
                SoltaRia.GALRILOR.Scan.ScanFile scanfile = item as SoltaRia.GALRILOR.Scan.ScanFile;
                if (scanfile.lstISBNs13.Count > 1)
                {
                    if (presenter != null)
                        return presenter.FindResource("ISBN13ComboBoxCellTemplate") as DataTemplate;
                }
                else
                {
                    if (presenter != null)
                        return presenter.FindResource("ISBN13TextBlockCellTemplate") as DataTemplate;
                }
            }
            return null;
        }
    }

    public class ComboBoxTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate
            SelectTemplate(object item, DependencyObject container)
        {
            // A hard cast, so the container must be a `ContentPresenter`.
            ContentPresenter presenter = (ContentPresenter)container;

            // The presenter's templated parent is the `ComboBox` itself only for the closed box's
            // selected-item display, so that display gets its own template while drop-down items
            // use `NameTemplate`.
            if (presenter.TemplatedParent is ComboBox)
                return (DataTemplate)presenter.FindResource("NameSelectionTemplate");

            return (DataTemplate)presenter.FindResource("NameTemplate");
        }
    }
}
