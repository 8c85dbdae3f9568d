/*
 * Searches the ISBNdb web service for books by ISBN or title and turns the replies into Result
 * objects and an XML document. All the work happens in the constructor. It creates the output
 * document, builds an ISBN or a title query, downloads the service's books XML and passes it to
 * Searching, then writes each collected result into the document as a numbered item. Searching
 * walks the books in the BookList, reads their fields and makes one extra request per book for the
 * publisher name. It also parses the physical description and edition text with regular
 * expressions to get size, weight, pages and date. An exception in Searching stops the walk, keeps
 * the results gathered so far and stores the message in a private property.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;
using AmazonHelper;

namespace Isbndb
{
    public class Isbndb
    {
        private readonly static string mainsite = "Isbndb.com";
        private const string mainurl = "http://isbndb.com";
        /// <summary>
        /// The placeholders are {0} the base URL, {1} the access key, {2} the concatenated result
        /// options and {3} the search value.
        /// </summary>
        private const string urlIsbnSearch = "{0}/api/books.xml?access_key={1}{2}&index1=isbn&value1={3}";
        private const string urlTitleSearch = "{0}/api/books.xml?access_key={1}{2}&index1=title&value1={3}";
        /// <summary>
        /// Each option adds its own results parameter to the query string. The constructor joins
        /// details, subjects, authors and texts into placeholder {2}.
        /// </summary>
        private const string resultdetails = "&results=details";
        private const string resulttexts = "&results=texts";
        private const string resultprices = "&results=prices";
        private const string resultsubjects = "&results=subjects";
        private const string resultauthors = "&results=authors";
        private const string url = "https://isbndb.com/d/book/{0}";     //  {0} - id книги            
        /// <summary>
        /// This template is filled with each book's publisher_id to look up the publisher's name.
        /// </summary>
        private const string urlPublisher = "{0}/api/publishers.xml?access_key={1}&results=details&index1=publisher_id&value1={2}";

        /// <summary>
        /// Сообщение об ошибке
        /// </summary>
        private string Exception { get; set; }
        /// <summary>
        /// Основной ключ доступа к сервису - его можно изменить
        /// </summary>
        private string isbndbAccessKey = "YOUR_ACCESS_KEY";
        /// <summary>
        /// XML документ на основе ответа сервиса, но уже в нашей структуре
        /// </summary>
        private XmlDocument xml;

        /// <summary>
        /// Список найденых книг
        /// </summary>
        private List<Result> ListResults = new List<Result>();
        /// <summary>
        /// Список найденных книг
        /// </summary>
        public List<Result> Results
        {
            get { return ListResults; }
        }
        /// <summary>
        /// XML документ на основе ответа сервиса, но уже в нашей структуре
        /// </summary>
        public XmlDocument XmlResults
        {
            get { return this.xml; }
        }
        /// <summary>
        /// Возвращает описание поставщика данных по которому ведется поиск книг
        /// </summary>
        /// <returns></returns>
        public static string GetDesription()
        {
            // This is the site name, not the API URL.
            return Isbndb.mainsite;
        }
        /// <summary>
        /// Возвращает XML-документ на основе ответа сервиса, но уже в нашей структуре
        /// </summary>
        /// <returns></returns>
        public XmlDocument ReturnData()
        {
            // Returns the same document instance as XmlResults.
            return xml;
        }
        /// <summary>
        /// Устанавливает основной ключ доступа к сервису - его можно изменить на другой из общего пула
        /// </summary>
        public string AccessKey { set { this.isbndbAccessKey = value; } }
        /// <summary>
        /// Устанавливает или возвращает кодировку ответа сервиса
        /// </summary>
        public System.Text.Encoding SiteEncoding = System.Text.Encoding.GetEncoding("utf-8");
        /// <summary>
        /// Конструктор класса Isbndb
        /// </summary>
        public Isbndb(string searchquery)
        {
            // The search runs inside the constructor, so setting AccessKey or SiteEncoding
            // afterwards cannot affect it. Those settings only reach later direct calls to
            // Searching.
            xml = XML.CreateXML();
            // An empty query leaves a document with an empty Books root and no results.
            if (!string.IsNullOrEmpty(searchquery))
            {
                // уберем пробелы с проку
                string text = searchquery.Trim();
                // метод Searching передается результат метода Download
                string resultoptions = resultdetails + resultsubjects + resultauthors + resulttexts;
                // The trimmed text counts as an ISBN only if its check digit is valid, so a
                // mistyped ISBN is searched as a title instead.
                if (ISBN.CheckISBN10(text) || ISBN.CheckISBN13(text))
                {
                    // Hyphens and spaces are stripped from the original query, which leaves only
                    // digits and possibly X for the URL.
                    text = searchquery.Replace("-", string.Empty).Replace(" ", string.Empty);
                    // A failed download gives an empty string. LoadXml then throws, and the catch
                    // in Searching records the error, so no results are added.
                    Searching(Downloader.Download(string.Format(urlIsbnSearch, mainurl, isbndbAccessKey, resultoptions, text), SiteEncoding));
                }
                else
                {
                    // The title goes into the URL trimmed and escaped.
                    Searching(Downloader.Download(string.Format(urlTitleSearch, mainurl, isbndbAccessKey, resultoptions, Uri.EscapeDataString(text)), SiteEncoding));
                }
                // сохраним результат в XML
                int numberItem = 0;
                // Items are numbered by their position in the list, giving IDs "0", "1" and so on.
                foreach (Result res in ListResults)
                {
                    XML.SaveResultToXML(xml, res, numberItem);
                    numberItem++;
                }
            }
        }
        /// <summary>
        /// Выделяет информацию о книге из полученных данных от сервиса и заполняет ими XML-документ в нужной структуре
        /// </summary>
        /// <param name="inputxml">XML-документ полученный от сервиса</param>
        public void Searching(string inputxml)
        {
            try
            {
                XmlDocument searching = new XmlDocument();
                // The Title, TitleLong, PublisherText, Authors, Subjects and Summary nodes and the
                // isbn, isbn13 and book_id attributes must all exist. A missing one throws, and
                // the catch ends the walk, which skips the remaining books.
                searching.LoadXml(inputxml);
                // 
                // Нормализуем найденный документ XML
                // 
                searching.Normalize();
                // If the ISBNdb root or the BookList element is missing, the null dereference is
                // caught below and no books are added.
                XmlNode isbndb = searching.SelectSingleNode("ISBNdb");
                XmlNode books = isbndb.SelectSingleNode("BookList");
                foreach (XmlNode book in books.ChildNodes)
                {
                    Result res = new Result();
                    // The long title replaces the short one whenever it is non-empty.
                    res.Title = book.SelectSingleNode("Title").InnerText;
                    string titleLong = book.SelectSingleNode("TitleLong").InnerText;
                    if (!string.IsNullOrEmpty(titleLong))
                    {
                        res.Title = titleLong;
                    }
                    res.ISBN = book.Attributes["isbn"].InnerText;
                    res.ISBN13 = book.Attributes["isbn13"].InnerText;
                    res.Publisher = book.SelectSingleNode("PublisherText").InnerText;

                    // The publisher_id attribute on PublisherText is needed to build the per-book
                    // publisher lookup URL.
                    string publisherid = book.SelectSingleNode("PublisherText").Attributes["publisher_id"].InnerText;
                    string publisherUrl = string.Format(urlPublisher, mainurl, this.isbndbAccessKey, publisherid);

                    string publisherPattern = ".*?([1,2]\\d\\d\\d)";
                    Regex publisherregx = new Regex(publisherPattern);
                    // A year in the publisher text becomes a provisional date. For example,
                    // "Penguin Books, 1998" gives PublicationDate "1998-01-01" and Publisher
                    // "Penguin Books, ". The edition info below can overwrite this date.
                    Match publishermatch = publisherregx.Match(res.Publisher);
                    if (publishermatch.Success)
                    {
                        string year = publishermatch.Groups[1].Value.Trim();
                        res.PublicationDate = string.Format("{0}-01-01", year);
                        // Replace removes every occurrence of the year text from the publisher
                        // string.
                        res.Publisher = res.Publisher.Replace(year, string.Empty);
                    }
                    // Имя издательства выделяем регулярным выражением из ответа сервиса по издательству
                    string publisherNamePattern = "<Name>(.*?)</Name>";
                    Regex pubNameRegExp = new Regex(publisherNamePattern);
                    // This makes one blocking request per book, and each can take up to the
                    // downloader's 20-second timeout. On failure it returns an empty string, the
                    // match fails and the publisher text stays as it is.
                    string pubInformation = Downloader.Download(publisherUrl, SiteEncoding);
                    // The first Name element is taken from the raw XML text. Because the text is
                    // not parsed, character entities such as &amp; stay encoded in the result.
                    Match pubMatch = pubNameRegExp.Match(pubInformation);
                    if (pubMatch.Success)
                    {
                        // A successful lookup replaces the publisher text entirely, including the
                        // text that had its year removed above.
                        res.Publisher = pubMatch.Groups[1].Value.Trim();
                    } 

                    XmlNode authors = book.SelectSingleNode("Authors");
                    // Enumerating the node goes through its child nodes, and each child's text
                    // becomes one author name.
                    foreach (XmlNode author in authors)
                    {
                        res.Authors.Add(new Result.Author(author.InnerText));
                    }
                    XmlNode subjects = book.SelectSingleNode("Subjects");
                    foreach (XmlNode subject in subjects)
                    {
                        res.Genres.Add(subject.InnerText);
                    }
                    // The detail link points to the book's page on the site and is built from the
                    // book_id attribute.
                    res.DetailUrl = string.Format(url, book.Attributes["book_id"].InnerText);
                    XmlNode details = book.SelectSingleNode("Details");
                    // Without Details, the size, weight and page fields stay unset, and the date
                    // can only come from the publisher year.
                    if (details != null)
                    {
                        // Издание - в milliparsec преобразовать, например (7 x 1.3 x 10 inches)
                        string physical_description_text = details.Attributes["physical_description_text"].InnerText;
                        // Each dimension must end with an inch mark, and the last with a
                        // semicolon. Values are parsed with a dot as the decimal separator, and
                        // the factor 100 below gives hundredths of an inch, as the other plugins
                        // give; e.g. 7.5 gives "750" and 7 gives "700".
                        string sizepattern = "(.*?)\"x(.*?)\"x(.*?)\";";
                        Regex sizereg = new Regex(sizepattern);
                        // For example, 7.5"x1.2"x9.0"; gives Width "750", Length "120" and Height
                        // "900". The first group starts at the beginning of the text, so any words
                        // before the first number make the width fail to parse and leave Width
                        // unset.
                        Match sizematch = sizereg.Match(physical_description_text);
                        if (sizematch.Success)
                        {
                            if (sizematch.Groups.Count == 4)
                            {
                                // высота
                                double height = 0d;
                                if (double.TryParse(sizematch.Groups[3].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out height))
                                {
                                    res.Height = Math.Round(height * 100).ToString();
                                }
                                // ширина
                                double width = 0d;
                                if (double.TryParse(sizematch.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out width))
                                {
                                    res.Width = Math.Round(width * 100).ToString();
                                }
                                // длина
                                double length = 0d;
                                if (double.TryParse(sizematch.Groups[2].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out length))
                                {
                                    res.Length = Math.Round(length * 100).ToString();
                                }
                            }
                        }

                        // Вес (4.8 lb)
                        Regex weightreg = new Regex(@"(\d*?.\d*?) lb");
                        // For example, "4.8 lb" yields "4.8", which is stored as Weight "480".
                        Match weightmatch = weightreg.Match(physical_description_text);
                        if (weightmatch.Success && weightmatch.Groups.Count > 1)
                        {
                            double weight = 0d;
                            if (double.TryParse(weightmatch.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out weight))
                            {
                                res.Weight = Math.Round(weight * 100).ToString();
                            }
                        }

                        // Количество страниц
                        string headerpattern = ".*?,\\s(\\d+)";
                        Regex headerreg = new Regex(headerpattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        // The first number after a comma and whitespace is taken as the page
                        // count. For example, "Paperback, 320 pages" gives "320".
                        Match headermatch = headerreg.Match(physical_description_text);
                        if (headermatch.Success)
                        {
                            res.NumberOfPages = headermatch.Groups[1].Value.Trim();
                        }
                        else
                        {
                            // This fallback catches a number directly before "pages" when no comma
                            // form matched.
                            string footerpattern = ".*?(\\d+) pages";
                            Regex footerreg = new Regex(footerpattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            Match footermatch = footerreg.Match(physical_description_text);
                            if (footermatch.Success)
                            {
                                res.NumberOfPages = footermatch.Groups[1].Value.Trim();
                            }
                            else
                            {
                                // When neither pattern matches, the whole description text is
                                // stored as the page count.
                                res.NumberOfPages = physical_description_text;
                            }
                        }
                        // Дата публикации - выделить отдельно 
                        string editionInfo = details.Attributes["edition_info"].InnerText;
                        // The date is tried at decreasing precision: full date, then year and
                        // month, then year only. A missing part becomes 01, so "2004-05" gives
                        // "2004-05-01". A match replaces any date taken from the publisher text.
                        string datepattern = ".*?([1,2]\\d\\d\\d)-(\\d\\d)-(\\d\\d)";
                        Regex datereg = new Regex(datepattern);
                        Match datematch = datereg.Match(editionInfo);
                        if (datematch.Success)
                        {
                            res.PublicationDate = string.Format("{0}-{1}-{2}", datematch.Groups[1].Value.Trim(), datematch.Groups[2].Value.Trim(), datematch.Groups[3].Value.Trim());
                        }
                        else
                        {
                            datepattern = ".*?([1,2]\\d\\d\\d)-(\\d\\d)";
                            datereg = new Regex(datepattern);
                            datematch = datereg.Match(editionInfo);
                            if (datematch.Success)
                            {
                                res.PublicationDate = string.Format("{0}-{1}-01", datematch.Groups[1].Value.Trim(), datematch.Groups[2].Value.Trim());
                            }
                            else
                            {
                                datepattern = ".*?([1,2]\\d\\d\\d)";
                                datereg = new Regex(datepattern);
                                datematch = datereg.Match(editionInfo);
                                if (datematch.Success)
                                {
                                    res.PublicationDate = string.Format("{0}-01-01", datematch.Groups[1].Value.Trim());
                                }
                            }
                        }
                    }
                    // Описание
                    res.Description = book.SelectSingleNode("Summary").InnerText;
                    // Books without a title are dropped, while their downloads and publisher
                    // lookups have already been done.
                    if (!string.IsNullOrEmpty(res.Title))
                    {
                        ListResults.Add(res);
                    }

                }
            }
            catch (Exception ex)
            {
                // The message is only kept in a private property, and the results added before the
                // failure stay in the list.
                this.Exception = ex.Message;
            }
        }
    }
}
