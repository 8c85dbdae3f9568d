/*
 * Tests run the bookseller search plugins found in the Search_Dll folder beside the test binaries.
 * Each test sends a query and a plugin's dll path to GetSearchResults.GetSearchedResults, parses
 * every returned XmlDocument into WebSearchResult items, and checks the title, authors, ISBN,
 * series or cover link. One test skips GetSearchedResults: it builds the GoogleBooks plugin by
 * reflection and calls its ReturnData itself. The tests belong to the "web sites" xUnit
 * collection, so xUnit does not run them in parallel with other classes in that collection.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using SoltaRia.GALRILOR;
using Xunit;

namespace GALRILOR.Tests
{
    // Each search plugin of Search_Dll looks a book up on (the stand-in of) its web site through the program's
    // GetSearchResults, and XMLSearchHelper reads what it returns.
    [Collection("web sites")]
    public class PluginTests
    {
        static readonly string SearchDll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Search_Dll");

        /// <summary>
        /// Results from all returned documents go into one collection. A later Single() therefore
        /// fails if a plugin yields no book, or more than one book across all its documents.
        /// </summary>
        static ObservableCollection<WebSearchResult> Search(string plugin, string query)
        {
            var results = new ObservableCollection<WebSearchResult>();
            foreach (XmlDocument xml in GetSearchResults.GetSearchedResults(query, Path.Combine(SearchDll, plugin + ".dll")))
                XMLSearchHelper.FillListWebSearchResultsfromXML(results, xml, plugin, null);
            return results;
        }

        [Theory]
        [InlineData("Bol_com", "0441172717", "Dune", "Herbert, Frank")]
        [InlineData("Books_ru", "978-5-389-01686-6", "Мастер и Маргарита", "Булгаков, Михаил")]
        [InlineData("GoogleBooks", "9781449355739", "Learning Python", "Lutz, Mark")]
        [InlineData("Isbndb", "054792822X", "The Hobbit", "Tolkien, J. R. R.")]
        [InlineData("Ozon", "5389016866", "Мастер и Маргарита", "Булгаков, Михаил")]
        [InlineData("Papasotiriou_gr", "9607948327", "Βίος και πολιτεία του Αλέξη Ζορμπά", "Καζαντζάκης, Νίκος")]
        [InlineData("Safari", "0596000278", "Programming Perl", "Christiansen, Tom")]
        public void FindsACatalogueBookByISBN(string plugin, string isbn, string title, string author)
        {
            WebSearchResult book = Search(plugin, isbn).Single();

            Assert.Equal(title, book.Title);
            Assert.Contains(author, book.ListAuthors);
            // Hyphens are removed before the length decides which field to compare:
            // "978-5-389-01686-6" becomes 13 digits and is checked against ISBN_13, while
            // "0441172717" has 10 and is checked against ISBN_10.
            string digits = isbn.Replace("-", "");
            Assert.Equal(digits, digits.Length == 10 ? book.ISBN_10 : book.ISBN_13);
        }

        [Theory]
        [InlineData("Amazon")]
        [InlineData("Amazon_jp")]
        public void AmazonLooksAnISBNUpThroughItsServiceAndPages(string plugin)
        {
            // The query is a hyphenated 13-digit ISBN, yet the expected ISBN_10 is "0596000278".
            WebSearchResult book = Search(plugin, "978-0-596-00027-1").Single();

            Assert.Equal("Programming Perl", book.Title);
            // Assert.Equal compares the sequences element by element, so both the order and the
            // count of the three authors must match.
            Assert.Equal(new[] { "Wall, Larry", "Christiansen, Tom", "Orwant, Jon" }, book.ListAuthors);
            Assert.Equal("0596000278", book.ISBN_10);
        }

        [Fact]
        public void GoogleBooksLooksAVolumeUpWithItsCoversForTheGoogleLibraryImport()
        {
            // GLibraryImport's call: GetSearchedResults makes the (string, bool) call for Amazon only.
            Type type = Assembly.LoadFrom(Path.Combine(SearchDll, "GoogleBooks.dll")).GetType("GoogleBooks.GoogleBooks", true, true);
            // The query string given here reappears as the id parameter of the expected back cover
            // URL.
            object instance = type.GetConstructor(new[] { typeof(string), typeof(bool) }).Invoke(new object[] { "gb0441172717", true });
            var results = new ObservableCollection<WebSearchResult>();
            // DeclaredOnly limits the lookup to a ReturnData declared on the plugin type itself,
            // not one it inherits.
            XMLSearchHelper.FillListWebSearchResultsfromXML(results, (XmlDocument)type.GetMethod("ReturnData", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(instance, null), "GoogleBooks", null);

            Assert.Equal("Dune", results.Single().Title);
            Assert.Equal("http://books.google.com/books?id=gb0441172717&printsec=backcover&img=1&zoom=3", results.Single().BackCoverUrl);
        }

        [Fact]
        public void FindsBooksByWordsOfTheirTitleInTheSiteEncoding()
        {
            WebSearchResult book = Search("Books_ru", "Мастер Маргарита").Single();

            Assert.Equal("9785389016866", book.ISBN_13);
            Assert.Equal("Мировая классика", book.Serie);
        }

        [Theory]
        [InlineData("9780306406157")]
        [InlineData("")]
        public void AQueryTheSiteDoesNotHoldGivesNoBooks(string query)
        {
            Assert.Empty(Search("Bol_com", query));
        }
    }
}
