// Stand-in for isbndb.com's XML API v1 (Isbndb plugin): /api/books.xml by index1=isbn|title and
// /api/publishers.xml by index1=publisher_id, in the ISBNdb/BookList/BookData shape the plugin reads.
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace WebSites.Sites
{
    public class Isbndb : Site
    {
        public override string[] Hosts { get { return new[] { "isbndb.com" }; } }

        static string PublisherId(Book b) { return b.Publisher.ToLowerInvariant().Replace(' ', '_').Replace("'", ""); }
        static string Inches(int mm) { return (mm / 25.4).ToString("0.0", CultureInfo.InvariantCulture); }

        public override Response Serve(Request r)
        {
            string value = r.Param("value1", Encoding.UTF8) ?? "";
            XElement list;
            if (r.Path == "/api/books.xml")
                list = new XElement("BookList", Catalogue.Find(value).Select(b => new XElement("BookData",
                    new XAttribute("book_id", b.Id), new XAttribute("isbn", b.Isbn10), new XAttribute("isbn13", b.Isbn13),
                    new XElement("Title", b.Title), new XElement("TitleLong", ""), new XElement("AuthorsText", string.Join(", ", b.Authors)),
                    new XElement("PublisherText", new XAttribute("publisher_id", PublisherId(b)), b.Publisher + ", " + b.Year),
                    new XElement("Details", new XAttribute("physical_description_text", string.Format(CultureInfo.InvariantCulture, "{0}\"x{1}\"x{2}\"; {3:0.0} lb; {4} pages",
                        Inches(b.Size[0]), Inches(b.Size[1]), Inches(b.Size[2]), b.Weight / 453.6, b.Pages)),
                        new XAttribute("edition_info", string.Format("{0}; {1}-{2:00}-01", b.Binding, b.Year, b.Month))),
                    new XElement("Summary", b.Description),
                    new XElement("Subjects", new XElement("Subject", b.Genre)),
                    new XElement("Authors", b.Authors.Select(a => new XElement("Person", a))))));
            else if (r.Path == "/api/publishers.xml")
                list = new XElement("PublisherList", Catalogue.Books.Where(b => PublisherId(b) == value).Take(1).Select(b =>
                    new XElement("PublisherData", new XAttribute("publisher_id", value), new XElement("Name", b.Publisher))));
            else
                return null;
            return Response.Text("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + new XElement("ISBNdb", list), "text/xml", Encoding.UTF8);
        }
    }
}
