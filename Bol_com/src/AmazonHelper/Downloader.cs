/*
 * Fetches a web page with HTTP GET and returns its body as text. Both overloads build the same
 * request: no-cache headers, a fixed browser user agent, the current culture's two-letter
 * language, redirects followed and a 20-second timeout. One overload decodes with an encoding the
 * caller gives. The other carries cookies across calls through a CookieContainer. Both return null
 * for a null or empty URL, the page text for a 200 response, and string.Empty for any other
 * outcome, with every exception swallowed.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;

namespace AmazonHelper
{
    public class Downloader
    {
        /// <summary>
        /// Decodes with the given encoding, but a byte order mark in the body takes precedence
        /// because detection is turned on.
        /// </summary>
        public static string Download(string url, Encoding encoding)
        {
            HttpWebResponse httpresponse = null;
            try
            {
                if (string.IsNullOrEmpty(url)) return null;

                HttpWebRequest httprequest = WebRequest.Create(url) as HttpWebRequest;
                httprequest.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);

                httprequest.Accept = "*/*";
                httprequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; WOW64; SLCC1; .NET CLR 2.0.50727; Media Center PC 5.1; Media Center PC 5.0; .NET CLR 3.5.21022; .NET CLR 3.5.30729; .NET CLR 3.0.30618)";

                httprequest.Headers.Add("UA-CPU", "x86");
                httprequest.Headers.Add(HttpRequestHeader.AcceptLanguage, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
                httprequest.Headers.Add(HttpRequestHeader.Pragma, "no-cache");

                httprequest.KeepAlive = true;
                httprequest.AllowAutoRedirect = true;
                httprequest.Timeout = 20000;

                httpresponse = httprequest.GetResponse() as HttpWebResponse;

                // A status other than 200 that does not throw skips the read and falls through to
                // string.Empty.
                if (httpresponse.StatusCode == HttpStatusCode.OK)
                {
                    using (StreamReader sr = new StreamReader(httpresponse.GetResponseStream(), encoding, true))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch (ThreadAbortException) { }
            catch (WebException) { }
            catch (Exception) { }
            finally
            {
                // Runs after the return inside the using block as well, so the response is closed
                // on every path.
                if (httpresponse != null) httpresponse.Close();
            }
            return string.Empty;
        }

        /// <summary>
        /// Passing null gets a new container back through ref, so repeated calls with the same
        /// variable keep the cookies set by earlier responses.
        /// </summary>
        public static string Download(string url, ref CookieContainer cookie)
        {
            HttpWebResponse httpresponse = null;

            try
            {
                if (string.IsNullOrEmpty(url)) return null;

                HttpWebRequest httprequest = WebRequest.Create(url) as HttpWebRequest;

                if (cookie == null) cookie = new CookieContainer();

                httprequest.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);

                httprequest.Accept = "*/*";
                httprequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; WOW64; SLCC1; .NET CLR 2.0.50727; Media Center PC 5.1; Media Center PC 5.0; .NET CLR 3.5.21022; .NET CLR 3.5.30729; .NET CLR 3.0.30618)";

                httprequest.Headers.Add("UA-CPU", "x86");
                httprequest.Headers.Add(HttpRequestHeader.AcceptLanguage, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
                httprequest.Headers.Add(HttpRequestHeader.Pragma, "no-cache");
                
                httprequest.KeepAlive = true;
                httprequest.CookieContainer = cookie;
                httprequest.AllowAutoRedirect = true;
                httprequest.Timeout = 20000;

                httpresponse = httprequest.GetResponse() as HttpWebResponse;

                if (httpresponse.StatusCode == HttpStatusCode.OK)
                {
                    // No encoding is given here, so the reader decodes as UTF-8 unless a byte
                    // order mark says otherwise.
                    using (StreamReader sr = new StreamReader(httpresponse.GetResponseStream(), true))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch (ThreadAbortException) { }
            catch (WebException) { }
            catch (Exception) { }
            finally
            {
                if (httpresponse != null) httpresponse.Close();
            }
            return string.Empty;
        }

    }
}
