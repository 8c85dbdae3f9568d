/*
 * One-way WPF value converters that turn rows of the typed book dataset, book ids and author name
 * lists into display values. The three image converters and AuthorsConverter accept either a
 * DataRowView or a BooksRow and unwrap it to the book row before reading columns. The image
 * converters return stored image bytes or a bundled placeholder Uri, and null when the related
 * name column is empty. The two thumbnail converters instead query the Books table by id over the
 * connection of App.adapterBooks, and GetTitleAuthorConverter finds the book in App.ds and reuses
 * AuthorsConverter for its author line.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using System.Data;
using System.Windows.Documents;
using System.Text;
using System.Linq;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Picks the image shown for a book's publisher: stored publisher image bytes, a placeholder
    /// when the book has a publisher but no image, or null when it has no publisher.
    /// </summary>
    public class PublisherImageConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A grid or list row arrives as a DataRowView; if the value is not one, or its Row is
            // null, the value itself is tried as a BooksRow, so both binding styles work.
            System.Data.DataRowView drv = value as System.Data.DataRowView;

            DataSet1.BooksRow book = null;

            if (drv != null && drv.Row != null)
            {
                book = drv.Row as DataSet1.BooksRow;
            }
            else
            {
                book = value as DataSet1.BooksRow;
            }

            // A DBNull column prints as an empty string, so a null Publisher counts as "no
            // publisher" and the converter returns null without reading the image column.
            if (book != null && !string.IsNullOrEmpty(book["Publisher"].ToString()))
            {
                // The as-cast yields null for DBNull, so a missing image falls through to the
                // placeholder instead of throwing.
                byte[] imgdata = book["PubImage"] as byte[];

                if (imgdata != null)
                {
                    return imgdata;
                }
                else
                {
                    return new Uri(@"/galrilor;Component/Images/24/24publisher.png", UriKind.Relative);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Only one-way conversion is supported here and in every converter below; ConvertBack
        /// always returns null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Same flow as the publisher converter, keyed on the Series column and its SeriesImage bytes.
    /// </summary>
    public class SeriesImageConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Data.DataRowView drv = value as System.Data.DataRowView;

            DataSet1.BooksRow book = null;

            if (drv != null && drv.Row != null)
            {
                book = drv.Row as DataSet1.BooksRow;
            }
            else
            {
                book = value as DataSet1.BooksRow;
            }

            if (book != null && !string.IsNullOrEmpty(book["Series"].ToString()))
            {
                byte[] imgdata = book["SeriesImage"] as byte[];

                if (imgdata != null)
                {
                    return imgdata;
                }
                else
                {
                    return new Uri(@"/galrilor;Component/Images/24/24series.png", UriKind.Relative);
                }
            }
            else
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Same flow as the publisher converter, keyed on the Genre column and its GenreImage bytes.
    /// </summary>
    public class GenreImageConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Data.DataRowView drv = value as System.Data.DataRowView;

            DataSet1.BooksRow book = null;

            if (drv != null && drv.Row != null)
            {
                book = drv.Row as DataSet1.BooksRow;
            }
            else
            {
                book = value as DataSet1.BooksRow;
            }

            if (book != null && !string.IsNullOrEmpty(book["Genre"].ToString()))
            {
                byte[] imgdata = book["GenreImage"] as byte[];

                if (imgdata != null)
                {
                    return imgdata;
                }
                else
                {
                    return new Uri(@"/galrilor;Component/Images/24/24genre.png", UriKind.Relative);
                }
            }
            else
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Builds the list of author rows linked to a book through the Book_Author join table; any
    /// input that is not a DataRowView with a row yields an empty list.
    /// </summary>
    public class AuthorsListConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Data.DataRowView drv = value as System.Data.DataRowView;

            List<DataSet1.AuthorsRow> data = new List<DataSet1.AuthorsRow>();

            if (drv != null && drv.Row != null)
            {
                DataSet1.BooksRow book = drv.Row as DataSet1.BooksRow;

                // Each join row leads to its author through the parent relation named
                // Authors_Book_Author; list order follows the join rows.
                foreach (DataSet1.Book_AuthorRow r in book.GetBook_AuthorRows())
                {
                    DataSet1.AuthorsRow ar = r.GetParentRow("Authors_Book_Author") as DataSet1.AuthorsRow;
                    data.Add(ar);
                }
            }

            return data;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Joins all authors of a book into one comma-separated display string, turning stored "Last,
    /// First" names into "First Last".
    /// </summary>
    public class AuthorsConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            StringBuilder strb = new StringBuilder(string.Empty);

            System.Data.DataRowView drv = value as System.Data.DataRowView;

            DataSet1.BooksRow book = null;

            if (drv != null && drv.Row != null)
            {
                book = drv.Row as DataSet1.BooksRow;
            }
            else
            {
                book = value as DataSet1.BooksRow;
            }

            // A null or unrecognised value skips the loop, so the result is an empty string rather
            // than null.
            if (book != null)
            {
                foreach (DataSet1.Book_AuthorRow r in book.GetBook_AuthorRows())
                {
                    DataSet1.AuthorsRow ar = r.GetParentRow("Authors_Book_Author") as DataSet1.AuthorsRow;

                    if (ar != null)
                    {
                        string authorname = ar.Name;

                        if (!string.IsNullOrEmpty(authorname))
                        {
                            string[] parts = authorname.Split(',');

                            if (parts != null && parts.Length > 0)
                            {
                                // The separator goes before every name except the first, so no
                                // trailing comma is left.
                                if (strb.Length != 0)
                                {
                                    strb.Append(", ");
                                }

                                // Only the first two comma parts are used: "Doe, Jane" becomes
                                // "Jane Doe", and "A, B, C" becomes "B A"; a name with no comma is
                                // kept as is, trimmed.
                                if (parts.Length > 1)
                                {
                                    strb.Append(string.Format("{0} {1}", parts[1].Trim(), parts[0].Trim()));
                                }
                                else
                                {
                                    strb.Append(authorname.Trim());
                                }
                            }
                        }
                    }
                }
            }

            return strb.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Applies the same "Last, First" to "First Last" joining to a plain List of names; any other
    /// value type, null or an empty list gives an empty string.
    /// </summary>
    public class AuthorstoStringConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<string> authors = value as List<string>;

            if (authors == null || authors.Count == 0)
            {
                return string.Empty;
            }
            else
            {
                StringBuilder strb = new StringBuilder();

                for (int i = 0, counti = authors.Count; i < counti; i++)
                {
                    string authorname = authors[i];

                    string[] parts = authorname.Split(',');

                    if (strb.Length != 0)
                    {
                        strb.Append(", ");
                    }

                    // Example: ["Doe, Jane", "Smith"] produces "Jane Doe, Smith".
                    if (parts.Length > 1)
                    {
                        strb.Append(string.Format("{0} {1}", parts[1].Trim(), parts[0].Trim()));
                    }
                    else
                    {
                        strb.Append(authorname.Trim());
                    }
                }

                return strb.ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Loads a book's stored thumbnail from the database by Book_Id, falling back to a no-cover
    /// image when nothing is found or any step fails.
    /// </summary>
    public class ThumbBookConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            byte[] data = null;

            string query = "SELECT Book_Id, Thumbs FROM Books WHERE Book_Id = ?";

            try
            {
                // The command borrows the connection of App.adapterBooks and does not open it, so
                // a closed connection makes ExecuteReader throw and the catch leads to the
                // placeholder.
                using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(query, App.adapterBooks.Connection))
                {
                    // The bound value is the book id; a value that cannot convert to Int32 throws
                    // here, inside the try.
                    cmd.Parameters.AddWithValue("?", System.Convert.ToInt32(value));

                    using (System.Data.OleDb.OleDbDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.SingleRow))
                    {
                        // SingleRow limits the reader to one row, so the loop runs at most once; a
                        // DBNull thumbnail leaves data null.
                        while (dr.Read())
                        {
                            data = dr.GetValue(1) as byte[];
                        }
                    }
                }
            }
            catch
            {
            }

            if (data == null)
            {
                return new Uri(@"/galrilor;Component/Images/nocover2.png", UriKind.Relative);
            }
            else
            {
                return data;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Same lookup as ThumbBookConverter, but streams the Thumbs column with GetBytes and uses a
    /// different no-cover image.
    /// </summary>
    public class ThumbConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            byte[] data = null;

            string query = "SELECT Book_Id, Thumbs FROM Books WHERE Book_Id = ?";

            try
            {
                using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(query, App.adapterBooks.Connection))
                {
                    cmd.Parameters.AddWithValue("?", System.Convert.ToInt32(value));

                    using (System.Data.OleDb.OleDbDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        // When no row matches, the GetBytes call below throws, which the empty
                        // catch turns into the placeholder.
                        dr.Read();

                        // With a null buffer GetBytes returns the field's total length, e.g. 5120,
                        // so the array is sized first and then filled by the second call.
                        data = new byte[dr.GetBytes(1, 0, null, 0, Int32.MaxValue)]; 
                        dr.GetBytes(1, 0, data, 0, data.Length);
                        dr.Close();
                    }
                }
            }
            catch
            {
            }

            if (data == null)
            {
                return new Uri(@"/galrilor;Component/Images/nocover.png", UriKind.Relative);
            }
            else
            {
                return data;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Makes a two-line caption from a book id: the title, then the formatted authors when there
    /// are any.
    /// </summary>
    public class GetTitleAuthorConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int book_id = -1;
            // Any value whose text parses as an int is accepted; anything else, or an id not in
            // App.ds.Books, returns an empty string.
            if (value != null && int.TryParse(value.ToString(), out book_id))
            {
                DataSet1.BooksRow book = App.ds.Books.FindByBook_Id(book_id);
                if (book != null)
                {
                    AuthorsConverter authorConvert = new AuthorsConverter();

                    // The BooksRow is passed directly, which AuthorsConverter handles through its
                    // non-DataRowView branch.
                    string authors = authorConvert.Convert(book, null, null, null).ToString();

                    if (!string.IsNullOrEmpty(authors))
                    {
                        // Example: title "Dune" with author "Herbert, Frank" gives "Dune", a
                        // newline, then "Frank Herbert".
                        return string.Format("{0}{1}{2}", book.Title, Environment.NewLine, authors);
                    }
                    else
                    {
                        return string.Format("{0}", book.Title);
                    }
                }
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
        #endregion
    }
};
