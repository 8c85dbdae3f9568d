// Stand-in web sites: the catalogue (catalogue.xml beside the exe) that every site page is computed from,
// and the search all sites share: an ISBN-10/13 (dashes and spaces ignored) or words of the title.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace WebSites
{
    public class Book
    {
        public int Id, Year, Month, Pages, Edition, Weight;
        public string Isbn10, Isbn13, Title, Publisher, Series, Genre, Binding, Description, Language;
        public decimal Price;
        public int[] Size;            // width, height, thickness in mm
        public List<string> Authors;
        public string[] Toc;

        /// <summary>The 12-character volume id the Google Books stand-in uses for this book.</summary>
        public string GoogleId { get { return "gb" + Isbn10; } }
        public string PriceText { get { return Price.ToString("0.00", CultureInfo.InvariantCulture); } }
        public int PriceRub { get { return (int)Math.Round(Price * 90); } }
        public static string Surname(string author) { return author.Substring(author.LastIndexOf(' ') + 1); }
        public static string Forenames(string author) { int i = author.LastIndexOf(' '); return i < 0 ? "" : author.Substring(0, i); }
    }

    public static class Catalogue
    {
        public static readonly List<Book> Books = Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.xml"));

        static List<Book> Load(string file)
        {
            return XDocument.Load(file).Root.Elements("book").Select(b => new Book
            {
                Id = (int)b.Attribute("id"), Isbn10 = (string)b.Attribute("isbn10"), Isbn13 = (string)b.Attribute("isbn13"),
                Year = (int)b.Attribute("year"), Month = (int)b.Attribute("month"), Pages = (int)b.Attribute("pages"),
                Binding = (string)b.Attribute("binding"), Price = (decimal)b.Attribute("price"), Weight = (int)b.Attribute("weight"),
                Size = ((string)b.Attribute("size")).Split('x').Select(int.Parse).ToArray(), Edition = (int)b.Attribute("edition"),
                Language = (string)b.Attribute("language"), Title = (string)b.Element("title"),
                Authors = b.Elements("author").Select(a => a.Value).ToList(), Publisher = (string)b.Element("publisher"),
                Series = (string)b.Element("series"), Genre = (string)b.Element("genre"),
                Description = (string)b.Element("description"), Toc = ((string)b.Element("toc")).Split('|')
            }).ToList();
        }

        /// <summary>The books a query finds: the one whose ISBN it is, else those whose title holds all its words.</summary>
        public static List<Book> Find(string query)
        {
            query = (query ?? "").Trim();
            string digits = query.Replace("-", "").Replace(" ", "");
            var byIsbn = Books.Where(b => string.Equals(b.Isbn10, digits, StringComparison.OrdinalIgnoreCase) || b.Isbn13 == digits).ToList();
            if (byIsbn.Count > 0)
                return byIsbn;
            string[] words = Words(query);
            return words.Length == 0 ? new List<Book>() : Books.Where(b => words.All(Words(b.Title).Contains)).ToList();
        }

        public static Book ById(string id) { return Books.FirstOrDefault(b => b.Id.ToString() == id || b.Isbn10 == id || b.GoogleId == id); }

        static string[] Words(string text)
        {
            return text.ToLowerInvariant().Split(text.Where(c => !char.IsLetterOrDigit(c)).Distinct().ToArray(), StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
