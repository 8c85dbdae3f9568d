/*
 * Searches papasotiriou.gr for a text and turns the book pages it finds into an XML document. The
 * constructor does all the network work. It percent-encodes the text in the Windows-1253 Greek
 * code page, downloads the results page and collects the unique pfid values. It then calls
 * ParsePage, which downloads each product page and scrapes fields with the regex constants into
 * Result objects kept in listResults. ReturnData later builds Books/Item XML from those results.
 * Download stores its latest error in the exception field, and FillXmlFromResult copies that into
 * every Item.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using System.Text.RegularExpressions;

//******************* MAIN CLASS ************************

namespace Papasotiriou_gr
{
	public class Papasotiriou_gr
	{
		/// <summary>
		/// {0} takes the search text after the constructor has percent-encoded it byte by byte.
		/// </summary>
		private const string SearchUrl = "http://www.papasotiriou.gr/results.asp?cat=0&mode=0&ty=0&av={0}";
		//http://www.papasotiriou.gr/results.asp?cat=0&mode=0&ty=0&av=evans
		
		private const string SearchBookUrlG = "http://www.papasotiriou.gr/product.gbook.asp?pfid={0}";
		/// <summary>
		/// ParsePage requests this page first and falls back to SearchBookUrlG when this page
		/// yields no title.
		/// </summary>
		private const string SearchBookUrl = "http://www.papasotiriou.gr/product.ebook.asp?pfid={0}";
		//http://www.papasotiriou.gr/product.ebook.asp?pfid=169369&deid=3814
		private const string SearchCoverUrl = "http://www.papasotiriou.gr/cov/{0}";
		//http://www.papasotiriou.gr/cov/86831-69576.jpg
		
		private const string RegPFID = "pfid=(\\d+)&";
		
		//detail
		private const string RegTitle = "<div class=\"title\">(.*?)</div>";
		/// <summary>
		/// Each pattern captures its value in group 1, which GetMatch or GetMatches reads. Where a
		/// plain pattern and a G pattern both exist, the G one is tried when the plain one finds
		/// nothing, except for genres, where both are used.
		/// </summary>
		private const string RegAuthors = "<div class=\"author\">(.*?)</a>";
		private const string RegPrice = "<b>&nbsp;&euro;(.*?)</b>";
		private const string RegDescription = "<td class=\"summary\">(.*?)<!-- end summary -->";
		private const string RegBinding = "<div class=\"format\"><li><b>Μορφή:</b>(.*?)<br></div>";
		private const string RegBindingG = "<div class=\"dockage\"><li><b>Δέσιμο:</b>(.*?)<br></li></div>";
		private const string RegYear = "<div class=\"editionyear\">.*? (\\d+)<br></div>";
		/// <summary>
		/// Group 1 is a month name and group 2 the year; ParsePage reads both groups directly
		/// instead of through GetMatch.
		/// </summary>
		private const string RegYearG = "<div class=\"editionyear\"><li><b>Ημ. έκδοσης</b>:(.*?), (\\d+)</li>";
		private const string RegPublisher = "<div class=\"publisher\">(.*?)</div>";
		private const string RegPages = "<div class=\"numberofpages\">.*? (\\d+).*?<br></div>";
		private const string RegPagesG = "<div class=\"numberofpages\"><li><b>Αριθμός σελίδων:</b>(.*?)<br>";
		private const string RegWeightG = "<div class=\"accesories\"><li><b>Βάρος:</b>(.*?)</li>";
		private const string RegISBN = "<div class=\"ISBN\"><li><b>ISBN:</b>(.*?)<br></li></div>";
		private const string RegISBN13 = "<div class=\"ISBN\"><li><b>ISBN13:</b>(.*?)<br></li></div>";
		private const string RegGenres = "<li><a href=\"http://www.papasotiriou.gr/category.ebook.asp\\?deid=\\d+\">(.*?)</a>";
		private const string RegGenresG = "td align=\"left\"><li><a href=\"http://www.papasotiriou.gr/default.gbook.l2.asp\\?deid=\\d+\">(.*?)</a>";
		private const string RegSeriesG = "<div class=\"commonedition\"><li><b>Σειρά:</b>(.*?)</li>";
		private const string RegCover = "<img src=\"/cov/(.*?)\" alt";
		private const string RegDimensionG = "<div class=\"accesories\"><li><b>Διαστάσεις:</b>(.*?)</li></div>";
		private const string RegEdition = "<div class=\"commonedition\"><li><b>Έκδοση:</b> (\\d+).*?<br></div>";
		
		private const string Site = "papasotiriou.gr";
		/// <summary>
		/// Matches one tag such as &lt;br&gt; or &lt;/a&gt;; GetMatch and GetMatches delete every
		/// such match from captured values.
		/// </summary>
		private const string regHTMLTag = "\\<(/?[^\\>]+)\\>";
		
		private XmlDocument xml;
		/// <summary>
		/// Holds the message of the latest failed Download and stays null while no download has
		/// failed.
		/// </summary>
		private string exception = null;
		// ********************* PUBLIC **************
		public XmlDocument ReturnData()
		{
			// Only builds the XML; all downloading and parsing already happened in the
			// constructor.
			FillXmlFromResult();
			return xml;
		}
		public static string GetDesription()
		{ 
			return Site;
		}
		// ********************* PRIVATE **************
	    List<Result> listResults = new List<Result>();		
		/// <summary>
		/// Unique pfid values in the order they were first seen on the results page; ParsePage
		/// walks this list.
		/// </summary>
		private List<string> ListPFIDs = new List<string>();
		
		public Papasotiriou_gr(string searchtext)
		{
			xml = new XmlDocument();
			xml.AppendChild(xml.CreateXmlDeclaration("1.0", "UTF-8", null));
			
			// Percent-encodes every byte in code page 1253, so each Greek letter becomes one byte.
			// For example, "ab" gives bytes 61 62, BitConverter yields "61-62", and the loop
			// builds "%61%62". An empty text yields one empty part and so just "%".
			Encoding enc = Encoding.GetEncoding(1253);
			byte[] bytes = enc.GetBytes(searchtext);
														// Konvertiere die binären Werte in hexadezimale Zeichen und suche nach den Bindestrichen.
			string byte_String = System.BitConverter.ToString(bytes);
			string[] parts = byte_String.Split('-');
			StringBuilder sb = new StringBuilder();
			foreach (string part in parts)
				sb.Append("%" + part);
			// An asterisk (byte 2A) is sent as a hyphen instead of as its escape.
			searchtext = sb.ToString().Replace("%2A", "-");
			
			string dl_page = Download(string.Format(SearchUrl,searchtext));
			
			// Only links where the pfid digits are directly followed by & are picked up.
			Regex regpfid = new Regex(RegPFID);
			MatchCollection resultspfid = regpfid.Matches(dl_page);
			
			foreach (Match m in resultspfid)
			{
				if (m.Success && m.Groups.Count > 0)
				{
					string pfid = m.Groups[1].Value;
					// Duplicates are dropped so that each product is downloaded and listed once.
					if (!ListPFIDs.Contains(pfid))
						ListPFIDs.Add(pfid);
				}
			}			
			// The constructor blocks here for one request per pfid, or two when the fallback page
			// is needed.
			ParsePage();
		}
		
		/// <summary>
		/// For each pfid, loads the first product page and, if it has no title, the second. A
		/// product whose pages both lack a title is skipped. Every other field is optional and
		/// becomes an empty string when its pattern misses.
		/// </summary>
		public void ParsePage()
		{
			foreach (string pfid in ListPFIDs)
			{
				string url =  string.Format(SearchBookUrl,pfid);
				string dl_page_detail = Download(url);
				
				string fulltitle = GetMatch(RegTitle, dl_page_detail, "Title", RegexOptions.None);
				
				if (string.IsNullOrEmpty(fulltitle))
				{
					url =  string.Format(SearchBookUrlG,pfid);
					dl_page_detail = Download(url);
					fulltitle = GetMatch(RegTitle, dl_page_detail, "Title", RegexOptions.None);
				}
				
				if (!string.IsNullOrEmpty(fulltitle))
				{					
					Result r = new Result();
					r.Title = fulltitle;
					// Records whichever of the two URLs produced the title.
					r.DetailUrl = url;
					
					string author = GetMatch(RegAuthors, dl_page_detail, "Authors", RegexOptions.None);
					if (!string.IsNullOrEmpty(author))
					{
						// Turns "Surname, Forename" around: "Smith, John" becomes "John Smith".
						// With "A, B, C" only the first two parts are used, giving "B A".
						string[] nameParts = author.Split(',');
						if (nameParts.Length > 1)
						r.Authors.Add(string.Format("{0} {1}", nameParts[1].Trim(), nameParts[0].Trim()));
						else
						r.Authors.Add(author);
					}
					// The euro sign is added only when a price was found, so a missing price stays
					// empty; "12,50" becomes "€12,50".
					r.FormatedPrice = GetMatch(RegPrice, dl_page_detail, "Price", RegexOptions.None);
					if (!string.IsNullOrEmpty(r.FormatedPrice))
						r.FormatedPrice = string.Format("€{0}", r.FormatedPrice);
					
					r.Descriptions = GetMatch(RegDescription, dl_page_detail, "Description", RegexOptions.Singleline);
					r.Binding = GetMatch(RegBinding, dl_page_detail, "Binding", RegexOptions.None);
					if (string.IsNullOrEmpty(r.Binding))
						r.Binding = GetMatch(RegBindingG, dl_page_detail, "Binding", RegexOptions.None);
					
					// A bare year such as 2009 becomes "2009-01-01"; the month-name pattern below
					// replaces this whenever it matches.
					r.PublicationDate = GetMatch(RegYear, dl_page_detail, "Pub Year", RegexOptions.None);
					if (!string.IsNullOrEmpty(r.PublicationDate))
						r.PublicationDate = string.Format("{0}-01-01", r.PublicationDate);
					
					Regex regyearg = new Regex(RegYearG);
					Match yearMatch = regyearg.Match(dl_page_detail);
					if (yearMatch.Success && yearMatch.Groups.Count > 0)
					{
						string year = yearMatch.Groups[2].Value;
						string month = yearMatch.Groups[1].Value;
						// An empty month group falls back to January of the captured year.
						if (!string.IsNullOrEmpty(month))
						{
							// Maps Greek month names to two digits, so "Μάρτιος" with year 2010
							// gives "2010-03-01". A name not listed stays as text inside the date.
							switch (month.Trim())
									{
										case "Ιανουάριος":
											month = "01";
											break;
										case "Φεβρουάριος":
											month = "02";
											break;
										case "Μάρτιος":
											month = "03";
											break;
										case "Απρίλιος":
											month = "04";
											break;
										case "Μάιος":
											month = "05";
											break;
										case "Ιούνιος":
											month = "06";
											break;
										case "Ιούλιος":
											month = "07";
											break;
										case "Αύγουστος":
											month = "08";
											break;
										case "Σεπτέμβριος":
											month = "09";
											break;
										case "Οκτώβριος":
											month = "10";
											break;
										case "Νοέμβριος":
											month = "11";
											break;
										case "Δεκέμβριος":
											month = "12";
											break;												
									}	
							r.PublicationDate = string.Format("{0}-{1}-01", year, month);
						}
						else
							r.PublicationDate = string.Format("{0}-01-01", year);
					}
					
					// Singleline lets the capture span several lines; the Greek publisher label is
					// then stripped from the text.
					r.Publisher = GetMatch(RegPublisher, dl_page_detail, "Publisher", RegexOptions.Singleline);
					if (!string.IsNullOrEmpty(r.Publisher))
						r.Publisher = r.Publisher.Replace("Εκδότης:",string.Empty).Trim();
					
					r.NumberOfPages = GetMatch(RegPages, dl_page_detail, "Pages", RegexOptions.None);
					if (string.IsNullOrEmpty(r.NumberOfPages))
						r.NumberOfPages = GetMatch(RegPagesG, dl_page_detail, "Pages", RegexOptions.None);
					
					r.ISBN = GetMatch(RegISBN, dl_page_detail, "ISBN", RegexOptions.None);
					r.ISBN13 = GetMatch(RegISBN13, dl_page_detail, "ISBN13", RegexOptions.None);
					
					r.Weight = GetMatch(RegWeightG, dl_page_detail, "Weight", RegexOptions.None);
					
					// Genres from both patterns are appended in order, and duplicates are not
					// removed.
					foreach (string g in GetMatches(RegGenres, dl_page_detail, "Genre", RegexOptions.None))
						r.ListGenres.Add(g);
					foreach (string g in GetMatches(RegGenresG, dl_page_detail, "Genre", RegexOptions.None))
						r.ListGenres.Add(g);
					
					// The captured file name is expanded through SearchCoverUrl, and the same URL
					// serves as both the small and the large image.
					r.SmallImage = GetMatch(RegCover, dl_page_detail, "Cover", RegexOptions.None);
					if (!string.IsNullOrEmpty(r.SmallImage))
					{
						r.SmallImage = string.Format(SearchCoverUrl, r.SmallImage);
						r.LargeImage = r.SmallImage;
					}
					
					r.Edition = GetMatch(RegEdition, dl_page_detail, "Edition", RegexOptions.None);
					
					r.Serie = GetMatch(RegSeriesG, dl_page_detail, "Series", RegexOptions.None);
					
					string dimension = GetMatch(RegDimensionG, dl_page_detail, "Dimension", RegexOptions.None);	

					listResults.Add(r);
				}
			}
		}
		
		/// <summary>
		/// Returns group 1 of the first match, trimmed and with tags removed, or an empty string
		/// when nothing matches or the group is empty. Trimming runs before tag removal, so
		/// whitespace between a removed tag and the edge of the text remains.
		/// </summary>
		private string GetMatch(string RegString, string Text, string Name, RegexOptions options)
		{
			string val = string.Empty;
			Regex r = new Regex(RegString,options);
			Match m = r.Match(Text);
			if (m.Success && m.Groups.Count > 0) {
				string s = m.Groups[1].Value;
				if (!string.IsNullOrEmpty(s))
				{
					val = m.Groups[1].Value.Trim();
					Regex html = new Regex(regHTMLTag);
					val = html.Replace(val,string.Empty);
				}
			}
			return val;
		}
		
		/// <summary>
		/// Works like GetMatch but over every match in document order. Here tags are removed before
		/// trimming, and empty captures are skipped.
		/// </summary>
		private List<string> GetMatches(string RegString, string Text, string Name, RegexOptions options)
		{
			List<string> val = new List<string>();
		    Regex r = new Regex(RegString,options);
			MatchCollection results = r.Matches(Text);
			
			foreach (Match m in results)
			{
		    	if (m.Success && m.Groups.Count > 0) {
					string s = m.Groups[1].Value;
					if (!string.IsNullOrEmpty(s))
					{
						Regex html = new Regex(regHTMLTag);
						s = html.Replace(s,string.Empty);
						val.Add(s.Trim());
					}
				}
			}
			return val;
		}
		
		
		/// <summary>
		/// Does nothing when no parent is given; otherwise it always adds a child, even when the
		/// text is empty.
		/// </summary>
		private void CreateNode(XmlElement xmlElem, string ElementName, string InnerText)
		{
			if (xmlElem == null)
				return;
			XmlElement Element = xml.CreateElement(ElementName);
			Element.InnerText = InnerText;
			Element.Normalize();
			xmlElem.AppendChild(Element);
		}
		
		/// <summary>
		/// Creates the Books root only when results exist. With no results the document holds just
		/// the declaration, and the loop, which appends to DocumentElement, does not run.
		/// </summary>
		private void FillXmlFromResult()
		{
			if (listResults.Count > 0)
			{
				XmlElement root = xml.CreateElement("Books");
				xml.AppendChild(root);
			}
			
			for (int i=0; i<listResults.Count; i++)
			{
				XmlElement item = xml.CreateElement("Item");
				// IDs are 1-based positions in listResults.
				item.SetAttribute("ID", (i + 1).ToString());
				
				CreateNode(item, "Title", listResults[i].Title);
				
				foreach (string a in listResults[i].Authors)
				{
					XmlElement Author = xml.CreateElement("Author");
					Author.InnerText = a;
					Author.Normalize();
					item.AppendChild(Author);
				}
				
				foreach (string g in listResults[i].ListGenres)
				{
					XmlElement genre = xml.CreateElement("Genre");
					genre.InnerText = g;
					genre.Normalize();
					item.AppendChild(genre);
				}
				
				CreateNode(item, "ISBN", listResults[i].ISBN);
				CreateNode(item, "ISBN13", listResults[i].ISBN13);				
				CreateNode(item, "Publisher", listResults[i].Publisher);
				CreateNode(item, "Serie", listResults[i].Serie);
				CreateNode(item, "PublicationDate", listResults[i].PublicationDate);
				CreateNode(item, "NumberOfPages", listResults[i].NumberOfPages);				
				CreateNode(item, "DetailPageURL", listResults[i].DetailUrl);
				
				CreateNode(item, "SmallImage", listResults[i].SmallImage);
				CreateNode(item, "LargeImage", listResults[i].LargeImage);
				// ParsePage sets no BackImage, so this node gets no value from it.
				CreateNode(item, "LargeBackImage", listResults[i].BackImage);
				
				CreateNode(item, "FormattedPrice", listResults[i].FormatedPrice);
				
				CreateNode(item, "Binding", listResults[i].Binding);
				CreateNode(item, "Edition", listResults[i].Edition);
				
				CreateNode(item, "Weight", listResults[i].Weight);
				
				// The same Download error message, if there is one, is written into every Item.
				CreateNode(item, "Exception", exception);
				
				XmlElement description = xml.CreateElement("Description");
				description.InnerText = listResults[i].Descriptions;
				description.Normalize();
				item.AppendChild(description);
				
				xml.DocumentElement.AppendChild(item);
			}
		}
		
		/// <summary>
		/// Fetches url and decodes the body with code page 1253. It returns an empty string for an
		/// empty url, a non-OK status or any exception, and stores a status note or the exception
		/// message in exception. A ThreadAbortException is caught without recording anything. The
		/// finally block closes the response, including after a successful return.
		/// </summary>
		public string Download(string url)
		{
			if (string.IsNullOrEmpty(url))
				return string.Empty;
			
			HttpWebResponse response = null;
			try
			{
				HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
				request.UseDefaultCredentials = true;
				request.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 7.0;)";
				response = request.GetResponse() as HttpWebResponse;
				if (response.StatusCode == HttpStatusCode.OK)
				{
					using (StreamReader sr = new StreamReader(response.GetResponseStream(),Encoding.GetEncoding(1253)))
						return sr.ReadToEnd();
				}
				if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
					exception = "Service Unavailable";
			}
			catch (ThreadAbortException) { }
			catch (Exception ex)
			{
				exception = ex.Message;
			}
			finally
			{
				if (response != null)
					response.Close();
			}
			return string.Empty;
		}
	}	
}
