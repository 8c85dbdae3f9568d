// Stand-in for www.bol.com (Bol_com plugin, UTF-8): the search page at /nl/s/boeken/zoekresultaten/Ntt/{query}/...
// lists /nl/p/{id}/ detail pages, in the shapes the plugin's patterns read.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;

namespace WebSites.Sites
{
    public class BolCom : Site
    {
        public override string[] Hosts { get { return new[] { "www.bol.com" }; } }

        public override Response Serve(Request r)
        {
            string html;
            if (r.Path.StartsWith("/nl/s/boeken/zoekresultaten/Ntt/"))
            {
                string query = HttpUtility.UrlDecode(r.Path.Split('/')[6], Encoding.UTF8);
                html = string.Concat(Catalogue.Find(query).Select(b =>
                    string.Format("<li><a class=\"link_title\" href=\"/nl/p/{0}/\">{1}</a></li>\n", b.Id, Html(b.Title))));
            }
            else if (r.Path.StartsWith("/nl/p/") && Catalogue.ById(r.Path.Split('/')[3]) != null)
                html = Detail(Catalogue.ById(r.Path.Split('/')[3]));
            else
                return null;
            return Response.Text("<html><body>\n" + html + "</body></html>", "text/html", Encoding.UTF8);
        }

        static string Detail(Book b)
        {
            string image = "http://www.bol.com/imgbase0/imagebase/regular/FC/" + b.Id + ".jpg";
            var sb = new StringBuilder();
            sb.AppendFormat("<h1 class=\"main_header\" property=\"v:fn\">{0}</h1>\n", Html(b.Title));
            sb.AppendFormat("<img class=\"product_image_regular\" alt=\"{0}\" src=\"{1}\" />\n", Html(b.Title), image);
            sb.AppendFormat("<a href=\"{0}\">Grotere afbeelding</a>\n", image.Replace("regular", "large"));
            sb.AppendFormat("<dl><dt>Auteur</dt><dd>{0}</dd></dl>\n",
                string.Join(", ", b.Authors.Select(a => "<a href=\"/nl/s/boeken/auteur/" + b.Id + "/\">" + Html(a) + "</a>")));
            sb.AppendFormat("<p class=\"small_details\">{0} {1} | {2}&nbsp;pagina's | {3} | {4}</p>\n",
                new CultureInfo("nl-NL").DateTimeFormat.GetMonthName(b.Month), b.Year, b.Pages, Html(b.Publisher), Html(b.Binding));
            sb.AppendFormat("<strong class=\"price_tag price_tag_bol\" property=\"v:price\">{0}</strong>\n", b.PriceText.Replace('.', ','));
            sb.AppendFormat("<div id=\"js_product_description\" class=\"content_tab\"><h2>Beschrijving</h2>{0}<div class=\"clear\"></div></div>\n", Html(b.Description));
            sb.AppendFormat("<dl><dt>Taal</dt><dd>{0}</dd>\n<dt>Afmetingen</dt><dd class=\"att\">{1}x{2}x{3} mm</dd>\n", b.Language, b.Size[0], b.Size[1], b.Size[2]);
            sb.AppendFormat("<dt>Gewicht</dt><dd class=\"att\">{0} gr</dd>\n<dt>ISBN10</dt><dd>{1}</dd>\n<dt>ISBN13</dt><dd>{2}</dd></dl>\n", b.Weight, b.Isbn10, b.Isbn13);
            sb.AppendFormat("<dl><dt>Categorie&euml;n</dt><dd><a href=\"/nl/l/boeken/\">Boeken</a> <a href=\"/nl/l/{0}/\">{1}</a></dd></dl>\n", b.Id, Html(b.Genre));
            return sb.ToString();
        }
    }
}
