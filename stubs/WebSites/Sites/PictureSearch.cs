// Stand-in for the picture search GALRILOR's GPictureSearch calls (ajax.googleapis.com/ajax/services/search/images):
// JSON {responseData:{results:[{url,...}],cursor:{pages:[{label,start}]}}} with the front and back covers of every
// catalogue book one of whose title, author, publisher or genre words is in q; rsz=large gives 8 a page, else 4.
using System;
using System.Linq;
using System.Text;

namespace WebSites.Sites
{
    public class PictureSearch : Site
    {
        public override string[] Hosts { get { return new[] { "ajax.googleapis.com" }; } }

        static string[] Words(string s) { return s.ToLowerInvariant().Split(new[] { ' ', ',', '.', ':', '-', '\'' }, StringSplitOptions.RemoveEmptyEntries); }

        public override Response Serve(Request r)
        {
            if (r.Path != "/ajax/services/search/images")
                return null;
            string[] terms = Words(r.Param("q", Encoding.UTF8) ?? "");
            int size = r.Param("rsz", Encoding.UTF8) == "large" ? 8 : 4, start;
            int.TryParse(r.Param("start", Encoding.UTF8), out start);
            var urls = Catalogue.Books.Where(b => Words(string.Join(" ", b.Authors) + " " + b.Title + " " + b.Publisher + " " + b.Genre + " " + b.Isbn10 + " " + b.Isbn13)
                .Intersect(terms).Any()).SelectMany(b => new[] { "frontcover", "backcover" }
                .Select(side => string.Format("http://books.google.com/books?id={0}&printsec={1}&img=1", b.GoogleId, side))).ToList();
            string results = string.Join(",", urls.Skip(start).Take(size).Select(u =>
                string.Format("{{\"url\":\"{0}\",\"unescapedUrl\":\"{0}\",\"tbUrl\":\"{0}\",\"width\":\"12\",\"height\":\"18\"}}", u.Replace("&", "\\u0026"))));
            string pages = string.Join(",", Enumerable.Range(0, (urls.Count + size - 1) / size).Select(i =>
                string.Format("{{\"label\":\"{0}\",\"start\":{1}}}", i + 1, i * size)));
            return Response.Text(string.Format("{{\"responseData\":{{\"results\":[{0}],\"cursor\":{{\"pages\":[{1}],\"currentPageIndex\":{2}}}}},\"responseDetails\":null,\"responseStatus\":200}}",
                results, pages, start / size), "application/json", Encoding.UTF8);
        }
    }
}
