using System;
using System.Reflection;
using SoltaRia.GALRILOR;
using Xunit;

namespace GALRILOR.Tests
{
    // The rules of a book the edit form leans on, on a book row that is not in any database.
    public class BookTests
    {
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
            Assert.False(book.SetISBN_10.CanExecute(null));
            book.ISBN_13 = "9780804429573";
            book.SetISBN_10.Execute(null);
            Assert.Equal("080442957X", book.BookRow.ISBN_10);

            book.ISBN_10 = "0306406152";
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
            Assert.Equal("John Doe, Plato", book.AuthorsToString());
        }
    }
}
