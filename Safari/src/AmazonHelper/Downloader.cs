/*
 * Fetches an HTTP resource and returns its body as a string. Both overloads build the same
 * browser-like request: one decodes with an encoding the caller picks, and the other reuses a
 * cookie container the caller owns, so cookies carry over between calls. A null or empty URL gives
 * null, a 200 OK response gives the body text, and any other status or exception gives
 * String.Empty. Exceptions are swallowed, and any response that was obtained is closed in the
 * finally block.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace AmazonHelper
{
    public class Downloader
    {
        public static string Download(string url, Encoding encoding)
        {
            HttpWebResponse websiteResponse = null;
            try
            {
                if (String.IsNullOrEmpty(url)) return null;
                // If the URL's scheme does not produce an HttpWebRequest, the cast yields null and
                // the next property access throws, so the method returns String.Empty.
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                request.Accept = "*/*";
                request.UserAgent = @"Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; WOW64; SLCC1; .NET CLR 2.0.50727; Media Center PC 5.1; Media Center PC 5.0; .NET CLR 3.5.21022; .NET CLR 3.5.30729; .NET CLR 3.0.30618)";
                request.Headers.Add("UA-CPU", "x86");
                // Accept-Language is the current thread culture's two-letter code, so an English
                // culture sends en.
                request.Headers.Add(System.Net.HttpRequestHeader.AcceptLanguage, System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
                request.Headers.Add(System.Net.HttpRequestHeader.Pragma, "no-cache");
                request.KeepAlive = true;
                request.AllowAutoRedirect = true;
                // The timeout is in milliseconds, so the request may take 20 seconds to produce a
                // response.
                request.Timeout = 20000;
                websiteResponse = request.GetResponse() as HttpWebResponse;
                // GetResponse throws WebException for error statuses such as 404, which sends them
                // to the catch blocks. This check turns any other status that is not OK into
                // String.Empty.
                if (websiteResponse.StatusCode == HttpStatusCode.OK)
                {
                    // The given encoding is used unless the body begins with a byte order mark, in
                    // which case the mark decides the decoding.
                    using (StreamReader responseReader = new StreamReader(websiteResponse.GetResponseStream(), encoding, true))
                    {
                        return responseReader.ReadToEnd();
                    }
                }
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (WebException) { }
            catch (System.Exception) { }
            finally { if (websiteResponse != null) websiteResponse.Close(); }

            return String.Empty;
        }

        public static string Download(string url, ref CookieContainer cookie)
        {
            HttpWebResponse websiteResponse = null;
            try
            {                
                // An empty URL returns before the container is created, so a null cookie argument
                // stays null.
                if (String.IsNullOrEmpty(url)) return null;
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                // The container is passed by ref so a null argument can be replaced with a new
                // container that the caller gets back. Cookies the server sets stay in it for
                // later calls that pass the same container.
                if (cookie == null) cookie = new CookieContainer();
                request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                request.Accept = "*/*";
                request.UserAgent = @"Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; WOW64; SLCC1; .NET CLR 2.0.50727; Media Center PC 5.1; Media Center PC 5.0; .NET CLR 3.5.21022; .NET CLR 3.5.30729; .NET CLR 3.0.30618)";
                request.Headers.Add("UA-CPU", "x86");
                request.Headers.Add(System.Net.HttpRequestHeader.AcceptLanguage, System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
                request.Headers.Add(System.Net.HttpRequestHeader.Pragma, "no-cache");
                request.KeepAlive = true;
                request.CookieContainer = cookie;
                request.AllowAutoRedirect = true;
                request.Timeout = 20000;
                websiteResponse = request.GetResponse() as HttpWebResponse;
                if (websiteResponse.StatusCode == HttpStatusCode.OK)
                {
                    // No encoding is given here, so the reader decodes as UTF-8 unless a byte
                    // order mark says otherwise.
                    using (StreamReader responseReader = new StreamReader(websiteResponse.GetResponseStream(), true))
                    {
                        return responseReader.ReadToEnd();
                    }
                }
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (WebException) { }
            catch (Exception) { }
            finally { if (websiteResponse != null) websiteResponse.Close(); }

            return String.Empty;
        }
    }
}
