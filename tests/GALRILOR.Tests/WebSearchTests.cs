/*
 * Runs the picture search against the sites that the fixture of the "web sites" collection serves
 * through its proxy. It also checks how WebSearchForm copies a web result into a book row under
 * the field options of Settings.Default.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
using SoltaRia.GALRILOR;
using SoltaRia.GALRILOR.GPictureSearch;
using SoltaRia.GALRILOR.Properties;
using SoltaRia.GALRILOR.WebSearch;
using Xunit;

namespace GALRILOR.Tests
{
    // The web search of the program, against the stand-in web sites.
    [Collection("web sites")]
    public class WebSearchTests
    {
        [Fact]
        public void PictureSearchGivesTheImagesTheSiteFindsForTheTerms()
        {
            var search = new GPictureSearch();
            // Both handlers store the arguments and set the event, so the wait below ends on
            // success or failure, and the status assertion tells which.
            var done = new ManualResetEvent(false);
            PictureSearchEventArgs args = null;
            search.SearchComplete += (s, e) => { args = e; done.Set(); };
            search.SearchFailed += (s, e) => { args = e; done.Set(); };

            // GPictureSearch.SearchAsync hands the arguments to its GSearchClient; it is called here without that
            // wrapper, whose error message box needs WPF (not under Mono).
            var client = (GSearchClient)typeof(GPictureSearch).GetField("_client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(search);
            client.SearchAsync(search, new PictureSearchArgs { Terms = "Tolkien", ResultSize = SearchResultSize.Large });

            // The wait lasts at most 30 seconds, so a lost callback fails here instead of hanging
            // the run.
            Assert.True(done.WaitOne(30000));
            Assert.Equal(SearchStatus.Complete, args.Status);
            Assert.Equal(new[] { "http://books.google.com/books?id=gb054792822X&printsec=frontcover&img=1",
                "http://books.google.com/books?id=gb054792822X&printsec=backcover&img=1" }, args.Result.Response.Results.Select(r => r.Url));
            Assert.Equal(0, args.Result.Response.Cursor.Pages.Single().Start);
            // The space becomes %20 and the ampersand %26, so a term cannot split the query into
            // extra parameters.
            Assert.StartsWith("?q=Tolkien%20%26%20Herbert&", new PictureSearchArgs { Terms = "Tolkien & Herbert" }.ToQueryString());
        }

        [Fact]
        public void AResultFillsTheBookOnlyInTheFieldsTheInternetOptionsTake()
        {
            // Settings.Default is shared by the whole run; Reload in finally brings back the saved
            // values and drops the changes made here.
            Settings options = Settings.Default;
            try
            {
                // Title is not taken; authors, publisher, genre and series would need the database.
                options.fTitle = options.fAuthors = options.fPublishers = options.fGenres = options.fSeries = false;
                DataSet1.BooksRow row = App.ds.Books.NewBooksRow();
                row.Title = "Old title";
                var result = new WebSearchResult { Title = "Dune", ISBN_10 = "0441172717", Pages = "535" };

                WebSearchForm.WebSearchResultToGALRILORBook(result, new GALRILORBook(row, false), null);

                Assert.Equal("Old title", row.Title);
                Assert.Equal("0441172717", row.ISBN_10);
                // The Pages text "535" is stored in the row as the integer 535, while ISBN_10 is
                // copied as text.
                Assert.Equal(535, row.Pages);
            }
            finally
            {
                options.Reload();
            }
        }
    }
}
