using System.Linq;
using SoltaRia.GALRILOR;
using Xunit;

namespace GALRILOR.Tests
{
    // The typed DataSet1 and the texts the program reads. App (a WPF Application) does not load
    // under Mono, so App.EscapeLikeValue is not tested here.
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

        [Fact]
        public void TextsAndExportTemplatesResolve()
        {
            Assert.Equal("Exception", StringResources.GALRILOR_exception_title);
            Assert.Contains("[galrilor:Book]", SoltaRia.GALRILOR.Properties.Resources.Single_index_header);
        }
    }
}
