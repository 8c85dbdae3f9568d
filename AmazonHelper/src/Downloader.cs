/*
 * Fetches a URL with a blocking HTTP GET and returns the body as a string, or "" on any failure,
 * so callers test for "" rather than catching exceptions. One overload decodes with a
 * caller-chosen encoding; the other can attach a cookie container and detects the encoding from a
 * byte-order mark.
 */
using System;
using System.IO;
using System.Net;
using System.Text;


namespace AmazonHelper
{
    public class Downloader
    {
        public static string Download(string url, Encoding encoding)
        {
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // Five seconds, in milliseconds; a slower server raises a timeout exception, which
                // the catch below turns into "".
                request.Timeout = 5000;
                request.Method = "GET";
                request.KeepAlive = true;
                request.Accept = "*/*";
                response = (HttpWebResponse)request.GetResponse();
                // Error statuses make GetResponse throw and land in the catch; this branch handles
                // the remaining non-200 codes.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Console.WriteLine("Status Code is not HttpStatusCode OK");
                    return "";
                }
                StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding);
                string str = streamReader.ReadToEnd();
                streamReader.Close();
                return str;
            }
            catch (Exception error)
            {
                Console.WriteLine(error.Message);
                return "";
            }
            finally
            {
                // Runs on every path, including the early returns, so the connection is released
                // even when reading fails.
                if (response != null)
                    response.Close();
            }
        }

        public static string Download(string url, ref CookieContainer cookie)
        {
            // Any exception ends the loop and returns "", as does a response that is not 200.
            while (true)
            {
                HttpWebResponse response = null;
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Timeout = 5000;
                    request.Method = "GET";
                    request.KeepAlive = true;
                    request.Accept = "*/*";
                    // With a null container no cookies are sent or kept.
                    if (cookie != null)
                        request.CookieContainer = cookie;
                    response = (HttpWebResponse)request.GetResponse();
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Console.WriteLine("Status Code is not HttpStatusCode OK");
                        return "";
                    }
                    // Unlike the other overload, no encoding is passed: a byte-order mark picks
                    // it, otherwise UTF-8 is used.
                    StreamReader streamReader = new StreamReader(response.GetResponseStream(), true);
                    string str = streamReader.ReadToEnd();
                    streamReader.Close();
                    return str;
                }
                catch (Exception error)
                {
                    Console.WriteLine(error.Message);
                    Console.WriteLine("Hosed! Retry downloading...");
                    return "";
                }
                finally
                {
                    if (response != null)
                        response.Close();
                }
            }
        }
    }
}
