/*
 * Fetches a web page with an HTTP GET and returns its body as a string. One overload decodes the
 * body with an encoding the caller passes in. The other keeps cookies in a container that the
 * caller can reuse across calls. Both send the same no-cache request with redirects followed and a
 * 20-second timeout, and both close the response in a finally block. An empty URL returns null,
 * while an exception caught by the handlers or a status other than OK ends in an empty string.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace AmazonHelper
{
    public class Downloader
    {
        public static string Download(string url, Encoding encoding)
        {
            // Параметры для HTTP доступа страницы
            HttpWebResponse response = null;
            try
            {
                // Returns null rather than the empty string of a failed download, so callers can
                // tell the two apart. The finally block still runs here, with no response to
                // close.
                if (string.IsNullOrEmpty(url)) return null;
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                // NoCacheNoStore sends every call to the server and keeps the answer out of the
                // local cache.
                request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                request.Accept = "*/*";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; WOW64; SLCC1; .NET CLR 2.0.50727; Media Center PC 5.1; Media Center PC 5.0; .NET CLR 3.5.21022; .NET CLR 3.5.30729; .NET CLR 3.0.30618)";
                request.Headers.Add("UA-CPU", "x86");
                // Asks for content in the current thread's culture language as a two-letter code,
                // such as "ru" or "en".
                request.Headers.Add(HttpRequestHeader.AcceptLanguage, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
                request.Headers.Add(HttpRequestHeader.Pragma, "no-cache");
                request.KeepAlive = true;
                request.AllowAutoRedirect = true;
                // Timeout is in milliseconds, so GetResponse gets 20 seconds before it fails.
                request.Timeout = 20000;

                // GetResponse throws WebException for error statuses such as 404 or 500, so those
                // end in the WebException handler and give an empty string.
                response = request.GetResponse() as HttpWebResponse;

                // Only a 200 answer is read. Any other status that reaches this point falls
                // through to the empty-string return.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // The third argument lets a byte order mark in the body override the encoding
                    // passed in.
                    using (StreamReader str = new StreamReader(response.GetResponseStream(), encoding, true))
                    {
                        return str.ReadToEnd();
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
            }
            catch (WebException wex)		// not a error
            {
                
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // The response is closed on every path: after the body is read, after a status
                // that is not OK, and after a caught exception.
                if (response != null)
                {
                    response.Close();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The container is passed by ref, so a null one is replaced with a new container that the
        /// caller gets back. Cookies the server sets stay in it for the next call that uses the
        /// same container.
        /// </summary>
        public static string Download(string url, ref CookieContainer cookie)
        {
            // Параметры для HTTP доступа страницы
            HttpWebResponse response = null;
            try
            {
                // An empty URL returns before the container is created, so a caller's null
                // container stays null.
                if (string.IsNullOrEmpty(url)) return null;
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                if (cookie == null) { cookie = new CookieContainer(); }     
                request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                request.Accept = "*/*";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; WOW64; SLCC1; .NET CLR 2.0.50727; Media Center PC 5.1; Media Center PC 5.0; .NET CLR 3.5.21022; .NET CLR 3.5.30729; .NET CLR 3.0.30618)";
                request.Headers.Add("UA-CPU", "x86");
                request.Headers.Add(HttpRequestHeader.AcceptLanguage, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
                request.Headers.Add(HttpRequestHeader.Pragma, "no-cache");
                request.KeepAlive = true;
                request.CookieContainer = cookie;
                request.AllowAutoRedirect = true;
                request.Timeout = 20000;

                response = request.GetResponse() as HttpWebResponse;

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // No encoding is given here, so the reader decodes as UTF-8 unless a byte
                    // order mark says otherwise.
                    using (StreamReader str = new StreamReader(response.GetResponseStream(), true))
                    {
                        return str.ReadToEnd();
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
            }
            catch (WebException wex)		// not a error
            {

            }
            catch (Exception ex)
            {

            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
            return string.Empty;
            
        }

       
    }
}
