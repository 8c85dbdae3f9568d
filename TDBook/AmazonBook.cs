using System;
using System.Collections;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace SoltaRia.GALRILOR.TDBook
{
    /// <summary>
    /// The pages Amazon's search inside shows of a book, looked up by its ASIN (the ISBN-10).
    /// The constructor does the whole lookup; on any failure ListPages stays empty.
    /// </summary>
    public class AmazonBook
    {
        private const string url_bookdata = "http://www.amazon.com/gp/search-inside/service-data?method=getBookData&asin={0}";

        /// <summary>
        /// The page image URLs, keyed and sorted by page number.
        /// </summary>
        public SortedList ListPages = new SortedList();

        public AmazonBook(string search)
        {
            try
            {
                string json;
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    json = client.DownloadString(string.Format(url_bookdata, search));
                }
                // The book data lists its page images as "largeImageUrls":{"1":"http://...",...}.
                Match urls = Regex.Match(json, "\"largeImageUrls\"\\s*:\\s*\\{(.*?)\\}", RegexOptions.Singleline);
                foreach (Match page in Regex.Matches(urls.Groups[1].Value, "\"(\\d+)\"\\s*:\\s*\"(.*?)\""))
                {
                    ListPages[Convert.ToInt32(page.Groups[1].Value)] = Regex.Unescape(page.Groups[2].Value);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
