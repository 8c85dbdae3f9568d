/*
 * Sets up a shared AmazonBase helper for the Japanese Amazon site and runs a search as soon as the
 * object is built. Each constructor creates the helper, optionally sets its jumbo flag, fills in
 * the site-specific endpoint templates and patterns through SetAmazonRegex, and only then calls
 * Searching, so the search already sees that configuration. ReturnData and Results then pass back
 * the helper's XmlResults and Results unchanged.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using AmazonHelper;

namespace Amazon_jp
{
    /// <summary>
    /// Amazon.co.jp用scraper
    /// </summary>
    public class Amazon_jp
    {
        /// <summary>
        /// 操作オブジェクト
        /// </summary>
        private AmazonBase amazon;
        /// <summary>
        /// scraperの共通部分への正規表現の設定
        /// </summary>
        private void SetAmazonRegex()
        {
            amazon.SearchInsideAfter = @"/ref=sib_dp_pt/102-4499764-9330511#reader-link";
            amazon.SearchInsideBefore = @"http://www.amazon.jp/gp/reader/";
            amazon.AMAZON_COM_WS = @"https://ecs.amazonaws.jp/onca/soap?Service=AWSECommerceService";
            amazon.RegBookParamLine = @"si_imageMetadata\[\d+\]\.src = '(.*?)';";
            amazon.BOOKDATA_JSON = @"http://www.amazon.jp/gp/search-inside/service-data?method=getBookData&asin={0}";
            amazon.TAGS_HTML = @"http://www.amazon.jp/gp/rcxll/dpview/{0}?ie=UTF8&vi=tagging";
            amazon.AUTHORS_HTML = @"http://www.amazon.jp/gp/product/features/entity-teaser/books-entity-teaser-ajax.html?ASIN={0}";
            amazon.REQUEST_BOOK_URL = @"http://www.amazon.jp/reader/{0}?_encoding=UTF8";
            amazon.RegCategory = @"<h2>関連商品を探す</h2>(.*?)</div>";
            amazon.RegBackCoverPage = @"\["".*?u88cf.*?u8868.*?u7d19"",(\d*),\d*\]";
            amazon.RegFrontCoverPage = @"\["".*?u8868.*?u7d19"",(\d*),\d*\]";

            // A format template: once {0} is replaced by a key name such as x, the pattern reads
            // "x":"(.*?)" and captures the quoted value that follows that key.
            amazon.RegCover = @""""+"{0}"+@""":""(.*?)""";
            
            //おまじない
            amazon.SiteEncoding = Encoding.GetEncoding("Shift_JIS");
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="query">日付や漢数字はダメ</param>
        public Amazon_jp(string query)
        {
            amazon = new AmazonBase();
            this.SetAmazonRegex();
            amazon.Searching(query);
        }

        public Amazon_jp(string query, bool jumbo)
        {
            amazon = new AmazonBase();
            // The flag is set before SetAmazonRegex and Searching, so the search in this
            // constructor already runs with it.
            amazon.IsJumbo = jumbo;
            this.SetAmazonRegex();
            amazon.Searching(query);
        }
        /// <summary>
        /// このプログラムのHPを返す
        /// </summary>
        /// <returns></returns>
        public static string GetDesription()
        {
            return mainsite;
        }

        private static string mainsite = "Amazon.co.jp";

        /// <summary>
        /// なんの処理もせず、Xmlに変換できるデータで返答する
        /// </summary>
        /// <returns></returns>
        public XmlDocument ReturnData()
        {
            // The helper's document is handed back as it is, with no processing in this class.
            return amazon.XmlResults;
        }
        /// <summary>
        /// 検索結果を返す
        /// </summary>
        public List<Result> Results
        {
            get { return amazon.Results; }
        }
    }
}
