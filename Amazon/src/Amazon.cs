/*
 * Wraps one AmazonBase search. Each constructor creates a fresh AmazonBase, optionally sets its
 * page or jumbo flag, fills in the site URLs, patterns and UTF-8 encoding through SetAmazonRegex,
 * then calls Searching with the query. Results, the XML response and the paging counts are then
 * read from or written to that same AmazonBase instance through the members below.
 */
using System.Text;
using System.Collections.Generic;
using AmazonHelper;
using System.Xml;

namespace Amazon{
    public class Amazon{
        /// <summary>
        /// Static and shared by every instance, so GetDesription can return it without constructing
        /// an object, which would start a search.
        /// </summary>
        private static string mainsite = "Amazon.com";
        private AmazonBase amazon;

        /// <summary>
        /// Each constructor calls this after creating AmazonBase and before Searching, so the
        /// search never starts with these URLs and patterns unset.
        /// </summary>
        private void SetAmazonRegex()
        {
            amazon.SearchInsideAfter = "/ref=sib_dp_pt/102-4499764-9330511#reader-link";
            amazon.SearchInsideBefore = "http://www.amazon.com/gp/reader/";
            amazon.AMAZON_COM_WS = "https://ecs.amazonaws.com/onca/soap?Service=AWSECommerceService/2010-10-01";
            amazon.RegBookParamLine = @"sitbBookData = {.*};";
            amazon.RegFrontCover = @"\[""Front Cover"",(\d+),1\]";
            amazon.RegBackCover = @"\[""Back Cover"",(\d+),1\]";
            // In BOOKDATA_JSON and AUTHORS_HTML the {0} slot sits in the asin or ASIN query
            // parameter.
            amazon.BOOKDATA_JSON = "http://www.amazon.com/gp/search-inside/service-data?method=getBookData&asin={0}";

            amazon.TAGS_HTML = "http://www.amazon.com/gp/rcxll/dpview/{0}?ie=UTF8&vi=tagging";
            amazon.AUTHORS_HTML = "http://www.amazon.com/gp/product/features/entity-teaser/books-entity-teaser-ajax.html?ASIN={0}";
            amazon.REQUEST_BOOK_URL = "http://www.amazon.com/reader/{0}?_encoding=UTF8";
            amazon.RegBackCoverPage = @"\[""Back Cover"",(\d*),\d*\]";
            amazon.RegFrontCoverPage = @"\[""Front Cover"",(\d*),\d*\]";
            amazon.RegCover = @"""{0}"":""(.*?)""";
            amazon.SiteEncoding = Encoding.GetEncoding("utf-8");
            amazon.RegCategory = "<h2>Look for Similar Items by Category</h2>(.*?)</div>";
        }

        public Amazon(string query)
        {
            amazon = new AmazonBase();
            SetAmazonRegex();
            this.amazon.Searching(query);
        }
        public Amazon(string query, int itempage)
        {
            amazon = new AmazonBase();
            // Set before Searching so the query runs against this page.
            this.amazon.ItemPage = itempage;
            SetAmazonRegex();
            this.amazon.Searching(query);
        }
        public Amazon(string query,bool jumbo)
        {
            amazon = new AmazonBase();
            // Set before Searching, like ItemPage in the constructor above.
            this.amazon.IsJumbo = jumbo;
            SetAmazonRegex();
            this.amazon.Searching(query);
        }
        public static string GetDesription()
        {
            return mainsite;
        }

        /// <summary>
        /// Returns the XmlResults that AmazonBase holds from the search run in the constructor.
        /// </summary>
        public XmlDocument ReturnData()
        {
            return amazon.XmlResults;
        }

        public List<Result> Results
        {
            get
            {
                return this.amazon.Results;
            }
        }

        /// <summary>
        /// The setter only assigns the value to AmazonBase; it does not run the search again.
        /// </summary>
        public int ItemPage
        {
            get
            {
                return amazon.ItemPage;
            }
            set
            {
                amazon.ItemPage=value;
            }
        }
        public int TotalResults
        {
            get
            {
                return this.amazon.TotalResults;
            }
            set
            {
                amazon.TotalResults=value;
            }
        }

        public int TotalPages
        {
            get
            {
                return amazon.TotalPages;
            }
            set
            {
                this.amazon.TotalPages=value;
            }
        }
    }
}
