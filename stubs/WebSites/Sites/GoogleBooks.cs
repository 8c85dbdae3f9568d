// Stand-in for books.google.com (GoogleBooks plugin): the Atom volume feed /books/feeds/volumes?q=, the single
// volume /books/feeds/volumes/{id}, and the cover pages /books?id=&printsec=frontcover|backcover&output=html.
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace WebSites.Sites
{
    public class GoogleBooks : Site
    {
        static readonly XNamespace Atom = "http://www.w3.org/2005/Atom", Os = "http://a9.com/-/spec/opensearchrss/1.0/",
            Gbs = "http://schemas.google.com/books/2008", Dc = "http://purl.org/dc/terms";
        public override string[] Hosts { get { return new[] { "books.google.com" }; } }

        public override Response Serve(Request r)
        {
            if (r.Path == "/books/feeds/volumes")
            {
                var found = Catalogue.Find(r.Param("q", Encoding.UTF8));
                var feed = new XElement(Atom + "feed", new XAttribute(XNamespace.Xmlns + "openSearch", Os), new XAttribute(XNamespace.Xmlns + "gbs", Gbs),
                    new XAttribute(XNamespace.Xmlns + "dc", Dc), new XElement(Os + "totalResults", found.Count), new XElement(Os + "startIndex", 1),
                    new XElement(Os + "itemsPerPage", found.Count), found.Select(Entry));
                return Xml(feed);
            }
            Book b = Catalogue.ById(r.Path.StartsWith("/books/feeds/volumes/") ? r.Path.Substring(21) : r.Param("id", Encoding.UTF8) ?? "");
            if (b == null || (r.Path != "/books" && !r.Path.StartsWith("/books/feeds/volumes/")))
                return null;
            if (r.Path != "/books")
                return Xml(Entry(b));
            if (r.Param("output", Encoding.UTF8) != "html")
                return null;
            string side = r.Param("printsec", Encoding.UTF8);
            return Response.Text(string.Format("<html><head><meta name=\"description\" content=\"{0}\"></head><body>\n" +
                "<div style='background-image:url(\"http://books.google.com/books?id={1}&printsec={2}&img=1&zoom=3\");'></div>\n</body></html>",
                Html(b.Description), b.GoogleId, side), "text/html", Encoding.UTF8);
        }

        static XElement Entry(Book b)
        {
            return new XElement(Atom + "entry", new XAttribute(XNamespace.Xmlns + "gbs", Gbs), new XAttribute(XNamespace.Xmlns + "dc", Dc),
                new XElement(Atom + "id", "http://www.google.com/books/feeds/volumes/" + b.GoogleId),
                new XElement(Atom + "title", b.Title),
                new XElement(Gbs + "viewability", new XAttribute("value", Gbs.NamespaceName + "#view_partial")),
                b.Authors.Select(a => new XElement(Dc + "creator", a)),
                new XElement(Dc + "date", string.Format("{0}-{1:00}-01", b.Year, b.Month)),
                new XElement(Dc + "description", b.Description),
                new XElement(Dc + "format", b.Pages + " pages"), new XElement(Dc + "format", "book"),
                new XElement(Dc + "identifier", b.GoogleId), new XElement(Dc + "identifier", "ISBN:" + b.Isbn10),
                new XElement(Dc + "identifier", "ISBN:" + b.Isbn13),
                new XElement(Dc + "language", b.Language), new XElement(Dc + "publisher", b.Publisher), new XElement(Dc + "subject", b.Genre));
        }

        static Response Xml(XElement root)
        {
            return Response.Text(new XDocument(new XDeclaration("1.0", "UTF-8", null), root).Declaration + root.ToString(), "application/atom+xml", Encoding.UTF8);
        }
    }
}
