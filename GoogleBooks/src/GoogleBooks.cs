#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.IO;
using AmazonHelper;

#endregion

namespace GoogleBooks
{
    #region Enums

    public enum Format
    {
        book,
        magazine
    } ;

    public enum Viewability
    {
        full,
        partial,
        none
    } ;

    #endregion

    public class GoogleBooks
    {

        public const string URL_FRONTCOVER = @"http://books.google.com/books?id={0}&printsec=frontcover&output=html";
        public const string URL_BACKCOVER = @"http://books.google.com/books?id={0}&printsec=backcover&output=html";

        private string Exception { get; set; }
        public bool IsAdvancedSearch { get; set; }

        private const string RegDescription =
         "<meta name=\"description\" content=\"(.*?)\"";

        private const string  RegLinkFrontCover = "background-image:url\\(\"(.*?)\"\\);";

        private readonly static string mainsite = "Books.Google.com";

        public Encoding SiteEncoding = System.Text.Encoding.GetEncoding("utf-8");

        private const string MainURL = "http://books.google.com/books/feeds/volumes";

        private const string start_index = "start-index={0}";
        private const string max_results = "max-results={0}";
        private const string min_viewability = "min-viewability={0}";
        private const string URL_THUMB = @"http://books.google.com/books?id={0}&printsec=frontcover&img=1";
        private const string INFO_URL = @"http://books.google.com/books?id={0}";
        private const string URL_THUMB_Z1 = @"http://books.google.com/books?id={0}&printsec=frontcover&img=1&zoom=1";

        private const int BOOK_HEIGHT = 180;

        private CookieContainer cookie;

        private int _itemPage, _totalResults, _totalPages;
        private XmlDocument xml;
        private int START_INDEX = 1;
        private int _itemPerPage = 10;
        private List<Result> ListResults = new List<Result>();
        private string StartIndex;
        private string GooglePage;

        private static XNamespace atom = "http://www.w3.org/2005/Atom";
        private static XNamespace gbs = "http://schemas.google.com/books/2008";
        private static XNamespace dc = "http://purl.org/dc/terms";
        private static XNamespace openSearch = "http://a9.com/-/spec/opensearchrss/1.0/";

        public int ItemPage
        {
            get { return _itemPage; }
            set { _itemPage = value; }
        }

        public int ItemPerPage
        {
            get { return _itemPerPage; }
            set { _itemPerPage = value; }
        }

        public int TotalResults
        {
            get { return _totalResults; }
            set { _totalResults = value; }
        }

        public int TotalPages
        {
            get { return _totalPages; }
            set { _totalPages = value; }
        }

        public List<Result> Results
        {
            get { return ListResults; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="searchquery"></param>
        public GoogleBooks(string searchquery) : this(searchquery, true)
        {
        }

        /// <param name="advanced">Also reads each book's cover pages: large front and back cover, full description.</param>
        public GoogleBooks(string searchquery, bool advanced)
        {

            // The XML document is created before any search runs, so ReturnData returns a document
            // even when the query is null, empty or finds nothing.
            xml = XML.CreateXML();
            IsAdvancedSearch = advanced;

            if (!String.IsNullOrEmpty(searchquery))
            {
                var query = searchquery.Trim();
                // A trimmed query of exactly 12 characters is first tried as a volume id; if that
                // fetch yields nothing, the same text falls back to a free-text search, so a
                // 12-character title or ISBN still gets searched.
                if (query.Length == 12)
                {
                    SearchbyGBookID(query);
                    if (ListResults.Count == 0)
                        Searching(query, Viewability.none);
                }
                else
                {
                    Searching(query, Viewability.none);
                }
                // The running index passed to SaveResultToXML follows the order of ListResults:
                // the id lookup first, then feed entries in feed order.
                var i = 0;
                foreach (var result in ListResults){
                    XML.SaveResultToXML(xml, result, i);
                    i++;
                }

            }
        }

        /// <summary>
        /// Возвращает XML c основными параметрами книги
        /// </summary>
        /// <returns></returns>
        public XmlDocument ReturnData()
        {
            return xml;
        }

        /// <summary>
        /// Возвращает URL 
        /// </summary>
        /// <returns></returns>
        public static string GetDesription()
        {
            return mainsite;
        }

        /// <summary>
        /// Функция ищет книги по ISBN или названию
        /// </summary>
        /// <param name="searchquery">Строка для поиска</param>
        /// <param name="minview">Минимальный признак просмотра</param>
        private void Searching(string searchquery, Viewability minview)
        {
            // Hyphens and spaces are stripped only when the text passes an ISBN-10 or ISBN-13
            // check; any other query goes into the URL escaped.
            if (ISBN.CheckISBN10(searchquery) || ISBN.CheckISBN13(searchquery))
                searchquery = searchquery.Replace("-", String.Empty).Replace(" ", String.Empty);
            // Example: with START_INDEX 1, ItemPerPage 10 and Viewability.none the query part
            // reads "?q=...&start-index=1&max-results=10&min-viewability=none", since the enum
            // name is used as the parameter value.
            var UrlSearch = String.Format("{0}?q={1}&{2}&{3}&{4}", MainURL, Uri.EscapeDataString(searchquery),
                                          String.Format(start_index, START_INDEX),
                                          String.Format(max_results, ItemPerPage.ToString()), 
                                          String.Format(min_viewability, minview.ToString()));

            var feed = Downloader.Download(UrlSearch, ref cookie);
            if (String.IsNullOrEmpty(feed)) return;
            try
            {
                using (TextReader tr = new StringReader(feed))
                {
                    var xmlResponse = XDocument.Load(tr);
                    if (xmlResponse.Root != null)
                    {
                        var totalResults = from c in xmlResponse.Root.Elements(openSearch + "totalResults")
                                           select c;

                        var STR_totalResults = totalResults.FirstOrDefault() != null
                                                   ? totalResults.FirstOrDefault().Value
                                                   : String.Empty;
                        // TryParse leaves zero in the field when the element is missing or not a
                        // number.
                        Int32.TryParse(STR_totalResults, out _totalResults);

                        var startIndex = from c in xmlResponse.Root.Elements(openSearch + "startIndex")
                                         select c;

                        StartIndex = startIndex.FirstOrDefault() != null
                                         ? startIndex.FirstOrDefault().Value
                                         : String.Empty;                        

                        var itemsPerPage = from c in xmlResponse.Root.Elements(openSearch + "itemsPerPage")
                                           select c;

                        var STR_itemsPerPage = itemsPerPage.FirstOrDefault() != null
                                                   ? itemsPerPage.FirstOrDefault().Value
                                                   : String.Empty;
                        // This overwrites the requested page size with the value reported by the
                        // feed; a missing or unreadable value sets it to zero, which a later
                        // search would then send as max-results.
                        Int32.TryParse(STR_itemsPerPage, out _itemPerPage);

                        var books = from c in xmlResponse.Root.Elements(atom + "entry")
                                    select c;

                        if (books != null)
                        {
                            foreach (var xElement in books)
                            {
                                // FillGBookParam can throw on a malformed entry, for example a
                                // viewability element without a value attribute; catching per
                                // entry keeps the remaining entries.
                                try{
                                    // FillGBookParam returns null for an entry without an id, which is skipped.
                                    var result = FillGBookParam(xElement);
                                    if (result != null) ListResults.Add(result);
                                }
                                catch (Exception) { }//если где - то не соблюден формат заполнения параметров книги
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Exception = ex.Message;
            }
        }

        /// <summary>
        /// Функция ищет книги по GoogleBookID
        /// </summary>
        /// <param name="gbook_id">Строка для поиска</param>
        private void SearchbyGBookID(string gbook_id)
        {
            var UrlSearch = String.Format("{0}/{1}", MainURL, gbook_id);
            var feed = Downloader.Download(UrlSearch, ref cookie);
            if (String.IsNullOrEmpty(feed)) return;
            try
            {
                using (TextReader tr = new StringReader(feed))
                {
                    var xmlResponse = XDocument.Load(tr);
                    if (xmlResponse.Root != null)
                    {
                        // The single-volume response has the entry itself as its root element, so
                        // the root is passed where the search path passes each entry.
                        var result = FillGBookParam(xmlResponse.Root);
                        if (result != null) ListResults.Add(result);
                    }
                }
            }
            catch (Exception ex)
            {
                Exception = ex.Message;
            }
        }
/// <summary>
/// Заполнение основных параметров книги
/// </summary>
/// <param name="xel_book">Закладка с книгой</param>
/// <returns></returns>
        private Result FillGBookParam(XElement xel_book )
        {
            var xId = from c in xel_book.Elements(atom + "id")
                       select c;

            var GBook_id = xId.FirstOrDefault() != null
                               ? xId.FirstOrDefault().Value
                               : string.Empty;
            // Only the feed prefix is removed, leaving the bare volume id used in every page URL;
            // an id missing from the entry ends here with a null result.
            GBook_id = GBook_id.Replace(@"http://www.google.com/books/feeds/volumes/", String.Empty);
            if(String.IsNullOrEmpty(GBook_id)) return null;
            var tmp = new Result();
            var xTitle = from c in xel_book.Elements(atom + "title")
                       select c;
            tmp.Title = xTitle.FirstOrDefault() != null
                               ? xTitle.FirstOrDefault().Value
                               : string.Empty;
            //закладка по умолчанию - вырезка из обложки(до перехода на наиболее полную информацию)
            tmp.SmallImage = String.Format(URL_THUMB, GBook_id) + String.Format("&h={0}", BOOK_HEIGHT);
            tmp.DetailUrl = String.Format(INFO_URL, GBook_id);

            var xViewability = from c in xel_book.Elements(gbs + "viewability")
                         select c;

            var viewabilityValue = xViewability.FirstOrDefault() != null
                               ? xViewability.FirstOrDefault().Attribute("value").Value
                               : string.Empty;
            // Strips the namespace URI plus "#" so the switch can compare short names such as
            // "view_partial".
            viewabilityValue = viewabilityValue.Replace(gbs.ToString() + "#", String.Empty);
            //Если просматривается 
            switch(viewabilityValue)
            {
                case "view_all_pages":
                case "view_partial":
                    break;
                case "view_no_pages":
                    tmp.SmallImage = String.Format(URL_THUMB_Z1, GBook_id) + String.Format("&h={0}", BOOK_HEIGHT);
                    break;
                case "view_unknown":
                    tmp.SmallImage = String.Format(URL_THUMB_Z1, GBook_id) + String.Format("&h={0}", BOOK_HEIGHT);
                    break;
                default:
                    tmp.SmallImage = String.Format(URL_THUMB_Z1, GBook_id) + String.Format("&h={0}", BOOK_HEIGHT);
                    break;
            }

            var xAuthor = from c in xel_book.Elements(dc + "creator")
                         select c;
            foreach( var x in xAuthor)
            {
                if (!String.IsNullOrEmpty(x.Value))
                {
                    tmp.Authors.Add(new Result.Author(x.Value));
                }
            }
             
            var xPubDate = from c in xel_book.Elements(dc + "date")
                         select c;

            var strPubDate = xPubDate.FirstOrDefault() != null
                               ? xPubDate.FirstOrDefault().Value
                               : string.Empty;

            // A bare four-digit year becomes the first of January, e.g. "1998" gives "1998-01-01".
            if(!String.IsNullOrEmpty(strPubDate) && strPubDate.Length == 4)
            {
                tmp.PublicationDate = String.Format("{0}-01-01", strPubDate);            
            }
            else
            {
                // An absent date or one that does not parse leaves today's date, so
                // PublicationDate is always filled, never empty.
                DateTime dbDate = DateTime.Now;
                if(!String.IsNullOrEmpty(strPubDate))
                   DateTime.TryParse(strPubDate, out dbDate);            
                tmp.PublicationDate = dbDate.ToString("yyyy-MM-dd");
            }

            var xDescription = from c in xel_book.Elements(dc + "description")
                         select c;
            tmp.Description = xDescription.FirstOrDefault() != null
                               ? xDescription.FirstOrDefault().Value
                               : string.Empty;

            var xFormat = from c in xel_book.Elements(dc + "format")
                         select c;

            foreach (var x in xFormat)
            {
                // All digits are concatenated, e.g. "352 pages" gives "352"; a value holding more
                // than one number merges them into a single string.
                if(x.Value.Contains("pages"))
                {
                    var strPages = x.Value.ToString();
                    var expression = new StringBuilder();
                    for (int i = 0; i < strPages.Length; i++)
                        if (Char.IsDigit(strPages[i]))
                            expression.Append(strPages[i]);
                    tmp.NumberOfPages = expression.ToString();
                }
                else if(!x.Value.Contains("book") && x.Value.Contains("magazine") && !String.IsNullOrEmpty(tmp.PublicationDate))
                {
                    tmp.Title = String.Format("{0}({1})", tmp.Title, tmp.PublicationDate);
                }
            }

            var xIdentifier = from c in xel_book.Elements(dc + "identifier")
                         select c;
            foreach(var x in xIdentifier)
            {
                // Length after removing "ISBN:" decides the field: 10 characters goes to ISBN, 13
                // to ISBN13, anything else keeps the raw value in Identificator.
                if (x.Value.Contains("ISBN"))
                {
                    var isbn = x.Value.Replace("ISBN:", String.Empty).Trim();
                    if(isbn.Length == 10)
                        tmp.ISBN = isbn;
                    else if (isbn.Length == 13)
                        tmp.ISBN13 = isbn;
                    else
                        tmp.Identificator = x.Value;
                }
                else if (GBook_id.CompareTo(x.Value) == 0)
                    tmp.ProductId = x.Value;
                else
                    tmp.ProductId = GBook_id;
            }

            var xPublisher = from c in xel_book.Elements(dc + "publisher")
                         select c;

            tmp.Publisher = xPublisher.FirstOrDefault() != null
                               ? xPublisher.FirstOrDefault().Value
                               : string.Empty;  
         
            var xSubject = from c in xel_book.Elements(dc + "subject")
                         select c;
            foreach( var x in xSubject )
            {
                tmp.Genres.Add(x.Value);                      
            }

            var xRating = from c in xel_book.Elements(dc + "rating")
                          where c.Value.Contains("Dimensions")
                          select c;

            tmp.Rating = xRating.FirstOrDefault() != null
                               ? xRating.FirstOrDefault().
                                Attribute("average").Value
                               : string.Empty;  


            var xLanguage = from c in xel_book.Elements(dc + "language")
                         select c;

            tmp.Language = xLanguage.FirstOrDefault() != null
                               ? xLanguage.FirstOrDefault().Value
                               : string.Empty;  

            //если стоит флаг расширенного поиска и есть идентификатор книги - ищем полную инфу
            if(IsAdvancedSearch && !String.IsNullOrEmpty(tmp.ProductId))
            {
                GooglePage = Downloader.Download(String.Format(URL_FRONTCOVER,tmp.ProductId), SiteEncoding);                
                // RegLinkFrontCover is lazy, so the captured URL ends at the first ");".
                tmp.LargeImage = FindItemsWebPage(RegLinkFrontCover);
                var description = FindItemsWebPage(RegDescription);
                // The page's meta description replaces the feed description only when it is not
                // empty.
                if (!String.IsNullOrEmpty(description))
                {
                    tmp.Description = description;
                }                
                // GooglePage is shared state: it must be reassigned before each FindItemsWebPage
                // call, and the back-cover page is read with the same pattern as the front.
                GooglePage = Downloader.Download(String.Format(URL_BACKCOVER,tmp.ProductId), SiteEncoding);
                tmp.BackImage = FindItemsWebPage(RegLinkFrontCover);
            }
            return tmp;
        }

        /// <summary>
        /// Поиск на странице
        /// </summary>
        /// <param name="regex">строка для регулярного выражения</param>
        /// <returns></returns>
        private string FindItemsWebPage(string regex)
        {
            if (!String.IsNullOrEmpty(GooglePage))
            {
                // Singleline lets "." cross line breaks, so a description meta tag split over
                // several lines still matches.
                var reg = new Regex(regex, RegexOptions.Singleline);
                Match match = reg.Match(GooglePage);
                if (match.Success && match.Groups.Count > 0)
                {
                    var value = match.Groups[1].Value;
                    if (!String.IsNullOrEmpty(value))
                    {
                        return value.Trim();                        
                    }
                }
            }
            return String.Empty;
        }        
   }
}

// AmazonHelper.Result is built once, in AmazonHelper.dll; this copy stays out of the build.
#if GOOGLEBOOKS_OWN_RESULT
namespace AmazonHelper
{
    public class Result
    {
            public class Author
            {
                public Author() { }
                public Author(string name){
                    Name = name;
                }
                public string Name { get; set; }
                public string ImageURL { get; set; }

                public override string ToString()
                {
                    return Name;
                }
            }

            private List<Author> authors = new List<Author>();
            private List<String> genres = new List<string>();
            public List<Author> Authors
            {
                get { return authors; }
                set { authors = value; }
            }

            public List<String> Genres
            {
                get { return genres; }
                set { genres = value; }
            }

            private List<String> tags = new List<string>();
            public List<String> Tags
            {
                get { return tags; }
                set { tags = value; }
            }
            public String Description { get; set; }
            public String CategoryId { get; set; }
            public String ProductId { get; set; }
            public String Title { get; set; }
            public String Publisher { get; set; }
            public String Binding { get; set; }
            public String PublicationDate { get; set; }

            public String TOC { get; set; }

            public String NumberOfPages { get; set; }

            public String ISBN { get; set; }

            public String ISBN13 { get; set; }

            public String Edition { get; set; }
            public String Length { get; set; }

            public String Weight { get; set; }

            public String Exception { get; set; }

            public String Width { get; set; }

            public String Height { get; set; }

            public String SmallImage { get; set; }

            public String LargeImage { get; set; }

            public String BackImage { get; set; }

            public String DetailUrl { get; set; }

            public String FormatedPrice { get; set; }

            public String Series { get; set; }

            public String Identificator { get; set; }
            public String Language { get; set; }

            public String Rating { get; set; }

            /// <summary>
            /// Two results are equal when their ProductId values match; a non-Result argument
            /// throws an invalid cast, and null throws on the member access.
            /// </summary>
            public override bool Equals(object obj)
            {
                var tmp = (Result)obj;
                if (tmp.ProductId == ProductId)
                    return true;
                return false;
            }

            /// <summary>
            /// The hash comes from object identity, not from ProductId, so equal results can hash
            /// differently and hash-based sets or dictionaries will not treat them as duplicates.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

    }

}
#endif
