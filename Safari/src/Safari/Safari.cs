/*
 * Searches a book catalogue's XML service by ISBN or by title and turns each match into a Result
 * and an Item in an XML document. The constructor does all the work. Searching downloads the list
 * of matches and passes each id to SearchingById, which downloads that book's details and has
 * XmlToResult build the record and collect it in ListResults. Finally, the constructor writes each
 * record into the document, numbering items from 0. A failure while handling one id skips the rest
 * of that id only. A failure of the whole search stores its message in Exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Safari
{
	public class Safari 
	{
		static string mainsite = @"Safari.oreilly.com";
		const string site = @"http://safari.oreilly.com/xmlapi/?token=YOUR_SAFARI_TOKEN&id={0}";
        const string siteIsbn = @"http://safari.oreilly.com/xmlapi/?token=YOUR_SAFARI_TOKEN&search=ISBN={0}";
        const string siteTitle = @"http://safari.oreilly.com/xmlapi/?token=YOUR_SAFARI_TOKEN&search=TITLE%20LIKE%20{0}";
        const string LargeImageUrl = @"http://covers.oreilly.com/images/{0}/lrg.jpg";
        private string SafariPage;
		private XmlDocument xml;
		private string Exception { get; set; }
        /// <summary>
        /// Edition words are matched by position, so index + 1 gives the edition number, from 1 to
        /// 10.
        /// </summary>
        private readonly string[] Editions = new[] { "first", "second", "third", "fourth", "fifth", "sixth", "seventh", "eighth", "ninth"
                                                     , "tenth" };
        private List<AmazonHelper.Result> ListResults = new List<AmazonHelper.Result>();
        public List<AmazonHelper.Result> Results { get { return ListResults; } }
		public XmlDocument XmlResults { get { return xml; } }
		/// <summary>
		/// Field initialisers run before the constructor body, and the searches run inside the
		/// constructor, so changing this field afterwards does not affect them.
		/// </summary>
		public Encoding SiteEncoding = Encoding.GetEncoding("utf-8");
        public Safari(string searchquery)
        {
            xml = AmazonHelper.XML.CreateXML();
            if (!String.IsNullOrEmpty(searchquery))
            {
                string search = searchquery.Trim();
                // A query that passes either ISBN check is searched by ISBN; anything else is
                // searched by its URL-escaped title. An ISBN-10 is converted first, so
                // 0-306-40615-2 is sent as 9780306406157.
                if (AmazonHelper.ISBN.CheckISBN10(search) || AmazonHelper.ISBN.CheckISBN13(search))
                {
                    search = searchquery.Replace("-", string.Empty).Replace(" ", string.Empty);
                    if (AmazonHelper.ISBN.CheckISBN10(search))
                        search = AmazonHelper.ISBN.ConvertISBN10toISBN13(search);
                    Searching(String.Format(siteIsbn, search));
                }
                else Searching(String.Format(siteTitle, Uri.EscapeDataString(search)));

                int i = 0;
                foreach (AmazonHelper.Result res in ListResults)
                {
                    AmazonHelper.XML.SaveResultToXML(xml, res, i);
                    i++;
                }
            }
        }
		
		/// <summary>
        /// поиск
        /// </summary>
        /// <param name="url"></param>
        void Searching(string url)
        {
            try
            {
                SafariPage = AmazonHelper.Downloader.Download(url, SiteEncoding);
                if (!String.IsNullOrEmpty(SafariPage))
                {
                    XmlDocument xDox = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities that the
                    // downloaded text refers to.
                    xDox.XmlResolver = null;
                    xDox.LoadXml(SafariPage);
                    xDox.Normalize();
                    // An empty download skips parsing, which leaves no results and no message. If
                    // the root element is not named safari, safariNode is null, the loop throws,
                    // and the outer catch records the message.
                    XmlNode safariNode = xDox.SelectSingleNode("safari");
                    foreach (XmlNode node in safariNode.ChildNodes)
                    {
                        // This catch isolates each id: a missing id attribute or any failure
                        // inside SearchingById skips that entry, and the loop moves on.
                        try
                        {
                            string id = node.Attributes["id"].InnerText;
                            if (!String.IsNullOrEmpty(id))
                                SearchingById(id);
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception ex) { Exception = ex.Message; }
        }

        /// <summary>
        /// Поиск по id
        /// </summary>
        /// <param name="id"></param>
        void SearchingById(string id)
        {
            // There is no catch here. A failed download returns String.Empty, which makes LoadXml
            // throw, and the exception reaches the per-id catch in Searching.
            string xmlString = AmazonHelper.Downloader.Download(String.Format(site, id), SiteEncoding);
            XmlDocument xDox = new XmlDocument();
            xDox.XmlResolver = null;
            xDox.LoadXml(xmlString);
            xDox.Normalize();
            XmlNode safariNode = xDox.SelectSingleNode("safari");
            // A throw on one child abandons the remaining children, but records already added stay
            // in ListResults.
            foreach (XmlNode node in safariNode.ChildNodes)
            {
                XmlToResult(xDox, node.Name, node.Attributes["id"].InnerText);
            }
        }

        /// <summary>
        /// конвертируем xml-файл в поймем нашего формата
        /// </summary>
        /// <param name="xDox">xml-документ сафари</param>
        /// <param name="nodename">наименование главного тэга документа</param>
        /// <param name="id">id книги</param>
        void XmlToResult(XmlDocument xDox, string nodename, string id)
        {
            // The id goes inside single quotes without escaping, so an id containing an apostrophe
            // gives an invalid XPath and SelectSingleNode throws. For a node named book and id
            // 123, the path is safari/book[@id='123'].
            string mainpath = String.Format("safari/{0}[@id='{1}']", nodename, id);
            // Most elements are read through InnerText with no null check. A missing title,
            // edition, pubdate, isbn, pagenums, publisher, description, msrp, url, authorgroup,
            // subjectset or imagelarge element therefore throws, and the book is not added.
            AmazonHelper.Result result = new AmazonHelper.Result();
            //Название
            result.Title = xDox.SelectSingleNode(mainpath + "/title").InnerText;
            result.ProductId = id;
            //Издание
            string edition = xDox.SelectSingleNode(mainpath + "/edition").InnerText.ToLower();
            if (!String.IsNullOrEmpty(edition))
            {
                // For example, Third lowers to third, which is index 2, so Edition becomes 3. A
                // word outside the list leaves Edition null.
                int numberedition = Array.IndexOf(Editions, edition);
                if (numberedition != -1) result.Edition = (numberedition += 1).ToString();
            }
            //Дата публикации
            DateTime dt = DateTime.Now;
            // TryParse uses the current culture. On failure it sets dt to DateTime.MinValue,
            // replacing the DateTime.Now value, so a date it cannot parse is stored as 0001-01-01.
            DateTime.TryParse(xDox.SelectSingleNode(mainpath + "/pubdate").InnerText, out dt);
            result.PublicationDate = dt.ToString("yyyy-MM-dd");
            //ISBN
            string isbn = xDox.SelectSingleNode(mainpath + "/isbn").InnerText;
            // A valid ISBN-10 fills both fields, and so does a valid ISBN-13, except that a 979
            // code gets an empty ISBN. A value that passes neither check leaves both fields null,
            // and a valid value is stored as given, hyphens included.
            if (AmazonHelper.ISBN.CheckISBN10(isbn))
            {
                result.ISBN = isbn;
                result.ISBN13 = AmazonHelper.ISBN.ConvertISBN10toISBN13(isbn);
            }
            if (AmazonHelper.ISBN.CheckISBN13(isbn))
            {
                result.ISBN13 = isbn;
                result.ISBN = AmazonHelper.ISBN.ConvertISBN13toISBN10(isbn);
            }
            //Кол-во страниц
            result.NumberOfPages = xDox.SelectSingleNode(mainpath + "/pagenums").InnerText;
            //Издательство
            result.Publisher = xDox.SelectSingleNode(mainpath + "/publisher/publishername").InnerText;
            //Описание
            result.Description = xDox.SelectSingleNode(mainpath + "/description").InnerText;
            //Цена
            result.FormatedPrice = String.Format("${0}", xDox.SelectSingleNode(mainpath + "/msrp").InnerText);
            //Сайт книги
            result.DetailUrl = xDox.SelectSingleNode(mainpath + "/url").InnerText;
            //Авторы
            XmlNode authorNode = xDox.SelectSingleNode(mainpath + "/authorgroup");
            XmlNodeList authorNodelist = authorNode.ChildNodes;
            foreach (XmlNode xnode in authorNodelist)
            {
                // The first name and surname are joined with a space and trimmed, so if one part
                // is missing only the other remains. When both are missing the text is empty and
                // othername is used instead, and an author with no usable name is skipped.
                string authorname = String.Format("{0} {1}", XmlNodeToString(xnode, "firstname"), XmlNodeToString(xnode, "surname"));
                if (!String.IsNullOrEmpty(authorname))
                    authorname = authorname.Trim();
                if (!String.IsNullOrEmpty(authorname))
                {
                    result.Authors.Add(new AmazonHelper.Result.Author(authorname));
                }
                else
                {
                    authorname = String.Format("{0}", XmlNodeToString(xnode, "othername"));
                    if (!String.IsNullOrEmpty(authorname))
                        authorname = authorname.Trim();
                    if (!String.IsNullOrEmpty(authorname))
                    {
                        result.Authors.Add(new AmazonHelper.Result.Author(authorname));
                    }
                }

            }

            //Жанры
            XmlNode subjectSetNode = xDox.SelectSingleNode(mainpath + "/subjectset");
            foreach (XmlNode node in subjectSetNode.ChildNodes)
            {
                result.Genres.Add(node.InnerText);
            }

            //оглавление
            XmlNode tocNode = xDox.SelectSingleNode(mainpath + "/tableofcontents");
            if (tocNode != null && tocNode.HasChildNodes)
            {
                XmlNodeList xnodelist = tocNode.ChildNodes;
                // Each chapter and section line keeps its CRLF.
                string _toc = null;
                foreach (XmlNode node in xnodelist)
                {
                    string chapterLine = String.Format("{0} {1}\r\n", XmlNodeToString(node, "heading"), XmlNodeToString(node, "title"));
                    // Leading whitespace is trimmed so that a missing heading leaves no leading
                    // space. Heading 1 with title Intro adds 1 Intro and a line break, and the
                    // first line added to the null _toc simply becomes its text.
                    _toc += chapterLine.TrimStart();
                    //под оглавления
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode childnode in node.ChildNodes)
                        {
                            // Only children named section add a line, and only one level below
                            // each chapter is read.
                            if (childnode.Name == "section")
                            {
                                string sectionLine = String.Format("{0} {1}\r\n", XmlNodeToString(childnode, "heading")
                                        , XmlNodeToString(childnode, "title"));
                                _toc += sectionLine.TrimStart();
                            }
                        }
                    }
                }
                result.TOC = _toc;
            }
            //Изображения
            result.SmallImage = xDox.SelectSingleNode(mainpath + "/imagelarge").InnerText;
            // LargeImage is built from the cover address template and the id rather than read from
            // the reply, while SmallImage above comes from the imagelarge element.
            if (!String.IsNullOrEmpty(result.ProductId))
                result.LargeImage = String.Format(LargeImageUrl, result.ProductId);

            // A record with an empty title is not collected, so it never reaches Results or the
            // XML output.
            if (!String.IsNullOrEmpty(result.Title)) ListResults.Add(result);
        }

        /// <summary>
        /// Вытаскиваем внутреннюю строку из xml-node в xpath
        /// </summary>
        /// <param name="xmlnode"></param>
        /// <param name="xpath"></param>
        /// <returns></returns>
        private string XmlNodeToString(XmlNode xmlnode, string xpath)
        {
            // Returns the text of the first node that matches xpath under xmlnode. It returns
            // String.Empty when the node, the path or the match is missing, so callers can format
            // the result without null checks.
            if (xmlnode != null && !String.IsNullOrEmpty(xpath))
            {
                XmlNode node = xmlnode.SelectSingleNode(xpath);
                if (node != null) return node.InnerText;
            }
            return String.Empty;
        }

		public static string GetDesription() {
            return mainsite;
        }

        public XmlDocument ReturnData()
        {
            return xml;
        }

        /// <summary>
        /// These paging values start at 0 and change only through their setters.
        /// </summary>
        private int _itemPage = 0;
        public int ItemPage { get { return _itemPage; } set { _itemPage = value; } }
        private int _totalResults = 0;
        public int TotalResults { get { return _totalResults; } set { _totalResults = value; } }
        private int _totalPages = 0;
        public int TotalPages { get { return _totalPages; } set { _totalPages = value; } }
    }
}
