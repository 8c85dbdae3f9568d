/*
 * Exercises a GALRILORBook built around a detached row: ISBN conversion, language lookup, author
 * formatting, the fifty-book save limit and single-field setters. Tests that touch the static
 * App.ds or App's lists clear them in finally, so later tests start empty.
 */
using System;
using System.Data;
using System.Reflection;
using SoltaRia.GALRILOR;
using Xunit;

namespace GALRILOR.Tests
{
    // The rules of a book the edit form leans on, on a book row that is not in any database.
    public class BookTests
    {
        /// <summary>
        /// Reaches the non-public constructor by reflection, passing a new, unattached Books row of
        /// the given data set and true.
        /// </summary>
        private static GALRILORBook NewBook(DataSet1 ds)
        {
            // The read-only constructor only wraps the row (no database, no files).
            return (GALRILORBook)Activator.CreateInstance(typeof(GALRILORBook), BindingFlags.Instance | BindingFlags.NonPublic,
                null, new object[] { ds.Books.NewBooksRow(), true }, null);
        }

        [Fact]
        public void IsbnCommandsConvertTheBooksIsbns()
        {
            GALRILORBook book = NewBook(new DataSet1());
            // On a new row with no ISBN-13 set, the command reports that it cannot run.
            Assert.False(book.SetISBN_10.CanExecute(null));
            book.ISBN_13 = "9780804429573";
            // Worked check digit: drop 978 and the old check digit, leaving 080442957. Weights 10
            // down to 2 give 199, and 199 mod 11 is 1. 11 - 1 = 10, which is written X.
            book.SetISBN_10.Execute(null);
            Assert.Equal("080442957X", book.BookRow.ISBN_10);

            book.ISBN_10 = "0306406152";
            // Going the other way, 978030640615 weighted 1,3,1,3… sums to 93, so the check digit
            // is 10 - 3 = 7.
            book.SetISBN_13.Execute(null);
            Assert.Equal("9780306406157", book.ISBN_13);
        }

        [Fact]
        public void AuthorsToStringPutsFirstNamesFirst()
        {
            DataSet1 ds = new DataSet1();
            GALRILORBook book = NewBook(ds);
            foreach (string name in new[] { "Doe, John", "Plato", "" })
            {
                DataSet1.AuthorsRow author = ds.Authors.NewAuthorsRow();
                author.Name = name;
                book.ListAuthors.Add(author);
            }
            // The empty name is dropped, Plato has no comma to swap, and "Doe, John" becomes "John
            // Doe".
            Assert.Equal("John Doe, Plato", book.AuthorsToString());
        }

        [Fact]
        public void LanguageComesFromTheIsbnPrefix()
        {
            try
            {
                // The prefix rows and the book share App.ds, so the lookup can find the rows.
                App.ds.ISBNPrefix.Rows.Add("0", "English");
                App.ds.ISBNPrefix.Rows.Add("3", "German");
                GALRILORBook book = NewBook(App.ds);
                Assert.False(book.SetLanguage.CanExecute(null));

                book.ISBN_13 = "9783161484100";
                book.SetLanguage.Execute(null);
                // After the 978 prefix comes group 3, which maps to German.
                Assert.Equal("German", book.Language);

                book.ISBN_10 = "0306406152";      // a valid ISBN-10 comes first
                book.SetLanguage.Execute(null);
                Assert.Equal("English", book.Language);
                // Turning the check digit 2 into 3 makes the ISBN-10 invalid, so the result is an
                // empty string rather than a language.
                Assert.Equal(string.Empty, GALRILORBook.GetLanguageFormISBN("0306406153", null));
            }
            finally
            {
                App.ds.Clear();
            }
        }

        // The demo keeps 50 books: with 50 loaded, Save tells so and does not add the new book.
        [Fact]
        public void SaveRefusesANewBookWhenFiftyAreLoaded()
        {
            try
            {
                for (int i = 0; i < 50; i++)
                    App.ds.Books.Rows.Add(App.ds.Books.NewBooksRow());
                // Accepting the changes makes the fifty rows count as loaded rather than as new
                // additions.
                App.ds.Books.AcceptChanges();
                GALRILORBook book = NewBook(App.ds);

                book.Save();

                Assert.Equal(50, App.ds.Books.Count);
                Assert.Equal(DataRowState.Detached, book.BookRow.RowState);
                // The shown message is read by reflection from a static Text field on MessageBox.
                Assert.Equal(StringResources.Main_demo_mess, typeof(System.Windows.MessageBox).GetField("Text").GetValue(null));
            }
            finally
            {
                App.ds.Clear();
            }
        }

        // The edit form sets one value at a time: the others of the book stay as they were.
        [Fact]
        public void SettingAValueKeepsTheBooksOtherValues()
        {
            GALRILORBook book = NewBook(new DataSet1());
            book.BookRow.Dimension = "20x13x2";
            book.Height = "25";
            // Only the first of the three x-separated parts changes.
            Assert.Equal("25x13x2", book.BookRow.Dimension);

            try
            {
                book.IsSelected = true;
                // Each flag is set twice, so repeating a set must leave it on.
                book.IsSelected = true;
                book.IsFavorits = true;
                book.IsFavorits = true;
                Assert.True(book.IsSelected);
                Assert.Contains(book.BookRow.Book_Id, App.favoritsBooks);
            }
            finally
            {
                App.MarkedBooks.Clear();
                App.favoritsBooks.Clear();
            }
        }
    }
}
