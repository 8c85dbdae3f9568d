/*
 * A ScanFile tied to an existing book record. Its properties read from BookRow, which must be
 * assigned before any of them is used, and the Language setter writes straight back into that row.
 */
using System.Windows;
using SoltaRia.GALRILOR.Scan;

namespace SoltaRia.GALRILOR
{
    public class RetrieveFile : ScanFile
    {
        #region variables

        public DataSet1.BooksRow BookRow;

        #endregion

        #region constructor

        public RetrieveFile(string path, long _size)
            : base(path, _size, false)
        {
        }
        #endregion

        #region Properies

        public string Title
        {
            get { return BookRow.Title; }
        }

        public int Book_Id
        {
            get { return BookRow.Book_Id; }
        }

        public bool IsISBNExists
        { 
            // Passes the base class's ISBN13 together with this book's own id, given as a string.
            get { return GALRILORBook.CheckIsISBNExists(ISBN13, BookRow.Book_Id.ToString()); }
        }

        /// <summary>
        /// Language
        /// </summary>
        public string Language
        {
            // A database null language is reported as an empty string.
            get { return BookRow.IsLangNull() ? string.Empty : BookRow.Lang; }
            set { BookRow.Lang = value; }
        }

        #endregion
    }
}
