using System.Linq;
using SoltaRia.GALRILOR;
using Xunit;

namespace GALRILOR.Tests
{
    // The typed DataSet1, the LIKE filters on it and the texts the program reads.
    public class CoreDataTests
    {
        // A book's authors through the built-in relations, also in the GetChanges copy that
        // BaseAccess sends to the Book_Author adapter.
        [Fact]
        public void BookAuthorsFollowTheRelationsIntoTheChangesCopy()
        {
            var ds = new DataSet1();
            var book = ds.Books.NewBooksRow();
            book.Title = "Dune";
            ds.Books.Rows.Add(book);
            foreach (var name in new[] { "Herbert", "Anderson" })
            {
                var author = ds.Authors.NewAuthorsRow();
                author.Name = name;
                ds.Authors.AddAuthorsRow(author);
                var link = ds.Book_Author.NewBook_AuthorRow();
                link.Book_Id = book.Book_Id;
                link.Author_Id = author.Author_Id;
                ds.Book_Author.AddBook_AuthorRow(link);
            }

            var changes = (DataSet1)ds.GetChanges();

            Assert.IsType<DataSet1.Book_AuthorDataTable>(changes.Tables["Book_Author"]);
            var copy = changes.Books.FindByBook_Id(book.Book_Id);
            Assert.Equal(new[] { "Herbert", "Anderson" }, copy.GetBook_AuthorRows().Select(l => l.AuthorsRow.Name));
        }

        // The search filter MainWindow builds: %, [ and a quote in the value are taken literally.
        [Fact]
        public void EscapedLikeValueFindsExactlyTheLiteralText()
        {
            var ds = new DataSet1();
            foreach (string title in new[] { "Save 50% O'Neil [draft]", "50% O'Neil [2nd]", "50 to O'Neil [draft]", "50% ONeil [x]", "50% O'Neil draft" })
            {
                var book = ds.Books.NewBooksRow();
                book.Title = title;
                ds.Books.Rows.Add(book);
            }

            var found = ds.Books.Select(string.Format("Title Like '%{0}%'", App.EscapeLikeValue("50% O'Neil [")), "Title");

            Assert.Equal(new[] { "50% O'Neil [2nd]", "Save 50% O'Neil [draft]" }, found.Select(r => ((DataSet1.BooksRow)r).Title));
        }

        [Fact]
        public void TextsAndExportTemplatesResolve()
        {
            Assert.Equal("Exception", StringResources.GALRILOR_exception_title);
            Assert.Contains("[galrilor:Book]", SoltaRia.GALRILOR.Properties.Resources.Single_index_header);
        }
    }
}
