// Stand-in for www.papasotiriou.gr (Papasotiriou_gr plugin, windows-1253): results.asp?av= lists
// product.ebook.asp?pfid={id}& links, and each product page carries the shapes the plugin reads.
using System.Linq;
using System.Text;

namespace WebSites.Sites
{
    public class Papasotiriou : Site
    {
        static readonly Encoding Enc = Encoding.GetEncoding(1253);
        public override string[] Hosts { get { return new[] { "www.papasotiriou.gr" }; } }

        public override Response Serve(Request r)
        {
            string html;
            if (r.Path == "/results.asp")
                html = string.Concat(Catalogue.Find(r.Param("av", Enc)).Select(b =>
                    string.Format("<a href=\"product.ebook.asp?pfid={0}&lang=el\">{1}</a><br>\n", b.Id, Html(b.Title))));
            else if (r.Path == "/product.ebook.asp" && Catalogue.ById(r.Param("pfid", Enc)) != null)
                html = Detail(Catalogue.ById(r.Param("pfid", Enc)));
            else
                return null;
            return Response.Text("<html><body>\n" + html + "</body></html>", "text/html", Enc);
        }

        static string Detail(Book b)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("<div class=\"title\">{0}</div>\n", Html(b.Title));
            sb.AppendFormat("<div class=\"author\"><a href=\"author.asp?id={0}\">{1}, {2}</a></div>\n", b.Id, Html(Book.Surname(b.Authors[0])), Html(Book.Forenames(b.Authors[0])));
            sb.AppendFormat("<img src=\"/cov/{0}.jpg\" alt=\"{1}\">\n<b>&nbsp;&euro;{2}</b>\n", b.Id, Html(b.Title), b.PriceText);
            sb.AppendFormat("<div class=\"publisher\">Εκδότης: <a href=\"publisher.asp?id={0}\">{1}</a></div>\n", b.Id, Html(b.Publisher));
            sb.AppendFormat("<div class=\"format\"><li><b>Μορφή:</b>{0}<br></div>\n", Html(b.Binding));
            sb.AppendFormat("<div class=\"editionyear\"><li><b>Έτος έκδοσης:</b> {0}<br></div>\n", b.Year);
            sb.AppendFormat("<div class=\"numberofpages\"><li><b>Σελίδες:</b> {0}<br></div>\n", b.Pages);
            sb.AppendFormat("<div class=\"commonedition\"><li><b>Έκδοση:</b> {0}η<br></div>\n", b.Edition);
            sb.AppendFormat("<div class=\"commonedition\"><li><b>Σειρά:</b>{0}</li></div>\n", Html(b.Series));
            sb.AppendFormat("<div class=\"ISBN\"><li><b>ISBN:</b>{0}<br></li></div>\n<div class=\"ISBN\"><li><b>ISBN13:</b>{1}<br></li></div>\n", b.Isbn10, b.Isbn13);
            sb.AppendFormat("<div class=\"accesories\"><li><b>Βάρος:</b>{0} gr</li></div>\n", b.Weight);
            sb.AppendFormat("<ul><li><a href=\"http://www.papasotiriou.gr/category.ebook.asp?deid={0}\">{1}</a></li></ul>\n", b.Id, Html(b.Genre));
            sb.AppendFormat("<table><tr><td class=\"summary\">{0}<!-- end summary --></td></tr></table>\n", Html(b.Description));
            return sb.ToString();
        }
    }
}
