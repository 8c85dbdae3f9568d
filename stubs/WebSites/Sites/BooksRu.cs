// Stand-in for www.books.ru (Books_ru plugin, windows-1251): /shop/search answers an ISBN with the book page itself
// and title words with a list of /shop/books/{id} links; /contents?id= holds the table of contents.
using System;
using System.Linq;
using System.Text;

namespace WebSites.Sites
{
    public class BooksRu : Site
    {
        static readonly Encoding Enc = Encoding.GetEncoding(1251);
        public override string[] Hosts { get { return new[] { "www.books.ru" }; } }

        public override Response Serve(Request r)
        {
            string html;
            if (r.Path == "/shop/search")
            {
                string query = r.Param("query", Enc) ?? "";
                var found = Catalogue.Find(query);
                string digits = query.Replace("-", "").Replace(" ", "").ToUpperInvariant();
                if (found.Count == 1 && (found[0].Isbn10 == digits || found[0].Isbn13 == digits))
                    html = Detail(found[0]);
                else
                    html = string.Concat(found.Select(b => string.Format("<h3><a href=\"/shop/books/{0}\">{1}</a></h3>\n", b.Id, Html(b.Title))));
            }
            else if (r.Path.StartsWith("/shop/books/") && Catalogue.ById(r.Path.Substring(12)) != null)
                html = Detail(Catalogue.ById(r.Path.Substring(12)));
            else if (r.Path == "/contents" && Catalogue.ById(r.Param("id", Enc)) != null)
                html = string.Join("<br>\n", Catalogue.ById(r.Param("id", Enc)).Toc.Select(Html));
            else
                return null;
            return Response.Text("<html><body>" + html + "</body></html>", "text/html", Enc);
        }

        static string Detail(Book b)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("<h1>{0}</h1>\n", Html(b.Title));
            for (int i = 0; i < b.Authors.Count; i++)
                sb.AppendFormat("<a href=\"/shop/authors/{0}{1}\">{2}</a><br>\n", b.Id, i, Html(b.Authors[i]));
            sb.AppendFormat("<img src=\"http://www.books.ru/img/{0}.jpg\" alt=\"\">\n", b.Id);
            sb.AppendFormat("издательство: <a href=\"/shop/publishers/{0}\" target=\"_blank\">{1}</a><br>\n", b.Id, Html(b.Publisher));
            sb.AppendFormat("серия: <a href=\"/shop/series/{0}\">{1}</a><br>\n", b.Id, Html(b.Series));
            sb.AppendFormat("дата выхода: 01.{0:00}.{1}<br>\n", b.Month, b.Year);
            sb.AppendFormat("страниц: {0}; масса, г.: {1}; размеры, см.: {2}x{3}x{4}; обложка: {5};<br>\n", b.Pages, b.Weight,
                Math.Round(b.Size[0] / 10.0), Math.Round(b.Size[1] / 10.0), Math.Round(b.Size[2] / 10.0), Html(b.Binding));
            sb.AppendFormat("<a href=\"http://www.books.ru/shop/show/{0}\" title=\"Раздел\">{1}</a><br>\n", b.Id, Html(b.Genre));
            sb.AppendFormat("<a href='javascript:sod({0})' class=\"toc\"><b>Содержание</b></a>\n", b.Id);
            sb.AppendFormat("<table><tr><td><h3>Аннотация</h3>{0}</td></tr></table>\n", Html(b.Description));
            sb.AppendFormat("<nobr>{0}<span class=\"rub\">р.</span></nobr>\n", b.PriceRub);
            sb.AppendFormat("ISBN {0}, {1}\n", b.Isbn10, b.Isbn13);
            return sb.ToString();
        }
    }
}
