/*
 * Looks up a book by ISBN on a remote book service and collects the preview pages whose image URLs
 * are still unknown. The constructor runs the whole chain synchronously: the ISBN query returns a
 * callback-wrapped JSON result, its preview page yields the first page image URL, and that URL
 * supplies the book id and first page id used to request the page list. MoveNext then fetches one
 * not-yet-requested page at a time, and FindImageUrl copies any returned Src and Order onto
 * matching entries. Every request shares one CookieContainer, and failures are swallowed, leaving
 * state as it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Media.Imaging;

namespace SoltaRia.GALRILOR.TDBook
{
	public class GoogleBook
	{
		private const string reg_firstpage = ";preloadImg.src = \\'(.*?)\\';window";

		private const string reg_id_fp = "http://books.google.com/books\\?id=(.*?)&pg=(.*?)&.*?";

		private const string searchurl = "http://books.google.com/books?bibkeys=ISBN:{0}&jscmd=viewapi&callback=callback";

		private const string url_searchpage = "http://books.google.com/books?id={0}&pg={1}&jscmd=click3";

		/// <summary>
		/// Holds pages still lacking an image URL; FindImageUrl fills in Src, and MoveNext marks
		/// entries as requested.
		/// </summary>
		public List<GPageSide> ListPages = new List<GPageSide>();

		/// <summary>
		/// Shared by all requests so cookies from earlier responses are sent with later page and
		/// image requests.
		/// </summary>
		public CookieContainer Cookie;

		public GPreview GPreview = GPreview.Noview;

		/// <summary>
		/// Taken from the first page image URL; MoveNext needs it to request further pages.
		/// </summary>
		private string GBook_Id;

		public GoogleBook(string isbn)
		{
			string url = string.Format(searchurl, isbn);
			GetPages(url);
		}

		/// <summary>
		/// Returns default(T) (null for reference types) when the JSON cannot be read, so callers
		/// must check the result.
		/// </summary>
		public T Deserialise<T>(string json)
		{
			try
			{
				using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(json)))
				{
					DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
					return (T)serializer.ReadObject(stream);
				}
			}
			catch (System.Exception)
			{
			}
			return default(T);
		}

		/// <summary>
		/// Decodes the body as windows-1251 and returns an empty string on any failure.
		/// </summary>
		protected string Download(string url)
		{
			HttpWebResponse httpWebResponse = null;
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				if (Cookie == null)
				{
					Cookie = new CookieContainer();
				}
				httpWebRequest.CookieContainer = Cookie;
				httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.GetEncoding("windows-1251")))
				{
					string result = streamReader.ReadToEnd();
					streamReader.Close();
					return result;
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
			}
			return string.Empty;
		}

		public BitmapImage DownloadImage(string url)
		{
			HttpWebResponse httpWebResponse = null;
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				if (Cookie == null)
				{
					Cookie = new CookieContainer();
				}
				httpWebRequest.CookieContainer = Cookie;
				httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				System.IO.Stream responseStream = httpWebResponse.GetResponseStream();
				BitmapImage bitmapImage = new BitmapImage();
				bitmapImage.BeginInit();
				// OnLoad makes the image read the whole stream in EndInit, so the response can be
				// closed in finally while the bitmap stays usable.
				bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
				bitmapImage.StreamSource = responseStream;
				bitmapImage.EndInit();
				return bitmapImage;
			}
			catch (System.Exception)
			{
			}
			finally
			{
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
			}
			return null;
		}

		private void GetPages(string url)
		{
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				if (Cookie != null)
				{
					httpWebRequest.CookieContainer = Cookie;
				}
				else
				{
					Cookie = new CookieContainer();
					httpWebRequest.CookieContainer = Cookie;
				}
				HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				try
				{
					using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.GetEncoding("windows-1251")))
					{
						string input = streamReader.ReadToEnd();
						// The response looks like callback({"key": {...}}); the group captures the
						// inner object for deserialising.
						Regex regex = new Regex("callback\\({\".*?\":(.*?)}\\);", RegexOptions.Multiline);
						Match match = regex.Match(input);
						if (!match.Success || match.Groups.Count <= 0)
						{
							return;
						}
						string resultJson = match.Groups[1].Value;
						GSearchResult gSearchResult = Deserialise<GSearchResult>(resultJson);
						GPreview = gSearchResult.GPreview;
						// GPreview is stored before this check, so callers can read the preview
						// level even when no pages follow.
						if (gSearchResult.GPreview == GPreview.Noview || string.IsNullOrEmpty(gSearchResult.Preview_Url))
						{
							return;
						}
						string previewPage = Download(gSearchResult.Preview_Url);
						Regex regex2 = new Regex(";preloadImg.src = \\'(.*?)\\';window", RegexOptions.Multiline);
						Match match2 = regex2.Match(previewPage);
						if (!match2.Success || match2.Groups.Count <= 0)
						{
							return;
						}
						string firstImageUrl = match2.Groups[1].Value;
						Regex regex3 = new Regex("http://books.google.com/books\\?id=(.*?)&pg=(.*?)&.*?");
						Match match3 = regex3.Match(firstImageUrl);
						if (!match3.Success || match3.Groups.Count <= 1)
						{
							return;
						}
						GBook_Id = match3.Groups[1].Value;
						string first = match3.Groups[2].Value;
						string pagesUrl = string.Format("http://books.google.com/books?id={0}&pg={1}&jscmd=click3", GBook_Id, first);
						string json = Download(pagesUrl);
						GPages gPages = Deserialise<GPages>(json);
						ListPages.Clear();
						// Keeps only pages with no image URL yet, excluding the first page, whose
						// image the preview page already gave.
						foreach (GPageSide item in gPages.Pages.Where((GPageSide p) => string.IsNullOrEmpty(p.Src) && p.Pid != first))
						{
							ListPages.Add(item);
						}
					}
				}
				catch (System.Exception)
				{
				}
				Cookie = httpWebRequest.CookieContainer;
				httpWebResponse.Close();
				httpWebRequest = null;
			}
			catch (System.Exception)
			{
			}
		}

		public void MoveNext()
		{
			// Picks the first page that has no Src and has not been requested; marking it first
			// means a failed fetch is not retried.
			GPageSide gPageSide = ListPages.Where((GPageSide p) => string.IsNullOrEmpty(p.Src) && !p.IsDownloaded).FirstOrDefault();
			if (gPageSide != null)
			{
				gPageSide.IsDownloaded = true;
				FindImageUrl(GBook_Id, gPageSide.Pid);
			}
		}

		private void FindImageUrl(string gbookId, string pid)
		{
			string url = string.Format("http://books.google.com/books?id={0}&pg={1}&jscmd=click3", gbookId, pid);
			string json = Download(url);
			if (string.IsNullOrEmpty(json))
			{
				return;
			}
			GPages gPages = Deserialise<GPages>(json);
			if (gPages == null)
			{
				return;
			}
			// One response can carry image URLs for several pages, so each one with a Src is
			// matched by Pid to a list entry that still lacks one.
			using (System.Collections.Generic.IEnumerator<GPageSide> enumerator = gPages.Pages.Where((GPageSide p) => !string.IsNullOrEmpty(p.Src)).GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					GPageSide item = enumerator.Current;
					GPageSide gPageSide2 = ListPages.Where((GPageSide p) => p.Pid == item.Pid && string.IsNullOrEmpty(p.Src)).FirstOrDefault();
					if (gPageSide2 != null)
					{
						gPageSide2.Order = item.Order;
						gPageSide2.Src = item.Src;
					}
				}
			}
		}
	}
}
