/*
 * Scrapes book data from the Bol.com site for one search query and exposes it both as a list of
 * Result objects and as an XML document. The constructor runs the whole job. It downloads the
 * search results page, follows each book link and parses each book page with regular expressions
 * into a Result. It then writes every collected result into the XML. BolPage is shared state: each
 * download overwrites it, and the short FindItemsWebPage overloads read whatever page it holds.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using AmazonHelper;
using System.Globalization;

namespace Bol_com {
    public class Bol_com
    {
		private static readonly string mainsite = "Bol.com";

        private const string MainUrl = "http://www.bol.com{0}";

        private const string SearchUrl = "http://www.bol.com/nl/s/boeken/zoekresultaten/Ntt/{0}/Ntk/books_all/Nty/1/N/8299/Ne/8299/search/true/searchType/qck/index.html";

        /// <summary>
        /// Each pattern returns its value in group 1 and matches the Dutch labels of the page
        /// markup. Patterns whose value spans line breaks need RegexOptions.Singleline, which their
        /// callers pass. RegTitle and RegSmallImage are used without it, so they must match within
        /// one line.
        /// </summary>
        private const string RegBookUrl = "<a class=\"link_title\" href=\"(.*?)\">";
        private const string RegTitle = "<h1 class=\"main_header\" property=\"v:fn\">(.*?)</h1>";
        private const string RegSubTitle = "<p class=\"subtitle\">(.*?)</p>";
        private const string RegAuthorsLine = "<dt>Auteur</dt>(.*?)</dd>";
        private const string RegAuthor = "<a href=\".*?\">(.*?)</a>";
        private const string RegSmallDetails = "<p class=\"small_details\">(.*?)</p>";
        private const string RegDescription = "id=\"js_product_description\" class=\"content_tab\">.*?<h2>Beschrijving</h2>(.*?)<div";
        private const string RegLanguage = "<dt>Taal</dt>.*?<dd>(.*?)</dd>";
        private const string RegDimensions = "Afmetingen</dt>.*?<dd class=\"att\">(\\d*?)x(\\d*?)x(\\d*?) mm</dd>";
        private const string RegWeight = "Gewicht</dt>.*?<dd class=\"att\">(\\d*?) gr</dd>";
        private const string RegISBN = "ISBN10</dt>.*?<dd>(.*?)</dd>";
        private const string RegISBN13 = "ISBN13</dt>.*?<dd>(.*?)</dd>";
        private const string regPrice = "<strong class=\"price_tag price_tag_bol\" property=\"v:price\">(.*?)</strong>";
        private const string RegCategoriesLine = "<dl>.*?<dt>Categorie&euml;n</dt>(.*?)</dl>";
        private const string RegSmallImage = "<img class=\"product_image_regular\".*?src=\"(.*?)\".*?/>";

        /// <summary>
        /// Holds the most recently downloaded page, either the search list or a book page; after a
        /// search it holds the last one fetched.
        /// </summary>
        public string BolPage;

        /// <summary>
        /// Returns the live list, so changes made by callers show up in later reads.
        /// </summary>
        public List<Result> Results
        {
            get { return ListResults; }
        }

        private XmlDocument xml;

        public XmlDocument ReturnData()
        {
            return xml;
        }

        public static string GetDesription()
        {
            return mainsite;
        }

        private string Exception { get; set; }

        public static byte[] GetIcon()
        {
            return Properties.Resources.bol_com;
        }

        /// <summary>
        /// Passed to every download; a byte order mark in a response still overrides it.
        /// </summary>
        public Encoding SiteEncoding = Encoding.GetEncoding("utf-8");

        List<string> listIsbns = new List<string>();

        private List<Result> ListResults = new List<Result>();

        #region Bol_com Constructor

        public Bol_com(string searchquery)
        {
            xml = XML.CreateXML();

            if (!string.IsNullOrEmpty(searchquery))
            {
                string sq = searchquery.Trim();

                // A valid ISBN has its hyphens and spaces removed before searching, so
                // 978-0-306-40615-7 becomes 9780306406157; any other query is searched trimmed.
                if (ISBN.CheckISBN10(sq) || ISBN.CheckISBN13(sq))
                {
                    sq = searchquery.Replace("-", string.Empty).Replace(" ", string.Empty);
                    Searching(sq);
                }
                else
                {
                    Searching(sq);
                }

                // Items are numbered from 0 in the order their pages were parsed.
                int itemnumber = 0;
                foreach (Result i in ListResults)
                {
                    XML.SaveResultToXML(xml, i, itemnumber);
                    itemnumber++;
                }
            }
        }
        #endregion

        #region Внутренние

        /// <summary>
        /// Each result link triggers a full page download in sequence, so total time grows with the
        /// number of hits; the query is inserted into the URL escaped.
        /// </summary>
        public void Searching(string query)
        {
            BolPage = Downloader.Download(string.Format(SearchUrl, Uri.EscapeDataString(query)), SiteEncoding);

            if (!string.IsNullOrEmpty(BolPage))
            {
                Regex reg = new Regex(RegBookUrl);
                // The matches were taken from the search page string, so SearchingBook overwriting
                // BolPage inside the loop does not disturb the iteration.
                foreach (Match ma in reg.Matches(BolPage))
                {
                    if (ma.Success && ma.Groups.Count > 1)
                    {
                        // MainUrl prepends the host, so links are expected to be site-relative
                        // paths.
                        SearchingBook(string.Format(MainUrl, ma.Groups[1].Value));
                    }
                }
            }
        }

        public void SearchingBook(string bookurl)
        {
            // Every lookup below without an explicit page argument reads this page, so this
            // download must come first.
            BolPage = Downloader.Download(bookurl, SiteEncoding);

            if (!string.IsNullOrEmpty(BolPage))
            {
                Result r = new Result();

                r.Title = FindItemsWebPage(RegTitle);

                string subtitle = FindItemsWebPage(RegSubTitle);

                if (!string.IsNullOrEmpty(subtitle))
                {
                    r.Title = string.Format("{0}: {1}", r.Title, subtitle);
                }

                string authorsline = FindItemsWebPage(RegAuthorsLine, RegexOptions.Singleline);
                if (!string.IsNullOrEmpty(authorsline))
                {
                    Regex reg = new Regex(RegAuthor, RegexOptions.Singleline);
                    foreach (Match ma in reg.Matches(authorsline))
                    {
                        if (ma.Success && ma.Groups.Count > 1)
                        {
                            string author = ma.Groups[1].Value;
                            if (!string.IsNullOrEmpty(author))
                            {
                                r.Authors.Add(new Result.Author(author.Trim()));
                            }
                        }
                    }
                }


                string smalldetail = FindItemsWebPage(RegSmallDetails, RegexOptions.Singleline);
                if (!string.IsNullOrEmpty(smalldetail))
                {
                    // Pages and publisher are searched only inside the small-details text; the
                    // publisher is the text between "pagina's |" and the next " |".
                    r.NumberOfPages = FindItemsWebPage("(\\d*?)&nbsp;pagina's", smalldetail);
                    r.Publisher = FindItemsWebPage("pagina's \\|(.*?) \\|", RegexOptions.Singleline, smalldetail);



                    // Takes the text up to the first run of four digits, which is then parsed as a
                    // Dutch-culture date.
                    string datedata = FindItemsWebPage("(.*?\\d+\\d+\\d+\\d+)", smalldetail);
                    DateTime datedate = DateTime.Now;
                    if (!string.IsNullOrEmpty(datedata))
                    {
                        CultureInfo provider = CultureInfo.CreateSpecificCulture("nl");
                        DateTimeStyles styles = DateTimeStyles.AssumeLocal;
                        DateTime.TryParse(datedata, provider, styles, out datedate);
                    }

                    // Written as year-month-01 without zero padding, so March 2010 gives
                    // 2010-3-01. With no date text the current month is used. If parsing fails,
                    // TryParse leaves DateTime.MinValue, which gives 1-1-01.
                    r.PublicationDate = string.Format("{1}-{0}-01", datedate.Month, datedate.Year);

                }

                r.Description = FindItemsWebPage(RegDescription, RegexOptions.Singleline);
                r.Language = FindItemsWebPage(RegLanguage, RegexOptions.Singleline);

                Regex regdim = new Regex(RegDimensions, RegexOptions.Singleline);

                Match match = regdim.Match(BolPage);

                // The three numbers map in page order to Width, Height and Length, so 135x210x20
                // mm gives 531, 827 and 79.
                if (match.Success && match.Groups.Count > 1)
                {
                    r.Width = MMtoInches(match.Groups[1].Value);
                    r.Height = MMtoInches(match.Groups[2].Value);
                    r.Length = MMtoInches(match.Groups[3].Value);
                }

                string weight = FindItemsWebPage(RegWeight, RegexOptions.Singleline);

                double resultweight = 0;

                // Weight stays null when the grams value is missing or not a number; otherwise it
                // is divided by 4.536 and rounded, so 454 gives 100.
                if (double.TryParse(weight, out resultweight))
                {
                    resultweight = Math.Round(resultweight / 4.536);
                    r.Weight = resultweight.ToString();
                }

                r.ISBN = FindItemsWebPage(RegISBN, RegexOptions.Singleline);
                r.ISBN13 = FindItemsWebPage(RegISBN13, RegexOptions.Singleline);
                r.FormatedPrice = FindItemsWebPage(regPrice, RegexOptions.Singleline);

                string categoriesline = FindItemsWebPage(RegCategoriesLine, RegexOptions.Singleline);
                if (!string.IsNullOrEmpty(categoriesline))
                {
                    // Each dd entry of the categories block becomes one genre, its link texts
                    // joined by " > ", so links Boeken and Romans give "Boeken > Romans"; &amp; is
                    // then turned back into &.
                    Regex categoriesregex = new Regex("<dd>(.*?)</dd>", RegexOptions.Singleline);
                    foreach (Match ma in categoriesregex.Matches(categoriesline))
                    {
                        string genre = string.Empty;
                        if (ma.Success && ma.Groups.Count > 1)
                        {
                            string categoria = ma.Groups[1].Value;
                            if (!string.IsNullOrEmpty(categoria))
                            {
                                Regex reg = new Regex("<a.*?>(.*?)</a>");
                                foreach (Match ma2 in reg.Matches(categoria))
                                {
                                    if (ma2.Success && ma2.Groups.Count > 1)
                                    {
                                        genre = string.IsNullOrEmpty(genre) ? ma2.Groups[1].Value : String.Format("{0} > {1}", genre, ma2.Groups[1].Value);
                                    }
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(genre))
                        {
                            r.Genres.Add(genre.Trim().Replace("&amp;", "&"));
                        }
                    }
                }
                r.SmallImage = FindItemsWebPage(RegSmallImage);

                if (!string.IsNullOrEmpty(r.SmallImage))
                {
                    // The large image address is formed by replacing "regular" with "large", and
                    // it is kept only if that text, used as a regex pattern, also occurs in the
                    // page.
                    string imageurl = r.SmallImage.Replace("regular", "large");

                    Regex regimg = new Regex(imageurl);
                    Match ma = regimg.Match(BolPage);

                    if (ma.Success)
                    {
                        r.LargeImage = imageurl;
                    }
                }

                r.DetailUrl = bookurl;

                // Pages where no title was found are dropped.
                if (!string.IsNullOrEmpty(r.Title))
                {
                    ListResults.Add(r);
                }
            }
        }

        /// <summary>
        /// Returns hundredths of an inch as a whole number: 254 mm gives 254 / 25.4 * 100 = 1000;
        /// text that does not parse gives "0".
        /// </summary>
        private string MMtoInches(string l)
        {
            double da = 0;

            if (double.TryParse(l, out da))
            {
                da = Math.Round(da /25.4 * 100, 0);
            }

            return da.ToString();
        }

        private string FindItemsWebPage(string regex)
        {
            return FindItemsWebPage(regex, RegexOptions.None, BolPage);
        }

        private string FindItemsWebPage(string regex, RegexOptions regoptions)
        {
            return FindItemsWebPage(regex, regoptions, BolPage);
        }

        private string FindItemsWebPage(string regex, string page)
        {
            return FindItemsWebPage(regex, RegexOptions.None, page);
        }

        /// <summary>
        /// All overloads end here. The result is group 1 trimmed, or string.Empty when nothing
        /// matched or the matched value was empty. The page must not be null, which callers ensure
        /// by checking BolPage before parsing.
        /// </summary>
        private string FindItemsWebPage(string regex, RegexOptions regoptions, string page)
        {
            Regex reg = new Regex(regex, regoptions);
            Match ma = reg.Match(page);

            if (ma.Success && ma.Groups.Count > 1)
            {
                string item = ma.Groups[1].Value;

                if (!string.IsNullOrEmpty(item))
                {
                    return item.Trim();
                }
            }

            return string.Empty;
        }

        #endregion
    }
}
