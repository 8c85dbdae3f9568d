/*
 * Looks up books on a shop site by ISBN or free text, scrapes each product page it finds with
 * regular expressions into Result objects, and writes them into an XML document with a Books root.
 * The constructor does all the work. For a valid ISBN it first parses the search response as a
 * detail page; if that yields no titled result, it follows product links from the same page. For
 * other text it percent-encodes the query in SiteEncoding, downloads the search page and follows
 * its links. The field OzonPage is shared state: each download overwrites it, and FindItemsWebPage
 * and SearchingProductsId read whatever was fetched last, so call order matters.
 */
using System;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Web;
using AmazonHelper;


namespace Ozon
{
    /// <summary>
    /// Each instance runs one search in its constructor, so create a new instance for each query.
    /// </summary>
    public class Ozon
    {
        #region Отображение

        #region Регулярные выражения
        /// <summary>
        /// Captures each author name from a link that closes with &lt;/a&gt;&lt;/big&gt;; every
        /// match adds one author.
        /// </summary>
        private const string regAuthors = "<a href.*?class=\"bigger\">(.*?)<\\/a><\\/big>";
        /// <summary>
        /// Fallback used only when regAuthors finds nothing; its single capture holds a
        /// comma-separated list of names.
        /// </summary>
        private const string regAuthorsAlt = "href=\"#persons\" title=\".*?\">(.*?)</a>";
        private const string regCategoryId = "title=\"В данном разделе\" value=\"(\\d+)\"";
        private const string regComplexParam = ".*class=\"small\".*?<a.*?>(.*?)<\\/A>,* *(\\d+).*?<br.*?(\\d+).*?ISBN.*?;([\\d-]+[\\w]).*?a>: ([\\dx\\/]+)";
        /// <summary>
        /// Greedy and without Singleline, so it spans from this div to the last &lt;/div&gt; on the
        /// same line. Searching runs the publication-data patterns only inside this match.
        /// </summary>
        private const string regComplex = "<div class=\"detail_p small\"(.*)</div>";
        private const string regPublisher = "title=\"Издательство\">(.*?)</a";
        /// <summary>
        /// Captures a four-digit year followed by г., so 2010 г. gives 2010.
        /// </summary>
        private const string regYear = "(\\d{4}) г.";
        
        /// <summary>
        /// Group 1 is the binding text and group 2 the page count between &lt;br&gt; tags, so
        /// &lt;br&gt;Paperback, 320 стр.&lt;br&gt; gives Paperback and 320.
        /// </summary>
        private const string regPaprebackPages = "<br>([\\w\\s]*), (\\d*?) стр.<br>";
        
        /// <summary>
        /// Matches thirteen digits, each optionally followed by one hyphen or space. The capture
        /// keeps the separators, which the ISBN checks strip.
        /// </summary>
        private const string regISBN13 = @"(\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?)";
        /// <summary>
        /// Matches nine digits with optional separators, then an optional check character that is a
        /// digit or an X-like letter. It can match inside a longer digit run, so each hit is
        /// validated with CheckISBN10 before use.
        /// </summary>
        private const string regISBN10 = @"(\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?[0-9хХX]?)";
        
        /// <summary>
        /// Group 1 is the small cover path and group 2 the large one; both get urlOzon prepended.
        /// </summary>
        private const string regCovers = "\\(document.picture,'(.*?)','(.*?)'.*\\);";
        private const string regDescription = @"<meta name=""description"" content=""(.*?)""";
        /// <summary>
        /// Run with Singleline so the captured description cell may span lines.
        /// </summary>
        private const string altDescription = @"<td class=""detail_centralcell vertpadd"">(.*?)<\/td>";
        
        /// <summary>
        /// Greedy within one line; the captured cell is then scanned with regGenresString for link
        /// texts.
        /// </summary>
        private const string regGenres = @"<td class=""vertpadd"">(.*)</td>";
        private const string regGenresString = @">(.*?)<\/a>";

        /// <summary>
        /// After a format such as 60x90/16, captures the two numbers around the single character
        /// after ~. Group 1 becomes Width and group 2 becomes Length.
        /// </summary>
        private const string regDim = "Формат</a>: \\d+x\\d+\\/\\d+ \\(~(\\d+)\\S(\\d+)";
        
        private const string regList = @"<a href=""/context/detail/id/(\d+)/"" title";

        /// <summary>
        /// Captures digits only, so a price written with spaces or decimals doesn't match.
        /// </summary>
        private const string regPrice = @"<big class=""saleblock_price"">(\d*)</big> руб</div>";

        /// <summary>
        /// Used by SearchingProductsId to read product ids from links inside h3 headings on a
        /// result list.
        /// </summary>
        private const string regProductid = @"<h3>\s*?<a href=""/context/detail/id/(\d*?)/""\s.?title="".*?""";
        /// <summary>
        /// Used by Searching to read the product id of the page itself into Result.ProductId.
        /// </summary>
        private const string regProductId = @".products = "";(\d+).*"";";

        private const string findingProducts = "\"/context/detail/id/(\\d+)/\"\\stitle=\"подробнее\"";

        private const string RegSeries = @"Серия: <a href=""/context/detail/id/\d*?/"" title=""(.*?)"">";
        private const string regTitle = @"h1>(.*?)<\/h1>";
        #endregion

        #region Расширяемые

        //страница отдельной книги
        private const string DetailPageUrl = @"http://www.ozon.ru/context/detail/id/{0}";
        //поиск по ISBN13
        private const string SearchISBN13Url = @"http://www.ozon.ru/?partner=YOUR_PARTNER_ID&context=search&text={0}";
        
        /// <summary>
        /// Matches any tag from &lt; to &gt;; used to strip markup from the alternative
        /// description.
        /// </summary>
        private const string RegHTMLTag = @"\<(/?[^\>]+)\>";

        private const string urlOzon = "http://www.ozon.ru";

        #endregion

        #region Работа с XML Документом
        /// <summary>
        /// Static, so the site name is available without running a search.
        /// </summary>
        public static string GetDesription()
        {
            return mainsite;
        }
        /// <summary>
        /// Created in the constructor before any download, so ReturnData returns a document with at
        /// least the Books root even when nothing is found.
        /// </summary>
        private XmlDocument xml;

        public XmlDocument ReturnData()
        {
            return xml;
        }

        #endregion

        /// <summary>
        /// Holds, in download order, only the pages whose title pattern matched; the same list
        /// feeds the XML.
        /// </summary>
        private List<Result> ListResults = new List<Result>();
        public List<Result> Results
        {
            get { return ListResults; }
        }

        /// <summary>
        /// Holds the message of the most recent exception caught in Searching; each later failure
        /// overwrites it.
        /// </summary>
        private string Exception {get; set;}
        #endregion

        private const string mainsite = "Ozon.ru";

        /// <summary>
        /// Caps how many product links from one list page SearchingProductsId follows.
        /// </summary>
        private int PageResultCount = 10;
        /// <summary>
        /// Used both to decode downloaded pages and to turn free-text queries into percent-encoded
        /// bytes.
        /// </summary>
        public Encoding SiteEncoding = Encoding.GetEncoding("windows-1251");

        public Ozon(string searchquery)
        {
            xml = AmazonHelper.XML.CreateXML();

            // A null or empty query leaves the XML with only its root and leaves Results empty.
            if (!String.IsNullOrEmpty(searchquery))
            {
                string query = searchquery.Trim();
                
                // Both checks strip hyphens and spaces themselves, so the untrimmed searchquery
                // can be passed; CheckISBN13 is tried first.
                if (ISBN.CheckISBN13(searchquery) || ISBN.CheckISBN10(searchquery))
                {
                    // A hyphenated ISBN is searched as the trimmed original text. Otherwise it is
                    // normalized to ISBN-13, so 0306406152 becomes 9780306406157.
                    if (!searchquery.Contains("-"))
                    {
                        if (ISBN.CheckISBN13(searchquery))
                        {
                            query = searchquery.Replace("-", string.Empty).Replace(" ", string.Empty).Trim();
                        }
                        else
                        {
                            query = ISBN.ConvertISBN10toISBN13(searchquery);
                        }
                    }
                    // Parses the search response as if it were a detail page, which adds a result
                    // only when the response has a title match. Either way, OzonPage keeps the
                    // downloaded search page.
                    Searching(string.Format(SearchISBN13Url, query));

                    if(ListResults.Count == 0)
                    {
                        // Falls back to following the product links in the page that Searching
                        // just stored in OzonPage.
                        SearchingProductsId();
                    }
                }
                else
                {
                    searchquery = searchquery.Replace("-", "*");
                    // Every byte of the encoded query becomes a %XX escape, ASCII included:
                    // BitConverter gives 61-62 for ab, which is split on hyphens into %61%62. A
                    // query of only spaces trims to empty and produces a single %.
                    byte[] bytes = SiteEncoding.GetBytes(query);
                    String hexstr = BitConverter.ToString(bytes);
                    String[] words = hexstr.Split("-".ToCharArray());
                    StringBuilder sb = new StringBuilder();
                    foreach (String item in words)
                    {
                        sb.Append("%" + item);
                    }
                    searchquery = sb.ToString().Replace("%2A", "-");

                    // Stores the search page in OzonPage without parsing it, so
                    // SearchingProductsId reads its links next.
                    OzonPage = Downloader.Download(string.Format(SearchISBN13Url, sb.ToString()), SiteEncoding);
           
                    SearchingProductsId();
                }

                // IDs are zero-based positions in Results.
                int i = 0;
                foreach (Result item in ListResults)
                {
                    AmazonHelper.XML.SaveResultToXML(xml, item, i);
                    i++;
                }
            }
        }
        
        string OzonPage = string.Empty;
         

        private void SearchingProductsId()
        {
            // Singleline lets the h3 link pattern span line breaks.
            Regex rg = new Regex(regProductid, RegexOptions.Singleline);

            if (!String.IsNullOrEmpty(OzonPage))
            {
                int i = 0;
                // The MatchCollection is bound to the page string read here. Searching can
                // therefore replace OzonPage inside the loop without changing the links iterated.
                foreach (Match match in rg.Matches(OzonPage))
                {
                    // i counts only followed links, so at most PageResultCount detail pages are
                    // downloaded. Nothing here removes duplicates, so a repeated id is followed
                    // again.
                    if (match.Success && match.Groups.Count > 0 && i < PageResultCount)
                    {
                        string detailPage = match.Groups[1].Value;
                        Searching(String.Format(DetailPageUrl, detailPage));
                       
                        i++;
                    }
                }
            }
        }
       
        /// <summary>
        /// Downloads one page into OzonPage and, if anything came back, builds a Result from it.
        /// Any exception escaping the body only records its message, and the page is skipped.
        /// </summary>
        private void Searching(string url)
        {
            try
            {
                OzonPage = Downloader.Download(url, SiteEncoding);
                if (!string.IsNullOrEmpty(OzonPage))
                {
                    Result res = new Result();
                    // Each FindItemsWebPage call reads the first capture of its pattern from
                    // OzonPage, trimmed, or returns an empty string.
                    res.Title = FindItemsWebPage(regTitle);
                    res.ProductId = FindItemsWebPage(regProductId);
                    res.CategoryId = FindItemsWebPage(regCategoryId);
                    // The suffix is added even when no price matched, leaving a space and RUB; a
                    // match of 350 becomes 350 RUB.
                    res.FormatedPrice = String.Format("{0} RUB", FindItemsWebPage(regPrice));
                    res.Series = FindItemsWebPage(RegSeries);

                    #region автор
                    Regex getAuthor = new Regex(regAuthors);
                    foreach (Match match in getAuthor.Matches(OzonPage))
                    {
                        if (match.Success && match.Groups.Count > 1)
                        {
                            res.Authors.Add(new Result.Author(match.Groups[1].Value));
                        }
                    }

                    // The fallback is consulted only when no primary author link matched, and only
                    // its first match is split on commas.
                    if (res.Authors.Count == 0)
                    {
                        Regex getAuthorsAlt = new Regex(regAuthorsAlt);
                        Match altMatch = getAuthorsAlt.Match(OzonPage);
                        if (altMatch.Success && altMatch.Groups.Count > 1)
                        {
                            string authors = altMatch.Groups[1].Value;
                            if (!string.IsNullOrEmpty(authors))
                            {
                                string[] altAuthors = authors.Split(Convert.ToChar(","));
                                foreach (string authorName in altAuthors)
                                {
                                    if (!string.IsNullOrEmpty(authorName))
                                    {
                                        res.Authors.Add(new Result.Author(authorName.Trim()));
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    #region жанр
                    Regex genresPreg = new Regex(regGenres);

                    if (genresPreg.IsMatch(OzonPage))
                    {
                        Match matchGenresString = genresPreg.Match(OzonPage);

                        Regex getGenre = new Regex(regGenresString);
                        if (matchGenresString.Success && matchGenresString.Groups.Count > 1)
                        {
                            foreach (Match match in getGenre.Matches(matchGenresString.Groups[1].Value))
                            {
                                if (match.Success && match.Groups.Count > 1)
                                {
                                    var genre = match.Groups[1].Value;
                                    // Link texts that swallowed a table row end are dropped, and a
                                    // repeated genre is added only once.
                                    if (!genre.Contains("</tr>"))
                                    {
                                        if (!res.Genres.Contains(genre))
                                        {
                                            res.Genres.Add(match.Groups[1].Value);
                                        }
                                    }
                                } 
                            }
                        }
                    }
                    #endregion


                    res.Series = FindItemsWebPage(RegSeries);

                    #region Выпускные данные
                    Regex getComplex = new Regex(regComplex, RegexOptions.IgnoreCase);
                    Match matchComplex = getComplex.Match(OzonPage);

                    if (matchComplex.Success && matchComplex.Groups.Count > 0)
                    {
                        // Group 0 is the whole match, including the opening div, not the inner
                        // capture.
                        string complex = matchComplex.Groups[0].Value.ToString();

                        if (!String.IsNullOrEmpty(complex))
                        {
                            Regex getPublisher = new Regex(regPublisher, RegexOptions.IgnoreCase);
                            // Every publisher link is kept, joined with a comma and space in page
                            // order.
                            foreach (Match match in getPublisher.Matches(complex))
                            {
                                if (match.Success && match.Groups.Count > 1)
                                {
                                    string pub = match.Groups[1].Value;

                                    if (string.IsNullOrEmpty(res.Publisher))
                                    {
                                        res.Publisher = pub;
                                    }
                                    else
                                    {
                                        res.Publisher = res.Publisher + ", " + pub;
                                    }
                               }
                            }
                            
                            Regex getYear = new Regex(regYear, RegexOptions.IgnoreCase);
                            Match matchYear = getYear.Match(complex);
                            if (matchYear.Success && matchYear.Groups.Count > 1)
                            {
                                // Only a year is scraped, so -01-01 is appended to form a full
                                // date string.
                                res.PublicationDate = matchYear.Groups[1].Value + "-01-01";
                            }

                            Regex getPaperbackPages = new Regex(regPaprebackPages, RegexOptions.IgnoreCase);
                            Match matchPaperbackPages = getPaperbackPages.Match(complex);
                            if (matchPaperbackPages.Success && matchPaperbackPages.Groups.Count > 2)
                            {
                                res.Binding = matchPaperbackPages.Groups[1].Value;
                                res.NumberOfPages = matchPaperbackPages.Groups[2].Value;
                            }

                            Regex getISBN10 = new Regex(regISBN10, RegexOptions.IgnoreCase);
                            MatchCollection matchISBN10Collection = getISBN10.Matches(complex);

                            // Each match is checked and the last valid one wins; ISBN13 is derived
                            // from it.
                            foreach (Match matchISBN10 in matchISBN10Collection)
                            {
                                if (matchISBN10.Success && matchISBN10.Groups.Count > 1)
                                {
                                    string ISBN10 = matchISBN10.Groups[1].Value;
                                    if (ISBN.CheckISBN10(ISBN10))
                                    {
                                        res.ISBN = ISBN10;
                                        res.ISBN13 = ISBN.ConvertISBN10toISBN13(ISBN10);
                                    }
                                }
                            }


                            // Runs after the ISBN-10 pass, so a valid 13-digit number overrides
                            // both fields. A 979 number leaves ISBN empty because the conversion
                            // returns String.Empty.
                            Regex getISBN13 = new Regex(regISBN13, RegexOptions.IgnoreCase);
                            Match matchISBN13 = getISBN13.Match(complex);
                            if (matchISBN13.Success && matchISBN13.Groups.Count > 1)
                            {
                                string ISBN13 = matchISBN13.Groups[1].Value;
                                if (ISBN.CheckISBN13(ISBN13))
                                {
                                    res.ISBN13 = ISBN13;
                                    res.ISBN = ISBN.ConvertISBN13toISBN10(ISBN13);
                                }
                            }

                            // Height is derived from the page count: 320 pages / 5.2 = 61.54,
                            // which rounds to 62. TryParse uses the current culture.
                            if (!string.IsNullOrEmpty(res.NumberOfPages))
                            {
                                double pages = 0;
                                if (double.TryParse(res.NumberOfPages, out pages))
                                {
                                    pages = pages / 5.2;
                                    res.Height = Math.Round(pages, 0).ToString();
                                }
                            }

                            Regex getdim = new Regex(regDim, RegexOptions.IgnoreCase);
                            if (getdim.IsMatch(complex))
                            {
                                Match matchdim = getdim.Match(complex);
                                // Group 2 becomes Length and group 1 becomes Width. Each is
                                // divided by 25.4 and multiplied by 100, so 215 gives 846.46,
                                // which rounds to 846.
                                if (matchdim.Groups.Count > 2)
                                {
                                    string LengthCalc = matchdim.Groups[2].Value;
                                    double LengthConvert = 0;

                                    if (double.TryParse(LengthCalc, out LengthConvert))
                                    {
                                        LengthConvert = LengthConvert / 25.4 * 100;
                                        res.Length = Math.Round(LengthConvert, 0).ToString();
                                    }

                                    string WidthCalc = matchdim.Groups[1].Value;
                                    double WidthConvert = 0;

                                    if (double.TryParse(WidthCalc, out WidthConvert))
                                    {
                                        WidthConvert = WidthConvert / 25.4 * 100;
                                        res.Width = Math.Round(WidthConvert, 0).ToString();
                                    }
                                    
                                }
                            }
                        }
                    }
                    #endregion

                    #region описание

                    // Has its own try, so a failure in decoding or tag stripping keeps the fields
                    // already set and still lets the cover and list steps run.
                    try
                    {
                        // The meta description is only a first value; a non-empty alternative cell
                        // found below replaces it.
                        string Description = FindItemsWebPage(regDescription);
                        res.Description = HttpUtility.HtmlDecode(Description);

                        Regex takeDescription = new Regex(altDescription, RegexOptions.Singleline);
                        Match matchtakeDescription = takeDescription.Match(OzonPage);
                        if (matchtakeDescription.Success && matchtakeDescription.Groups.Count > 1)
                        {
                            string summary = matchtakeDescription.Groups[1].Value.ToString();
                            if (!string.IsNullOrEmpty(summary))
                            {
                                // Line breaks are turned into CRLF before tags are stripped;
                                // otherwise RegHTMLTag would remove them with the rest.
                                summary = summary.Replace("<br>", "\r\n");

                                Regex reg = new Regex(RegHTMLTag);
                                summary = reg.Replace(summary, string.Empty);

                                res.Description = HttpUtility.HtmlDecode(summary);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    #endregion

                    #region изображение
                    
                    Regex getCovers = new Regex(regCovers);
                    Match matchCovers = getCovers.Match(OzonPage);
                    // This pattern has two groups, so a successful match always provides
                    // Groups[2].
                    if (matchCovers.Success && matchCovers.Groups.Count > 1)
                    {
                        res.SmallImage = urlOzon + matchCovers.Groups[1].Value;
                        res.LargeImage = urlOzon+ matchCovers.Groups[2].Value;
                    }
                    #endregion

                    if (!string.IsNullOrEmpty(res.ProductId))
                    {
                        // Built from the scraped id rather than from the URL that was downloaded.
                        res.DetailUrl = String.Format(DetailPageUrl, res.ProductId);
                    }
                    
                    // The title is the test for a product page; a page without an h1 match adds
                    // nothing to the list.
                    if (!string.IsNullOrEmpty(res.Title))
                    {
                        ListResults.Add(res);        
                    }
                }
            }
            catch (Exception ex)
            {
                Exception = ex.Message;
            }
        }

        /// <summary>
        /// Returns the first capture group of the pattern, matched with Singleline against OzonPage
        /// and trimmed. Returns an empty string when there is no page, no match or an empty
        /// capture. Patterns passed in need a capturing group.
        /// </summary>
        private string FindItemsWebPage(string regex)
        {
            if (!string.IsNullOrEmpty(OzonPage))
            {
                Regex rg = new Regex(regex, RegexOptions.Singleline);
                Match matchFind = rg.Match(OzonPage);
                if (matchFind.Success && matchFind.Groups.Count > 0)
                {
                    string res = matchFind.Groups[1].Value;
                    if (!string.IsNullOrEmpty(res))
                    {
                        return res.Trim();
                    }
                }
            }
            return string.Empty;
        }
    }
}
