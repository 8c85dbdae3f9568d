// Stand-in for the Amazon Product Advertising API (SOAP over HTTPS on ecs.amazonaws.com/.ca/.jp: ItemLookup by
// ASIN or ISBN, ItemSearch by keywords) and the stores' product pages (/dp/{ASIN} with the authors, /tags/-/{ASIN}/
// with the tags) that AmazonBase reads, in the shapes AmazonHelper's client and AmazonBase parse.
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace WebSites.Sites
{
    public class Amazon : Site
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Aws = "http://webservices.amazon.com/AWSECommerceService/2009-03-31";
        const string TagLink = "asinType=OneClickDisplay%3Fie%3DUTF8%26s%3Dbooks\">";

        public override string[] Hosts
        {
            get { return new[] { "ecs.amazonaws.com", "ecs.amazonaws.ca", "ecs.amazonaws.jp", "www.amazon.com", "www.amazon.ca", "www.amazon.co.jp" }; }
        }

        static Encoding PageEncoding(string host) { return host.EndsWith(".jp") ? Encoding.GetEncoding("shift_jis") : Encoding.UTF8; }

        public override Response Serve(Request r)
        {
            if (r.Host.StartsWith("ecs.") && r.Method == "POST" && r.Path == "/onca/soap")
                return Service(r);
            string[] path = r.Path.Split('/');
            Book book = path.Length > 2 ? Catalogue.Books.FirstOrDefault(b => b.Isbn10 == path[path[1] == "dp" ? 2 : 3]) : null;
            if (book == null || (path[1] != "dp" && path[1] != "tags"))
                return null;
            string page = path[1] == "dp"
                ? "<html><body><h1>" + Html(book.Title) + "</h1><div class='byline'>" + string.Join(", ", book.Authors.Select(a => "<span class='author'><a class='feature'><span>" + Html(a) + "</span><br /></a></span>")) + "</div></body></html>"
                : "<html><body>" + "<a href=\"/tags/" + book.Genre.ToLowerInvariant() + "?" + TagLink + book.Genre.ToLowerInvariant() + "</a></body></html>";
            return Response.Text(page, "text/html", PageEncoding(r.Host));
        }

        /// <summary>
        /// Unlike the real service, no access key or request signature is read or checked, and any
        /// IdType or SearchIndex is ignored: the ItemId or Keywords text goes to Catalogue.Find, so
        /// an ItemLookup can also match title words.
        /// </summary>
        Response Service(Request r)
        {
            XElement operation = XDocument.Parse(Encoding.UTF8.GetString(r.Body)).Root.Element(Soap + "Body").Elements().First();
            XElement request = operation.Descendants(Aws + "Request").First();
            string query = (string)request.Element(Aws + "ItemId") ?? (string)request.Element(Aws + "Keywords");
            string store = "http://www.amazon." + (r.Host.EndsWith(".jp") ? "co.jp" : r.Host.Substring(r.Host.LastIndexOf('.') + 1));
            var found = Catalogue.Find(query);
            // All matches go into one answer with TotalPages 1, whereas the real ItemSearch
            // returns ten items per page.
            var body = new XElement(Aws + (operation.Name.LocalName + "Response"),
                new XElement(Aws + "Items",
                    new XElement(Aws + "TotalResults", found.Count), new XElement(Aws + "TotalPages", found.Count > 0 ? 1 : 0),
                    found.Select(b => Item(b, store))));
            var envelope = new XElement(Soap + "Envelope", new XElement(Soap + "Body", body));
            return Response.Text(envelope.ToString(SaveOptions.DisableFormatting), "text/xml", Encoding.UTF8);
        }

        static XElement Item(Book b, string store)
        {
            XElement image = new XElement(Aws + "URL", store + "/images/I/" + b.Isbn10 + ".SL500.jpg");
            // FormattedPrice is always in dollars, on the .ca and .jp endpoints too, unlike the
            // real stores, which show their own currencies.
            return new XElement(Aws + "Item",
                new XElement(Aws + "ASIN", b.Isbn10),
                new XElement(Aws + "DetailPageURL", store + "/dp/" + b.Isbn10),
                new XElement(Aws + "ItemAttributes",
                    b.Authors.Select(a => new XElement(Aws + "Author", a)),
                    new XElement(Aws + "Binding", b.Binding),
                    new XElement(Aws + "Edition", b.Edition),
                    new XElement(Aws + "ISBN", b.Isbn10),
                    new XElement(Aws + "ListPrice", new XElement(Aws + "FormattedPrice", "$" + b.PriceText)),
                    new XElement(Aws + "NumberOfPages", b.Pages),
                    new XElement(Aws + "PackageDimensions",
                        Measure("Height", b.Size[1] / 0.254, "hundredths-inches"), Measure("Length", b.Size[2] / 0.254, "hundredths-inches"),
                        Measure("Weight", b.Weight / 4.536, "hundredths-pounds"), Measure("Width", b.Size[0] / 0.254, "hundredths-inches")),
                    new XElement(Aws + "PublicationDate", string.Format("{0}-{1:00}-01", b.Year, b.Month)),
                    new XElement(Aws + "Publisher", b.Publisher),
                    new XElement(Aws + "Title", b.Title)),
                new XElement(Aws + "EditorialReviews", new XElement(Aws + "EditorialReview",
                    new XElement(Aws + "Source", "Product Description"), new XElement(Aws + "Content", b.Description))),
                new XElement(Aws + "ImageSets", new XElement(Aws + "ImageSet",
                    new XElement(Aws + "MediumImage", new XElement(image) { Value = image.Value.Replace("SL500", "150") }),
                    new XElement(Aws + "LargeImage", image))));
        }

        static XElement Measure(string name, double value, string units)
        {
            return new XElement(Aws + name, new XAttribute("Units", units), (int)System.Math.Round(value));
        }
    }
}
