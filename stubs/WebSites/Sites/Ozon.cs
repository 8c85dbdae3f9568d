// Stand-in for www.ozon.ru (Ozon plugin, windows-1251): the search /?context=search&text= lists
// /context/detail/id/{id}/ links (for an ISBN too), and each detail page carries the shapes the plugin reads.
using System;
using System.Linq;
using System.Text;

namespace WebSites.Sites
{
    public class Ozon : Site
    {
        static readonly Encoding Enc = Encoding.GetEncoding(1251);
        public override string[] Hosts { get { return new[] { "www.ozon.ru" }; } }

        public override Response Serve(Request r)
        {
            string html;
            if (r.Path == "/" && r.Param("context", Enc) == "search")
                html = string.Concat(Catalogue.Find(r.Param("text", Enc)).Select(b =>
                    string.Format("<h3><a href=\"/context/detail/id/{0}/\" title=\"{1}\">{1}</a></h3>\n", b.Id, Html(b.Title))));
            else if (r.Path.StartsWith("/context/detail/id/") && Catalogue.ById(r.Path.Substring(19).TrimEnd('/')) != null)
                html = Detail(Catalogue.ById(r.Path.Substring(19).TrimEnd('/')));
            else
                return null;
            return Response.Text("<html><body>\n" + html + "</body></html>", "text/html", Enc);
        }

        static string Detail(Book b)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("<meta name=\"description\" content=\"{0}\">\n<h1>{1}</h1>\n", Html(b.Description), Html(b.Title));
            sb.AppendFormat("<script>window.products = \";{0};1;{1}\";</script>\n", b.Id, b.PriceRub);
            foreach (string a in b.Authors)
                sb.AppendFormat("<big><a href=\"/context/person/{0}/\" class=\"bigger\">{1}</a></big>\n", b.Id, Html(a));
            sb.AppendFormat("Серия: <a href=\"/context/detail/id/{0}1/\" title=\"{1}\">{1}</a>\n", b.Id, Html(b.Series));
            sb.AppendFormat("<table><tr><td class=\"vertpadd\"><a href=\"/catalog/1/\">Книги</a> <a href=\"/catalog/{0}/\">{1}</a></td></tr></table>\n", b.Id, Html(b.Genre));
            sb.AppendFormat("<div class=\"detail_p small\"><a href=\"/context/publisher/{0}/\" title=\"Издательство\">{1}</a>, {2} г.<br>{3}, {4} стр.<br>ISBN {5}; " +
                "<a href=\"/context/format/\">Формат</a>: 84x108/32 (~{6}x{7} мм)</div>\n", b.Id, Html(b.Publisher), b.Year, Html(b.Binding), b.Pages, b.Isbn13, b.Size[0], b.Size[1]);
            sb.AppendFormat("<table><tr><td class=\"detail_centralcell vertpadd\">{0}</td></tr></table>\n", Html(b.Description));
            sb.AppendFormat("<script>show(document.picture,'/multimedia/small/{0}.jpg','/multimedia/large/{0}.jpg');</script>\n", b.Id);
            sb.AppendFormat("<div class=\"price\"><big class=\"saleblock_price\">{0}</big> руб</div>\n", b.PriceRub);
            return sb.ToString();
        }
    }
}
