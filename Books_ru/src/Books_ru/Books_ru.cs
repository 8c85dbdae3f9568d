/*
 * Searches an online bookshop and scrapes its book pages into Result objects and an XML document.
 * The constructor does all the work. For an ISBN query it parses the search page directly. For any
 * other query it percent-encodes the query in windows-1251, collects book ids from the search page
 * and parses up to TotalResults book pages. Searching downloads each page into the shared
 * BooksRuPage field, which the regex helpers then read, so a page must be parsed before the next
 * download replaces it. Finally, every collected result is written to the XML document.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions;
using AmazonHelper;

namespace Books_ru
{
    public class Books_ru
    {
        static readonly string mainsite = "Books.ru";
        /// <summary>
        /// Holds the most recently downloaded page. Searching overwrites it and FindItemsWebPage
        /// reads it.
        /// </summary>
        string BooksRuPage;



        /// <summary>
        /// The constructor limits the number of fetched book pages to this value. The constructor
        /// runs before a caller can assign the property, so the default of 10 is the limit in
        /// effect.
        /// </summary>
        public int TotalResults
        {
            get
            {
                return _totalResults;
            }
            set
            {
                _totalResults = value;
            }
        }
        private int _totalResults = 10;

        public List<Result> Results
        {
            get
            {
                return ListResults;
            }
        }

        /// <summary>
        /// This is null when the constructor was given a null or empty query, because the document
        /// is only created otherwise.
        /// </summary>
        public XmlDocument XmlResults
        {
            get
            {
                return xml;
            }
        }

        private List<Result> ListResults = new List<Result>();

        XmlDocument xml;

        /// <summary>
        /// Receives the message of an exception raised while parsing a page. The partly built
        /// result for that page is dropped.
        /// </summary>
        private string Exception { get; set; }

        /// <summary>
        /// Used both to percent-encode the query and to decode every downloaded page.
        /// </summary>
        public Encoding SiteEncoding = Encoding.GetEncoding("windows-1251");


        /// <summary>
        /// {0} takes either a bare ISBN or a query that is already percent-encoded.
        /// </summary>
        const string strBooksru = @"http://www.books.ru/shop/search?search_type=+&query={0}";

        const string regTitle_B = "<h1>(.*)</h1>";
        const string regAuthors_B = "<a href=\"/shop/authors/(\\d*?)\">(.*?)</a>";
        /// <summary>
        /// {0} is filled with an author id captured by regAuthors_B. That id is digits only, so the
        /// formatted pattern stays a valid regex.
        /// </summary>
        const string regAuthorsName_B = "<a href='/shop/authors/{0}' title='(.*): все.*?'";
        const string regAltAuthors_B = "<br />(.*)<br /><img src=\"http://www.books.ru/img/\\d+.jpg\"";
        const string regPublishers_B = "издательство: <a href=\".*?\" target=\"_blank\">(.*?)</a>";
        const string regPublishers_B2 = "издательство:(.*?)<a";
        const string regSeries_B = "серия: <a href=\"/shop/series/\\d*?\">(.*?)</a";
        const string regPubDat_B = "дата выхода:(.*?)<br>";
        const string regISBN_B = "ISBN\\s(.*)";
        const string regPages_B = "страниц:\\s*(\\d*?);";
        const string regWeight = @"масса, г.:\s*(\d*?);";
        /// <summary>
        /// Captures numbers joined by x, such as 20x13x2. Searching splits this into length, width
        /// and height.
        /// </summary>
        const string regDimension = @"см\.: (\d*?x\d*?x\d*)";
        const string regPaperback = "обложка:(.*?);";
        

        /// <summary>
        /// This is matched with Singleline, so it spans from the first &lt;/h3&gt; to the next
        /// &lt;/td&gt; across lines and keeps the HTML in between.
        /// </summary>
        const string regDescription_B = "</h3>(.*?)</td>";

        const string regSmallCover_B = @"img src=""http://www.books.ru/img/(.*).jpg""";

        const string strSmallCover_B = @"http://www.books.ru/img/{0}.jpg";

        const string regGenres_B = @"http://www.books.ru/shop/show/\d*"" title="".*"">(.*?)</a>";

        const string regprice_B = @"<nobr>(\d+)<span ";

        /// <summary>
        /// Captures the numeric id passed to the contents link. Searching stores it as ProductId
        /// and uses it to fetch the table of contents from urlTOC.
        /// </summary>
        const string regTOC = @"<a href='javascript:sod\((\d+)\)'.*?><b>Содержание";

        const string urlTOC = @"http://www.books.ru/contents?id={0}";

        const string regBodyTOC = @"<body>(.*?)</body>";

        const string urlBooksbyId = @"http://www.books.ru/shop/books/{0}";
        public Books_ru(string searchquery)
        {
            if (!string.IsNullOrEmpty(searchquery))
            {
                xml = XML.CreateXML();
                if (!string.IsNullOrEmpty(searchquery))
                {
                    string searchQuery = searchquery.Trim();

                    // The ISBN checks strip hyphens and spaces themselves, so a query like
                    // 0-306-40615-2 is recognized. The same stripping is repeated below to build
                    // the URL.
                    if (ISBN.CheckISBN10(searchquery) || ISBN.CheckISBN13(searchquery))
                    {
                        searchQuery = searchquery.Replace("-", string.Empty).Replace(" ", string.Empty).Trim();

                        Searching(string.Format(strBooksru, searchQuery));

                    }
                    else
                    {

                        

                        // Each byte of the query in the site's encoding becomes a %XX escape. For
                        // example, BitConverter gives "41-42" for bytes 0x41 and 0x42, and
                        // splitting on the hyphens yields %41%42.
                        byte[] bytesToEncode = SiteEncoding.GetBytes(searchQuery);
                                    
                        string hex = BitConverter.ToString(bytesToEncode);
                     
                        string[] s = hex.Split(Convert.ToChar("-"));
                        StringBuilder sb = new StringBuilder();
                        foreach (string item in s)
                        {
                            sb.Append("%" + item);
                        }
                        // Get Books.ru response.
                        BooksRuPage = Downloader.Download(string.Format(strBooksru, sb.ToString()), SiteEncoding);

                        List<string> foundids = new List<string>();

                        if (!string.IsNullOrEmpty(BooksRuPage))
                        {
                            // Takes numeric ids from book links that end a heading. Duplicates are
                            // skipped, so each book is fetched once, in the order first seen.
                            const string regBooksIds = "<a href=\"/shop/books/(\\d+)\">.*?</a></h3>";

                            Regex regExBooksIds = new Regex(regBooksIds);
                            foreach (Match match in regExBooksIds.Matches(BooksRuPage))
                            {
                                string id = match.Groups[1].Value.Trim();
                                if (!foundids.Contains(id))
                                {
                                    foundids.Add(id);
                                }
                            }

                            int idCount = 0;
                            // Ids beyond TotalResults are still iterated but not fetched.
                            foreach (string id in foundids)
                            {
                                if (idCount < TotalResults)
                                {
                                    Searching(string.Format(urlBooksbyId, id));
                                }

                                idCount++;
                            }
                        }
                    }

                    // Item IDs count from 0 in the order results were added. There can be fewer
                    // items than ids when a page fails to download, has no title or throws while
                    // parsing.
                    int i = 0;
                    foreach (Result resItem in ListResults)
                    {
                        XML.SaveResultToXML(xml, resItem, i);
                        i++;
                    }
                }
            }
        }

        private void Searching(string url)
        {
            // This replaces BooksRuPage, so in the search branch the search page is gone after the
            // first call; the ids were already collected by then.
            BooksRuPage = Downloader.Download(url, SiteEncoding);

            if (!string.IsNullOrEmpty(BooksRuPage))
            {
                try
                {
                    Result res = new Result();

                    //Searching.

                    // Title
                    res.Title = FindItemsWebPage(regTitle_B).Trim();
                    // A page without a title yields no result.
                    if (string.IsNullOrEmpty(res.Title))
                    {
                        return;
                    }

                    // DetailUrl starts as the fetched URL. It may be replaced below by a URL built
                    // from the cover id, and then by one built from the contents id.
                    res.DetailUrl = url;

                    // Authors
                    Regex regExpAuthors = new Regex(regAuthors_B);
                    if (regExpAuthors.IsMatch(BooksRuPage))
                    {
                        foreach (Match authorMatch in regExpAuthors.Matches(BooksRuPage))
                        {
                            if (authorMatch.Success && authorMatch.Groups.Count > 1)
                            {
                                string authorId = authorMatch.Groups[1].Value;
                                string authorName = authorMatch.Groups[2].Value;

                                // The link text is only a fallback. When another link to the same
                                // author id has a matching title attribute, that supplies the name
                                // instead.
                                Regex regExAuthorName = new Regex(string.Format(regAuthorsName_B, authorId));
                                Match nameMatch = regExAuthorName.Match(BooksRuPage);
                                if (nameMatch.Success && nameMatch.Groups.Count > 1)
                                {
                                    authorName = nameMatch.Groups[1].Value;
                                }


                                if (!string.IsNullOrEmpty(authorName))
                                {

                                    res.Authors.Add(new Result.Author(authorName.Trim()));
                                }
                            }


                        }



                    }

                    // Publisher
                    res.Publisher = FindItemsWebPage(regPublishers_B);
                    if (string.IsNullOrEmpty(res.Publisher))
                    {
                        // Fallback for pages where the publisher is plain text rather than a link.
                        res.Publisher = FindItemsWebPage(regPublishers_B2);
                    }


                    // PublicationDate
                    string strdata = FindItemsWebPage(regPubDat_B, RegexOptions.Multiline);

                    // With no date text, the current month is used. If text is found but fails to
                    // parse, TryParse sets pubDate to DateTime.MinValue, giving "1-1-01".
                    DateTime pubDate = DateTime.Now;
                    if (!string.IsNullOrEmpty(strdata))
                    {
                        CultureInfo rus = CultureInfo.CreateSpecificCulture("ru");
                        DateTimeStyles styles = DateTimeStyles.AssumeLocal;

                        DateTime.TryParse(strdata, rus, styles, out pubDate);

                    }
                    // The format is year-month-01 with no zero padding, so March 2010 gives
                    // "2010-3-01".
                    res.PublicationDate = string.Format("{1}-{0}-01", pubDate.Month, pubDate.Year);

                    // ISBN.
                    string isbn = FindItemsWebPage(regISBN_B);


                    // ISBN10
                    Regex regISBN10 = new Regex(@"(\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?[0-9xX])", RegexOptions.IgnoreCase);
                    // The ten-character pattern also matches the first ten digits of a 13-digit
                    // number, so a match starting with 978 is not taken as an ISBN-10.
                    Match match10 = regISBN10.Match(isbn);
                    if (match10.Success && match10.Groups.Count > 1)
                    {
                        string strISBN10 = match10.Groups[1].Value;

                        if (!string.IsNullOrEmpty(strISBN10) && !strISBN10.StartsWith("978"))
                        {
                            res.ISBN = match10.Groups[1].Value.Trim();
                        }
                    }

                    // ISBN13
                    Regex regISBN13 = new Regex(@"(\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?([0-9xX][- ]?)\d[- ]?\d[- ]?\d[- ]?)", RegexOptions.IgnoreCase);

                    // This pattern spans thirteen digits with optional separators. Only a match
                    // starting with 978 is kept, and its separators are kept too.
                    Match match13 = regISBN13.Match(isbn);
                    if (match13.Success && match13.Groups.Count > 1)
                    {
                        string strISBN13 = match13.Groups[1].Value;

                        if (!string.IsNullOrEmpty(strISBN13) && strISBN13.StartsWith("978"))
                        {
                            res.ISBN13 = strISBN13;
                        }
                    }

                    // Whichever form is missing is computed from the other. The converters return
                    // an empty string on bad input, and only 978 numbers convert back to ten
                    // digits.
                    if (!string.IsNullOrEmpty(res.ISBN) && string.IsNullOrEmpty(res.ISBN13))
                    {
                        res.ISBN13 = AmazonHelper.ISBN.ConvertISBN10toISBN13(res.ISBN);
                    }

                    if (!string.IsNullOrEmpty(res.ISBN13) && string.IsNullOrEmpty(res.ISBN))
                    {
                        res.ISBN = AmazonHelper.ISBN.ConvertISBN13toISBN10(res.ISBN13);
                    }


                    // NumberOfPages
                    res.NumberOfPages = FindItemsWebPage(regPages_B, RegexOptions.Multiline);

                    // Weight
                    res.Weight = FindItemsWebPage(regWeight, RegexOptions.Multiline);

                    // size WxLxH                    
                    string dimension = FindItemsWebPage(regDimension, RegexOptions.None);
                    if (!string.IsNullOrEmpty(dimension))
                    {
                        // The first part becomes Length, the second Width and the third Height,
                        // each converted separately.
                        string[] strDims = dimension.Split(Convert.ToChar("x"));

                        switch (strDims.Length)
                        {
                            case 3:
                                res.Height = ConvertSMtoInches(strDims[2].Trim());
                                res.Length = ConvertSMtoInches(strDims[0].Trim());
                                res.Width = ConvertSMtoInches(strDims[1].Trim());
                                break;
                            case 2:
                                res.Length = ConvertSMtoInches(strDims[0].Trim());
                                res.Width = ConvertSMtoInches(strDims[1].Trim());
                                break;
                            case 1:
                                res.Length = ConvertSMtoInches(strDims[0].Trim());
                                break;

                            default:
                                break;
                        }
                    }

                    // Binding Paperback
                    res.Binding = FindItemsWebPage(regPaperback);

                    // FormatedPrice

                    string price = FindItemsWebPage(regprice_B);
                    if (!string.IsNullOrEmpty(price))
                    {
                        // Only the digits before the span are captured, so 450 becomes "450 RUB".
                        res.FormatedPrice = string.Format("{0} RUB", price);
                    }

                    // Series
                    res.Series = FindItemsWebPage(regSeries_B);


                    // SmallImage
                    Regex regExpSmall = new Regex(regSmallCover_B);
                    Match match = regExpSmall.Match(BooksRuPage);
                    if (match.Success && match.Groups.Count > 1)
                    {
                        string id = match.Groups[1].Value;
                        if (!string.IsNullOrEmpty(id))
                        {
                            // The cover image id is also used to build the book-page URL.
                            res.DetailUrl = string.Format(urlBooksbyId, id.Trim());
                            res.SmallImage = string.Format(strSmallCover_B, id.Trim());
                        }
                    }

                    // Genres
                    Regex regExGenres = new Regex(regGenres_B);
                    foreach (Match m in regExGenres.Matches(BooksRuPage))
                    {
                        if (m.Success && m.Groups.Count > 1)
                        {
                            string genre = m.Groups[1].Value;
                            if (!string.IsNullOrEmpty(genre))
                            {
                                res.Genres.Add(genre.Trim());
                            }
                        }
                    }


                    // Description
                    Regex regExDesc = new Regex(regDescription_B, RegexOptions.Singleline);
                    Match descMatch = regExDesc.Match(BooksRuPage);
                    if (descMatch.Success && descMatch.Groups.Count > 1)
                    {
                        string desc = descMatch.Groups[1].Value;
                        if (!string.IsNullOrEmpty(desc))
                        {
                            res.Description = desc;   
                        }
                    }

                    // Table Of Contents
                    res.ProductId = FindItemsWebPage(regTOC);
                    // ProductId is set only from the contents link. A page without that link
                    // leaves ProductId empty, and Result.Equals then treats all such results as
                    // equal.
                    if (!string.IsNullOrEmpty(res.ProductId))
                    {
                        res.DetailUrl = string.Format(urlBooksbyId, res.ProductId);
                        // A failed download returns an empty string, which fails the body match
                        // and leaves TOC unset.
                        string TOCPage = Downloader.Download(string.Format(urlTOC, res.ProductId), SiteEncoding);
                        Regex regExTOC = new Regex(regBodyTOC, RegexOptions.Singleline);
                        Match tocMatch = regExTOC.Match(TOCPage);
                        if (tocMatch.Success && tocMatch.Groups.Count > 1)
                        {
                            res.TOC = tocMatch.Groups[1].Value;
                        }
                    }


                    if (!string.IsNullOrEmpty(res.Title))
                    {
                        ListResults.Add(res);
                    }
                }
                catch (Exception ex)
                {
                    Exception = ex.Message;
                }
            }
        }

        /// <summary>
        /// Treats the number as centimetres and returns hundredths of an inch, rounded. For
        /// example, 20 gives 20 / 25.4 * 1000 = 787.4, so the result is "787". Text that does not
        /// parse gives "0".
        /// </summary>
        private string ConvertSMtoInches(string l)
        {
            double val = 0;

            if (Double.TryParse(l, out val))
            {

                 val = Math.Round(((val / 25.4) * 1000), 0);

            }


            return val.ToString();
        }

        private string FindItemsWebPage(string regex)
        {
            return FindItemsWebPage(regex, RegexOptions.Singleline);
        }

        /// <summary>
        /// Returns the first capture group of the first match on BooksRuPage, trimmed. It returns
        /// an empty string when the page is empty, nothing matches or the group is empty. The
        /// one-argument overload uses Singleline, so . can cross line breaks; callers passing
        /// Multiline keep each match within a line.
        /// </summary>
        private string FindItemsWebPage(string regex, RegexOptions regexOptions)
        {
            if (!string.IsNullOrEmpty(BooksRuPage))
            {
                Regex regExItem = new Regex(regex, regexOptions);
                Match match = regExItem.Match(BooksRuPage);

                if (match.Success && match.Groups.Count > 1)
                {
                    string item = match.Groups[1].Value;

                    if (!string.IsNullOrEmpty(item))
                    {
                        return item.Trim();
                    }

                }
            }

            return string.Empty;
        }


       /// <summary>
       /// Returns the fixed site name.
       /// </summary>
       public static string GetDesription()
        {
            return mainsite;
        }

        /// <summary>
        /// Returns the same document as XmlResults.
        /// </summary>
        public System.Xml.XmlDocument ReturnData()
        {
            return xml;
        }
    }
}
