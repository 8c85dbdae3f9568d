/*
 * Fetches a web page with HTTP GET and returns its body as a string. Both overloads set up the
 * request the same way: caching disabled, a fixed browser-style user agent, an Accept-Language
 * taken from the current thread's culture, automatic redirects and a 20-second timeout. One
 * overload decodes with an encoding the caller chooses. The other keeps cookies across calls
 * through a CookieContainer the caller supplies. Both return null for a null or empty URL, the
 * body for a 200 response, and an empty string otherwise, including after any exception.
 */
using System;
using System.Net;

namespace AmazonHelper
{
    public class Downloader
    {
        public static string Download(string url, System.Text.Encoding encoding)
        {
            HttpWebResponse webResponse = null;
            try
            {
                if (!string.IsNullOrEmpty(url))
                {
                    HttpWebRequest webRequest = WebRequest.Create(url) as HttpWebRequest;

                    webRequest.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                    webRequest.Accept = @"*/*";

                    webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; WOW64; SLCC1; .NET CLR 2.0.50727; Media Center PC 5.1; Media Center PC 5.0; .NET CLR 3.5.21022; .NET CLR 3.5.30729; .NET CLR 3.0.30618)";
                    webRequest.Headers.Add("UA-CPU", "x86");

                    // Only the two-letter language code of the current culture is sent, e.g. "ru"
                    // for a Russian culture, so the same call can return different content on
                    // machines with different cultures.
                    webRequest.Headers.Add(HttpRequestHeader.AcceptLanguage, System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
                    webRequest.Headers.Add(HttpRequestHeader.Pragma, "no-cache");
                    webRequest.KeepAlive = true;
                    webRequest.AllowAutoRedirect = true;
                    // Timeout is in milliseconds, so 20000 allows 20 seconds to get the response.
                    webRequest.Timeout = 20000;

                    webResponse = webRequest.GetResponse() as HttpWebResponse;

                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        // Passing true lets a byte order mark at the start of the stream override
                        // the given encoding. Without a mark, the caller's encoding is used.
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(webResponse.GetResponseStream(), encoding, true))
                        {
                            return sr.ReadToEnd();
                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (WebException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                // The finally block also runs after the return inside the using block, so the
                // response is closed on success, on failure and on the non-200 path.
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }

            return string.Empty;
        }


        public static string Download(string url, ref CookieContainer cookie)
        {
            HttpWebResponse webResponse = null;
            try
            {
                if (!string.IsNullOrEmpty(url))
                {
                    HttpWebRequest webRequest = WebRequest.Create(url) as HttpWebRequest;

                    // A null container is replaced. Because it is passed by ref, the caller gets
                    // the new instance back and can pass it in again, so later requests send the
                    // cookies this one collects.
                    if (cookie == null)
                        cookie = new CookieContainer();

                    webRequest.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                    webRequest.Accept = @"*/*";

                    webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; WOW64; SLCC1; .NET CLR 2.0.50727; Media Center PC 5.1; Media Center PC 5.0; .NET CLR 3.5.21022; .NET CLR 3.5.30729; .NET CLR 3.0.30618)";
                    webRequest.Headers.Add("UA-CPU", "x86");

                    webRequest.Headers.Add(HttpRequestHeader.AcceptLanguage, System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
                    webRequest.Headers.Add(HttpRequestHeader.Pragma, "no-cache");
                    webRequest.KeepAlive = true;

                    webRequest.CookieContainer = cookie;
                    webRequest.AllowAutoRedirect = true;
                    webRequest.Timeout = 20000;


                    webResponse = webRequest.GetResponse() as HttpWebResponse;

                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        // No encoding is given here, so the reader uses a byte order mark if one
                        // is present and UTF-8 otherwise.
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(webResponse.GetResponseStream(), true))
                        {
                            return sr.ReadToEnd();
                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (WebException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }

            return string.Empty;
        }
    }
}
