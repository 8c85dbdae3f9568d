using System.Linq;
using System.Reflection;
using System.Threading;
using SoltaRia.GALRILOR.GPictureSearch;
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
            var done = new ManualResetEvent(false);
            PictureSearchEventArgs args = null;
            search.SearchComplete += (s, e) => { args = e; done.Set(); };
            search.SearchFailed += (s, e) => { args = e; done.Set(); };

            // GPictureSearch.SearchAsync hands the arguments to its GSearchClient; it is called here without that
            // wrapper, whose error message box needs WPF (not under Mono).
            var client = (GSearchClient)typeof(GPictureSearch).GetField("_client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(search);
            client.SearchAsync(search, new PictureSearchArgs { Terms = "Tolkien", ResultSize = SearchResultSize.Large });

            Assert.True(done.WaitOne(30000));
            Assert.Equal(SearchStatus.Complete, args.Status);
            Assert.Equal(new[] { "http://books.google.com/books?id=gb054792822X&printsec=frontcover&img=1",
                "http://books.google.com/books?id=gb054792822X&printsec=backcover&img=1" }, args.Result.Response.Results.Select(r => r.Url));
            Assert.Equal(0, args.Result.Response.Cursor.Pages.Single().Start);
        }
    }
}
