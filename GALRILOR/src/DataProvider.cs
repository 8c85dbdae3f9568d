/*
 * Exposes read-only views and groupings over the Books and Authors tables of the shared App.ds
 * dataset, for display grouped by year, title or location and for finding duplicate books. Each
 * getter builds a fresh query every time it is read. The duplicate groupings are deferred LINQ
 * queries that only run when enumerated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace SoltaRia.GALRILOR {
    public class DataProvider {
        public DataView groupBooksbyYear
        {            
            get
            {
                // Rows with a null Date are left out; AsDataView wraps the filtered rows as a
                // DataView for binding.
                EnumerableRowCollection<DataSet1.BooksRow> books = App.ds.Books.Where(book => !book.IsDateNull());

                return books.AsDataView();
            }
        }

        public DataView groupBooksbyTitle
        {
            get
            {
                // Unlike the neighbouring getters, this checks the column by name instead of
                // through a typed Is...Null helper.
                EnumerableRowCollection<DataSet1.BooksRow> books = App.ds.Books.Where(book => !book.IsNull("Title"));                

                return books.AsDataView();
            }
        }

        public DataView groupBooksbyExtension
        {
            get
            {
                EnumerableRowCollection<DataSet1.BooksRow> books = App.ds.Books.Where(book => !book.IsLocationNull());

                return books.AsDataView();
            }
        }

        public DataView groupAuthorsbyFirstLetter
        {
            get
            {
                // This returns the table's single DefaultView without a filter, so any sort or
                // filter a consumer sets on it is seen by every other user of that view.
                return App.ds.Authors.DefaultView;
            }
        }

        public IEnumerable<IGrouping<string, DataSet1.BooksRow>> duplTitle
        {
            get
            {
                // Groups all books by Title and keeps only titles held by two or more rows,
                // ordered by title.
                var groupings = from p in App.ds.Books
                                group p by p.Title into g
                                where g.Count() > 1
                                orderby g.Key
                                select g;

                 return groupings;   
            }
        }

        public IEnumerable<IGrouping<string, DataSet1.BooksRow>> duplISBN10
        {
            get
            {
                // Null and empty ISBN-10 values are skipped so that blank entries are not grouped
                // together as duplicates.
                var groupings = from p in App.ds.Books.Where(book=> !book.IsISBN_10Null() && !string.IsNullOrEmpty(book.ISBN_10))
                                group p by p.ISBN_10 into g
                                where g.Count() > 1
                                orderby g.Key
                                select g;
                return groupings;
            }
        }

        public IEnumerable<IGrouping<string, DataSet1.BooksRow>> duplISBN13
        {
            get
            {
                // Same rule as for ISBN-10: only non-empty ISBN-13 values can form a duplicate
                // group.
                var groupings = from p in App.ds.Books.Where(book => !book.IsISBN_13Null() && !string.IsNullOrEmpty(book.ISBN_13))
                                group p by p.ISBN_13 into g
                                where g.Count() > 1
                                orderby g.Key
                                select g;
                return groupings;
            }
        }

        public IEnumerable<IGrouping<string, DataSet1.BooksRow>> duplFile
        {
            get
            {
                // Only books with a non-empty Location and a positive Drive_Id are compared. The
                // key joins DriveLetter and Location, so "D" plus "\books\a.pdf" gives
                // "D\books\a.pdf", and the same path on two drives is not a match.
                var groupings = from p in App.ds.Books.Where(book => !book.IsLocationNull() && !string.IsNullOrEmpty(book.Location) && !book.IsDrive_IdNull() && book.Drive_Id > 0)
                                group p by string.Format("{0}{1}",p["DriveLetter"],p.Location) into g
                                where g.Count() > 1
                                orderby g.Key
                                select g;
                return groupings;
            }
        }
    }
}
