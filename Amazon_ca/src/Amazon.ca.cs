using System.Text;
using System.Net;
using System.Xml;
using System.Xml.Xsl;
using System.Collections.Generic;
using AmazonHelper;

namespace Amazon_ca
{
	/// <summary>
	/// Each instance runs one search in its constructor; results are then read through ReturnData
	/// or Results.
	/// </summary>
	public class Amazon_ca
	{
		private static string mainsite = "Amazon.ca";
        private AmazonBase amazon;

		/// <summary>
		/// Set the regex for the current search language
		/// </summary>
		private void SetAmazonRegex()
		{
            amazon.SearchInsideAfter = "/ref=sib_dp_pt/102-4499764-9330511#reader-link";
            amazon.SearchInsideBefore = "http://www.amazon.ca/gp/reader/";
            amazon.AMAZON_COM_WS = "https://ecs.amazonaws.ca/onca/soap?Service=AWSECommerceService";
            // Captures the quoted image source from each indexed si_imageMetadata assignment in
            // the page.
            amazon.RegBookParamLine = @"si_imageMetadata\[\d+\]\.src = '(.*?)';";
			amazon.BOOKDATA_JSON = "http://www.amazon.ca/gp/search-inside/service-data?method=getBookData&asin={0}";
			//WebRequest Pages
			amazon.TAGS_HTML = "http://www.amazon.ca/gp/rcxll/dpview/{0}?ie=UTF8&vi=tagging";
			amazon.AUTHORS_HTML = "http://www.amazon.ca/gp/product/features/entity-teaser/books-entity-teaser-ajax.html?ASIN={0}";
			amazon.REQUEST_BOOK_URL = "http://www.amazon.ca/reader/{0}?_encoding=UTF8";
			// Captures only the first number after the "Back Cover" label; the second is matched
			// but not kept.
			amazon.RegBackCoverPage = @"\[""Back Cover"",(\d*),\d*\]";
			amazon.RegFrontCoverPage = @"\[""Front Cover"",(\d*),\d*\]";
			// A format string: {0} is replaced with a cover name to build the pattern that
			// captures its quoted value.
			amazon.RegCover = "\"{0}\":\"(.*?)\"";	
			//SITE ENCODING	
			amazon.SiteEncoding = Encoding.GetEncoding("utf-8");	
			amazon.RegCategory = @"<h2>Look for Similar Items by Category</h2>(.*?)</div>";
		}
		
		/// <summary>
		/// Initiate Amazon searching
		/// </summary>
		/// <param name="query">The query that should be used for searching</param>
		public Amazon_ca( string query ) {
            amazon = new AmazonBase();
			// The site addresses and patterns must be assigned before Searching runs, since the
			// search reads them from the base object.
			SetAmazonRegex();
			amazon.Searching( query );
		}

		/// <summary>
		/// Initiate Amazon searching
		/// </summary>
		/// <param name="query">The query that should be used for searching</param>
        public Amazon_ca(string query, bool jumbo)
        {
            amazon = new AmazonBase();
            // IsJumbo is set before SetAmazonRegex and Searching so the search sees the requested
            // mode from the start.
            amazon.IsJumbo = jumbo;
            SetAmazonRegex();
            amazon.Searching(query);
        }
		
		/// <summary>
		/// Retrive a description of the page module
		/// </summary>
		/// <returns>A description of the page module</returns>
		public static string GetDesription()
		{
			return mainsite;
		}
		
		/// <summary>
		/// Get the search results as a XmlDocument
		/// </summary>
		/// <returns>An XML representation of the search results</returns>
		public XmlDocument ReturnData()
		{
			return amazon.XmlResults;
		}

        public List<Result> Results
        {
            get { return amazon.Results; }
        }
    }
}
