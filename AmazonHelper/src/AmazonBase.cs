using System;
using System.Collections.Generic;
using System.Xml;
using System.Net;
using AmazonHelper.AmazonProductAdvtApi;
using System.Text;
using System.Text.RegularExpressions;


namespace AmazonHelper
{
    /// <summary>
    /// Класс для парсинга данных с сайта
    /// </summary>
    public class AmazonBase
    {
        public String SearchInsideAfter = "bookDesc_clipPanel";
        public String SearchInsideBefore = "jsconfig";

        /// <summary>
        /// The key is baked into the query string when the object is constructed. The store's pages
        /// are read on the host of each item's detail page (WebSite).
        /// </summary>
        public String AMAZON_COM_WS = "https://ecs.amazonaws.fr/onca/xml?AWSAccessKeyId=" + Constants.SUBSCRIPTIONS_ID + "&Service=AWSECommerceService&Version=2009-09-01";
        /// <summary>
        /// Group L takes the label and group R the value of a "Label: value" line. Each side
        /// accepts only word characters, digits, spaces and ,.-():;
        /// </summary>
        public String RegBookParamLine = "(?<L>[\\w\\d ,.\\-():;]+): (?<R>[\\w\\d ,.\\-():;]+)";
        public String RegFrontCover = "imageGalleryData: '(?<FrontCover>[\\w|\\d|.|:|/|_|\\-|\\|]+)'";
        public String RegBackCover = "backImageGalleryData: '(?<BackCover>[\\w|\\d|.|:|/_-|\\-|\\|]+)'";
        public String BOOKDATA_JSON = "document.__bookDetailJsonData = JSON.parse('(?<JSON>[\\w\\d .,:-]+)');";
        /// <summary>
        /// TAG captures the path segment after "/tag/", up to the next slash.
        /// </summary>
        public String TAGS_HTML = "http://www.amazon.com/tag/(?<TAG>[\\S.\\+]+)/";
        /// <summary>
        /// NAME captures the segment after "books+by+", up to the next slash. SearchInside uses
        /// this pattern to find the author link.
        /// </summary>
        public String AUTHORS_HTML = "amazon.com/[\\S.]+books\\+by\\+(?<NAME>[\\S.]+)/";
        public String REQUEST_BOOK_URL = "http://www.amazon.com/gp/search/ref=sr_nr_n_-1?fst=as%3Aoff&rh=n%3A283155&page=1";
        public String RegBackCoverPage = "btAsinMap: new Object\\(\\),(?<BackCover>[\\w|\\d|.|:|/|_|\\-|\\|]+)"; 
        public String RegFrontCoverPage = "imageGalleryData: '(?<FrontCover>[\\w|\\d|.|:|/|_|\\-|\\|]+)'";
        public String RegCover = "0055AA_PT0_SX110_SY150_AA115";

        /// <summary>
        /// This encoding is used for pages fetched by SearchSubjects, SearchTags and SearchAuthors.
        /// SearchInside always decodes as UTF-8.
        /// </summary>
        public Encoding SiteEncoding = Encoding.UTF8;
        public String RegCategory = "";
        private XmlDocument xml;

        private String Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }

        public Boolean IsAdvancedSearch { get; set; } = true;
        public Boolean IsJumbo { get; set; } = true;
        public Boolean IsGetSubjects { get; set; } = true;
        public Boolean IsGetTags { get; set; } = true;
        public Boolean IsSearchAuthors { get; set; } = true;

        /// <summary>
        /// Results is null until Searching has run, and each call replaces the list.
        /// </summary>
        public List<Result> Results
        {
            get { return ListResults; }
        }

        /// <summary>
        /// Searching creates a new document on every call, holding a single Books root.
        /// </summary>
        public XmlDocument XmlResults
        {
            get { return this.xml; }
        }

        public int ItemPage
        {
            get { return _itemPage; }
            set { _itemPage = value; }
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

        private List<Result> ListResults;

        private int _itemPage, _totalResults, _totalPages;
        private String _Exception;

        /// <summary>
        /// Конструктор класса AmazonBase()
        /// </summary>
        public AmazonBase()
        {

        }

        /// <summary>
        /// Поиск меда на Amazone
        /// </summary>
        /// <param name="searchquery">Ключевые слова для поиска</param>
        public void Searching(string searchquery)
        {
            // временный документ XML для сохранения результатов парсинга
            this.xml = XML.CreateXML();

            // Paging counters are reset on every search, and only page 1 is requested.
            _itemPage = 1;
            _totalResults = 0;
            _totalPages = 0;

            // тип идентификатора и размер картинки
            string IdentificatorType = "";
            string ImageSize = "150";

            // Устанавливаем номер страницы
            ProductAdvtApi.PageNumber = 1;
            ProductAdvtApi.Store = this;
            ListResults = new List<Result>();

            // ISBN13
            if ((searchquery.Length == 17) && (new Regex(Constants.REGEX_ISBN13).IsMatch(searchquery)))
            {
                // A 17-character query that contains an ISBN-13 run, such as "978-0-306-40615-7",
                // loses its hyphens and becomes 13 characters. The pattern is unanchored and
                // spaces are left in place.
                searchquery = searchquery.Replace("-", "");
            }

            // ISBN10
            if ((searchquery.Length <= 14) && (new Regex(Constants.REGEX_ISBN10).IsMatch(searchquery)))
            {
                // A query of up to 14 characters with an ISBN-10 run, such as "0-306-40615-2",
                // becomes "0306406152". An already stripped ISBN-13 can match here too, but it has
                // no hyphens left to remove.
                searchquery = searchquery.Replace("-", "");
            }
			
			// определяем тип идентификатора
			switch (searchquery.Length)
			{
				// The length after stripping picks the lookup. 10 characters means ASIN, 13 means
				// ISBN, and anything else is a keyword search with an empty identifier type.
				case 10:
					IdentificatorType = "ASIN";
                    ListResults = ProductAdvtApi.Search(searchquery, IdentificatorType, ImageSize, IsAdvancedSearch);
					break;
				// IsJumbo only affects 13-character ISBN lookups. The other cases always request
				// size "150".
				case 13:
					IdentificatorType = "ISBN";
                    // размер картинки - увеличенная
                    if (IsJumbo) { ImageSize = "LargeImage"; }
                    // расширенный поиск
                    if (IsAdvancedSearch) { ListResults = ProductAdvtApi.Search(searchquery, IdentificatorType, ImageSize, true); }
                    else { ListResults = ProductAdvtApi.Search(searchquery, IdentificatorType, ImageSize, false); }
					break;
				default:
					ListResults = ProductAdvtApi.Search(searchquery, IdentificatorType, ImageSize, IsAdvancedSearch);
					break;
			}


            // Если поиск результатов вернул и удалось постронить нужный URL
            if (ListResults != null)
            {

                //Перебираем новый список резульатов
                if (IsSearchAuthors)
                {
                    // Every enabled pass downloads pages for each item, so one search can cost
                    // several requests per result. This pass reads the authors from the page only
                    // for an item that the search returned without authors.
                    foreach (Result item in ListResults)
                    {
                        // Поиск авторов
                        if (item.Authors.Count == 0)
                            item.Authors = SearchAuthors(item.ProductId);
                    }
                }

                if (IsGetSubjects)
                {
                    // Другой поиск на странице amazon
                    foreach (Result item in ListResults)
                    {
                        // Поиск все поджанров "этой" книги 
                        item.Genres = new List<string>(SearchSubjects(item.ProductId));
                    }
                }

                if (IsGetTags)
                {
                    // Обработка тэгов
                    foreach (Result item in ListResults)
                    {
                        // Поиск всех тэгов "этой" книги 
                        item.Tags = new List<string>(SearchTags(item.ProductId));
                    }
                }

                // SearchInside reads Authors[0], so it must run after the authors pass. An item
                // with no authors is left unchanged.
                if (IsSearchAuthors)
                {
                    // Еще один поиск по html-странице
                    foreach (Result item in ListResults)
                    {
                        // Получение картинок авторов
                        // Вторая страница
                        SearchInside(item, item.DetailUrl);
                    }
                }

                // Сохраняем все полученные результаты в XML-файл 
                int numberItem = 0;
				foreach (Result item in ListResults)
				{
                    // Each item becomes one Item under the Books root, in list order.
                    XML.SaveResultToXML(xml, item, numberItem);
                    numberItem++;
				}

				
            }

        }

        /// <summary>
        /// Добалвяет искомую запись в List<Result>
        /// </summary>
        /// <param name="item">значение из XML, полученное в результате поиска</param>
        internal void ItemToResult(Item item)
        {
            // Как то вызывает ошибку
            if (item == null) return;

            // Создаем плоский объект
            var res = new Result();

            //Сохраняем ID 
            res.ProductId = item.ASIN;

            // Если есть атрибут ItemAttributes, то обрабатываем его
            if (item.ItemAttributes != null)
            {
                // формируем название
                string title = item.ItemAttributes.Title;
                res.Title = title;
                if (item.ItemAttributes.Author != null)
                {
                    // Result starts with an empty author list. Clearing it first keeps only the
                    // authors from this item.
                    res.Authors.Clear();
                    foreach (string author in item.ItemAttributes.Author)
                    {
                        res.Authors.Add(new Result.Author(author));
                    }
                }

                // Аннотация к продукту
                if (item.EditorialReviews != null)
                {
                    for (int i = 0; i < item.EditorialReviews.Count; i++)
                    {
                        // Only the first review whose Source is "Product Description" is used.
                        // Within it the longest text wins, and on equal length the earlier one is
                        // kept.
                        if (item.EditorialReviews[i].Source.Equals("Product Description"))
                        {
                            int endlength = 0;
                            foreach (object ev in item.EditorialReviews[i].Items)
                            {
                                if (ev.ToString().Length > endlength)
                                {
                                    res.Description = ev.ToString();
                                    endlength = ev.ToString().Length;
                                }
                            }
                            break;
                        }
                    }
                }
                res.Publisher = item.ItemAttributes.Publisher;
                res.Binding = item.ItemAttributes.Binding;
                res.PublicationDate = item.ItemAttributes.PublicationDate;
                res.NumberOfPages = item.ItemAttributes.NumberOfPages;
                res.Series = item.ItemAttributes.Publisher;
                res.ISBN = item.ItemAttributes.ISBN;
                res.FormatedPrice = item.ItemAttributes.ListPrice;
                res.Edition = item.ItemAttributes.Edition;
                res.DetailUrl = item.DetailPageURL;
                // A null dimension becomes "", so SaveResultToXML's non-empty checks leave that
                // element out. An item without package dimensions keeps none.
                if (item.ItemAttributes.PackageDimensions != null)
                {
                    res.Width = item.ItemAttributes.PackageDimensions.Width != null ? item.ItemAttributes.PackageDimensions.Width : "";
                    res.Height = item.ItemAttributes.PackageDimensions.Height != null ? item.ItemAttributes.PackageDimensions.Height : "";
                    res.Length = item.ItemAttributes.PackageDimensions.Length != null ? item.ItemAttributes.PackageDimensions.Length : "";
                    res.Weight = item.ItemAttributes.PackageDimensions.Weight != null ? item.ItemAttributes.PackageDimensions.Weight : "";
                }
                res.Identificator = item.ASIN;
            }

            // Проверка обложек
            if (item.ImageSets != null)
            {
                // Цикл проверки обложек (Маленькая - Большая)
                foreach (object itemImg in item.ImageSets)
                {
                    // Each image set overwrites the previous one, so the last set decides the
                    // covers. Without a large image, LargeImage is "" and so is BackImage.
                    res.SmallImage = ((ImageSet)itemImg).MediumImage.URL;
                    res.LargeImage = ((ImageSet)itemImg).LargeImage != null ? ((ImageSet)itemImg).LargeImage.URL : "";
                    res.BackImage = res.LargeImage.Replace("MMMZZZZAZZZZZZZ","MMMZZZLUZZZZZZZ").Replace("LZZZ","JZZZ").Replace("150.jpg", "SL210.jpg").Replace("SL500.jpg", "SL210.jpg");
                }
            }

            //Добавляем в результат новый итем
            this.ListResults.Add(res);

            //
            // Начинаем парсинг HTML-страница для поиска новых 
            //

            // get subjects
            // поиск все поджанров "этой" книги 
            res.Genres = new List<string>(SearchSubjects(res.ProductId));

            // get tags
            // Обработка тэгов
            res.Tags = new List<string>(SearchTags(res.ProductId));

            // search authors
            // поиск авторов "этой" книги
            if (res.Authors.Count == 0)
                res.Authors = SearchAuthors(res.ProductId);
        }

        /// <summary>
        /// Возвращает массив поджанров поиска
        /// </summary>
        /// <returns>Массив поджанров</returns>
        private string[] SearchSubjects(string ASIN)
        {
            // A failed download returns "", which gives an empty array.
            string s = Downloader.Download(WebSite(ASIN) + "/dp/" + ASIN, SiteEncoding);

            // выборка поджанров
            MatchCollection matchCollection = Regex.Matches(s, @"node=([0-9]*)?\'",RegexOptions.Singleline);
            string[] subjects = new string[matchCollection.Count];
            for (int i = 0; i < matchCollection.Count; i++)
            {
                // Substring(5) drops "node=" and Replace drops the quote, so "node=12345'" becomes
                // "12345". An empty capture gives "".
                subjects[i] = matchCollection[i].Value.Substring(5);
                subjects[i] = subjects[i].Replace("'", "");
            }
            return subjects;
        }

        /// <summary>
        /// Возвращает массив тегов для книги
        /// </summary>
        /// <param name="ASIN">Уникальный код</param>
        /// <returns>Массив тегов</returns>
        private string[] SearchTags(string ASIN)
        {
            string s;
            s = Downloader.Download(WebSite(ASIN) + "/tags/-/" + ASIN + "/ref=pd_tph_asin_gw_tag_list?ie=UTF8&x=asinType%3DOneClickDisplay%253Fie%253DUTF8%2526s%253Dbooks",SiteEncoding);
            // выборка тегов
            MatchCollection MC = Regex.Matches(s,"asinType=OneClickDisplay%3Fie%3DUTF8%26s%3Dbooks\">([0-9|A-Z|a-z| ]+)", RegexOptions.Singleline);

            string[] tags = new string[MC.Count];
            for (int i = 0; i < MC.Count; i++)
            {
                // The matched prefix is exactly 50 characters, so Substring leaves only the tag
                // text. For example, the prefix followed by "history" yields "history".
                tags[i] = MC[i].Value.Substring(50);
                tags[i] = tags[i].Replace("asinType=OneClickDisplay%3Fie%3DUTF8%26s%3Dbooks\">", "");
            }
            return tags;
        }

        /// <summary>
        /// Возвращает массив авторов поиска
        /// </summary>
        /// <param name="ASIN">Уникальный код</param>
        /// <returns>Массив авторов поиска</returns>
        private List<Result.Author> SearchAuthors(string ASIN)
        {
            string s = Downloader.Download(WebSite(ASIN) + "/dp/" + ASIN, SiteEncoding);
            // "" is Downloader's failure value, and it makes this method return an empty list.
            if (s != "")
            {
                // выборка авторов
                Regex regex = new Regex("feature'><span>(?<Author>[a-zA-Z\\s\\.,\\[\\]\\(\\)]+)</span><br />");
                Match m = regex.Match(s);
                if (m.Length > 0)
                {
                    var authors = new List<Result.Author>();
                    var matches = Regex.Matches(m.Value, "<span>(.*?)</span>", RegexOptions.Singleline);
                    foreach (Match match in matches)
                    {
                        var value = match.Value;
                        // Removes "<span>" (6 characters) and "</span>" (7 characters), so 13
                        // characters are dropped in total.
                        value = value.Substring(6, value.Length - 13);
                        var index = value.IndexOf(" ", StringComparison.Ordinal);
                        // Only names with a space after the first character are kept. Single-word
                        // names are dropped.
                        if (index > 0)
                        {
                            authors.Add(new Result.Author(value));
                        }
                    }
                    // Only the spans inside the first regex match are read.
                    return authors;
                }
            }
            return new List<Result.Author>();
        }

        /// <summary>
        /// The store's web site, where its /dp/ and /tags/ pages stand: the host of the item's detail page
        /// (AMAZON_COM_WS is the SOAP service).
        /// </summary>
        private string WebSite(string ASIN)
        {
            Result item = ListResults.Find(r => r.ProductId == ASIN);
            Uri page;
            return item != null && Uri.TryCreate(item.DetailUrl, UriKind.Absolute, out page) ? page.GetLeftPart(UriPartial.Authority) : AMAZON_COM_WS;
        }

        private void SearchInside(Result res, String url)
        {
            string imageUrl = "";
            string s = Downloader.Download(url, Encoding.UTF8);
            

            if (s != "")
            {
                Regex regex = new Regex(AUTHORS_HTML);
                Match m = regex.Match(s);
                if (m.Success)
                {
                    var authorLink = m.Value;
                    Regex imgRegex = new Regex("src=['\"](?<URL>.+?.jpg)['\"]");
                    // The pattern is tested against the product page, but the image URL is taken
                    // from the author page.
                    if (imgRegex.IsMatch(s))
                    {
                        var authorPage = Downloader.Download(authorLink, Encoding.UTF8);
                        if (authorPage != "")
                        {
                            var firstMatch = imgRegex.Match(authorPage);
                            if (firstMatch.Success && res.Authors.Count > 0)
                            {
                                imageUrl = firstMatch.Groups["URL"].Value;
                                // UrlEncode turns spaces into "+", and Escape makes that "+"
                                // literal, so the name matches the "books+by+Name" form of the
                                // link.
                                Regex authorRegex = new Regex("(?<Id>[\\S.]+)/amazon.com/[\\S.]+books\\+by\\+" + Regex.Escape(WebUtility.UrlEncode(res.Authors[0].Name) ?? "") + "/(?<LastId>[\\S.]+)");
                                if (authorRegex.IsMatch(authorLink))
                                {
                                    var authorMatch = authorRegex.Match(authorLink);
                                    // The stored URL is the text before "/amazon.com/" in the
                                    // link, followed by the first .jpg source found on the author
                                    // page.
                                    res.Authors[0].ImageURL = authorMatch.Groups["Id"].Value + imageUrl;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
