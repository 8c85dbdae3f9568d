// Stand-in for safari.oreilly.com's xmlapi (Safari plugin): ?search=ISBN={isbn} or ?search=TITLE LIKE {words}
// lists <safari><book id=.../></safari>, and ?id= gives the full book record the plugin reads.
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace WebSites.Sites
{
    public class Safari : Site
    {
        static readonly string[] Editions = { "first", "second", "third", "fourth", "fifth", "sixth", "seventh", "eighth", "ninth", "tenth" };
        public override string[] Hosts { get { return new[] { "safari.oreilly.com" }; } }

        public override Response Serve(Request r)
        {
            if (r.Path != "/xmlapi/")
                return null;
            string search = r.Param("search", Encoding.UTF8), id = r.Param("id", Encoding.UTF8);
            XElement safari;
            if (search != null)
                safari = new XElement("safari", Catalogue.Find(search.Replace("ISBN=", "").Replace("TITLE LIKE ", ""))
                    .Select(b => new XElement("book", new XAttribute("id", b.Isbn10), new XElement("title", b.Title))));
            else if (Catalogue.ById(id) != null)
                safari = new XElement("safari", Record(Catalogue.ById(id)));
            else
                return null;
            return Response.Text("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + safari, "text/xml", Encoding.UTF8);
        }

        static XElement Record(Book b)
        {
            return new XElement("book", new XAttribute("id", b.Isbn10),
                new XElement("title", b.Title), new XElement("edition", Editions[b.Edition - 1]),
                new XElement("pubdate", string.Format("{0}-{1:00}-01", b.Year, b.Month)), new XElement("isbn", b.Isbn13),
                new XElement("pagenums", b.Pages), new XElement("publisher", new XElement("publishername", b.Publisher)),
                new XElement("description", b.Description), new XElement("msrp", b.PriceText),
                new XElement("url", "http://safari.oreilly.com/" + b.Isbn10),
                new XElement("authorgroup", b.Authors.Select(a => new XElement("author",
                    new XElement("firstname", Book.Forenames(a)), new XElement("surname", Book.Surname(a))))),
                new XElement("subjectset", new XElement("subject", b.Genre)),
                new XElement("tableofcontents", b.Toc.Select((t, i) => new XElement("chapter",
                    new XElement("heading", "Chapter " + (i + 1)), new XElement("title", t)))),
                new XElement("imagelarge", "http://safari.oreilly.com/images/" + b.Isbn10 + "/cover.jpg"));
        }
    }
}
