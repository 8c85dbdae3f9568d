using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Reflection;
using Xunit;

namespace GALRILOR.Tests
{
    // Each search plugin of Search_Dll looks a book up on (the stand-in of) its web site, loaded and called as the
    // program's GetSearchResults does, and its XML is read the way XMLSearchHelper reads it.
    [Collection("web sites")]
    public class PluginTests
    {
        // GetSearchResults' steps: its first step reads Properties.Settings, whose WPF-typed values Mono cannot
        // load, so under Mono the tests take the same steps themselves. XMLSearchHelper waits for GALRILORBook:
        // until then the tests read the elements it reads.
        static XmlNodeList Search(string plugin, params object[] arguments)
        {
            Assembly asm = Assembly.Load(File.ReadAllBytes(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Search_Dll"), plugin + ".dll")));
            Type type = asm.GetType(string.Format("{0}.{0}", plugin), false, true);
            object instance = type.GetConstructor(arguments.Select(a => a.GetType()).ToArray()).Invoke(arguments);
            var xml = (XmlDocument)type.GetMethod("ReturnData", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).Invoke(instance, null);
            return xml.SelectSingleNode("Books").ChildNodes;
        }

        [Theory]
        [InlineData("Bol_com", "0441172717", "Dune", "Frank Herbert")]
        [InlineData("Books_ru", "978-5-389-01686-6", "Мастер и Маргарита", "Михаил Булгаков")]
        [InlineData("GoogleBooks", "9781449355739", "Learning Python", "Mark Lutz")]
        [InlineData("Isbndb", "054792822X", "The Hobbit", "J. R. R. Tolkien")]
        [InlineData("Ozon", "5389016866", "Мастер и Маргарита", "Михаил Булгаков")]
        [InlineData("Papasotiriou_gr", "9607948327", "Βίος και πολιτεία του Αλέξη Ζορμπά", "Νίκος Καζαντζάκης")]
        [InlineData("Safari", "0596000278", "Programming Perl", "Tom Christiansen")]
        public void FindsACatalogueBookByISBN(string plugin, string isbn, string title, string author)
        {
            XmlNode book = Search(plugin, isbn).Cast<XmlNode>().Single();

            Assert.Equal(title, book.SelectSingleNode("Title").InnerText);
            Assert.Contains(author, book.SelectNodes("Author").Cast<XmlNode>().Select(a => a.InnerText));
            string digits = isbn.Replace("-", "");
            Assert.Equal(digits, digits.Length == 10 ? book.SelectSingleNode("ISBN").InnerText : book.SelectSingleNode("ISBN13").InnerText);
        }

        [Theory]
        [InlineData("Amazon")]
        [InlineData("Amazon_jp")]
        public void AmazonLooksAnISBNUpThroughItsServiceAndPages(string plugin)
        {
            XmlNode book = Search(plugin, "978-0-596-00027-1").Cast<XmlNode>().Single();

            Assert.Equal("Programming Perl", book.SelectSingleNode("Title").InnerText);
            Assert.Equal("Larry Wall", book.SelectSingleNode("Author").InnerText);
            Assert.Equal("0596000278", book.SelectSingleNode("ISBN").InnerText);
        }

        [Fact]
        public void GoogleBooksLooksAVolumeUpWithItsCoversForTheGoogleLibraryImport()
        {
            XmlNode book = Search("GoogleBooks", "gb0441172717", true).Cast<XmlNode>().Single();

            Assert.Equal("Dune", book.SelectSingleNode("Title").InnerText);
            Assert.Equal("http://books.google.com/books?id=gb0441172717&printsec=backcover&img=1&zoom=3", book.SelectSingleNode("LargeBackImage").InnerText);
        }

        [Fact]
        public void FindsBooksByWordsOfTheirTitleInTheSiteEncoding()
        {
            XmlNode book = Search("Books_ru", "Мастер Маргарита").Cast<XmlNode>().Single();

            Assert.Equal("9785389016866", book.SelectSingleNode("ISBN13").InnerText);
            Assert.Equal("Мировая классика", book.SelectSingleNode("Serie").InnerText);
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
