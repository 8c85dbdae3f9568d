/*
 * Fetches web pages as text and checks and converts ISBN-10 and ISBN-13 book numbers. Download
 * sends one uncached GET with browser-like headers. It returns the body decoded with the given
 * encoding, null when there is no URL, and an empty string on any failure. The ISBN helpers first
 * strip hyphens and spaces from their own copy of the input. They report bad input by returning
 * false or an empty string instead of throwing. They share no state, so they can be called in any
 * order.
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
        /// Returns null when url is null or empty. Returns the whole response body when the server
        /// answers 200 OK. Returns String.Empty in every other case, including any exception raised
        /// while creating, sending or reading the request.
        /// </summary>
        public static string Download(string url, Encoding encoding)
        {
            // Declared outside the try so the finally block can close it whether reading succeeded
            // or an exception was swallowed.
            HttpWebResponse response = null;
            try
            {
                if (String.IsNullOrEmpty(url))
                {
                    return null;
                }

                // WebRequest.Create picks the request type by URL scheme. For a non-HTTP scheme
                // the as-cast yields null and the next line throws. A malformed URL throws here.
                // Both end in the String.Empty return below.
                var request = WebRequest.Create(url) as HttpWebRequest;
                request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);

                request.Accept = "*/*";

                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; WOW64; SLCC1; .NET CLR 2.0.50727; Media Center PC 5.1; Media Center PC 5.0; .NET CLR 3.5.21022; .NET CLR 3.5.30729; .NET CLR 3.0.30618)";
                request.Headers.Add("UA-CPU", "x86");
                // Accept-Language follows the calling thread's culture. The same URL can therefore
                // come back in a different language depending on the thread; a thread with a
                // Russian culture sends ru.
                request.Headers.Add(HttpRequestHeader.AcceptLanguage, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
                request.Headers.Add(HttpRequestHeader.Pragma, "no-cache");
                request.KeepAlive = true;
                request.AllowAutoRedirect = true;
                // Timeout is in milliseconds, so 20000 allows 20 seconds for GetResponse. A
                // timeout surfaces as WebException and yields String.Empty.
                request.Timeout = 20000;

                // With AllowAutoRedirect set, redirects are followed before this returns, so the
                // status checked below is that of the final page.
                response = request.GetResponse() as HttpWebResponse;

                // Any status other than 200 falls through to the String.Empty return. Error
                // statuses raise WebException inside GetResponse and end up in the same place.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // The final true lets a byte order mark in the body override the encoding
                    // argument. Without a mark, the given encoding decodes the bytes.
                    using (var reader = new StreamReader(response.GetResponseStream(), encoding, true))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (ThreadAbortException)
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
                // Runs on the success path too, after the return value has been computed, so the
                // connection is released in every case.
                if (response != null)
                {
                    response.Close();
                }
            }

            // Reached after a non-200 status or a swallowed exception, so callers can't tell a
            // failure from an empty page.
            return String.Empty;
        }
    }

    /// <summary>
    /// Stateless helpers for ISBN strings. Every method removes hyphens and spaces before checking
    /// length, so 0-306-40615-2 and 0306406152 are treated alike.
    /// </summary>
    public static class ISBN
    {
        /// <summary>
        /// Проверка правильности написания ISBN 10
        /// </summary>
        public static bool CheckISBN10(string isbn)
        {
            try
            {
                if (String.IsNullOrEmpty(isbn))
                {
                    return false;
                }

                isbn = isbn.Replace("-", string.Empty).Replace(" ", string.Empty);
                if (isbn.Length != 10)
                {
                    return false;
                }
                int Sum = 0;
                int numberDivider = 10;
                char[] letters = isbn.ToCharArray();
                // Weights the first nine digits from 10 down to 2. For example, 030640615 gives
                // 0+27+0+42+24+0+24+3+10 = 130.
                for (int i = 0; i < (letters.Length - 1); i++)
                {
                    int tempNum;
                    if (!Int32.TryParse(letters[i].ToString(), out tempNum))
                    {
                        return false;
                    }
                    Sum += tempNum * numberDivider;
                    numberDivider--;
                }
                // mod is 11 minus the remainder, so it ranges from 1 to 11. For a sum of 130, 130
                // % 11 = 9 and mod = 2, which matches the check digit of 0306406152.
                int mod = 11 - (Sum % 11);

                int lastNum;
                // The check position accepts either X-like letter in upper or lower case as the
                // value 10; ToUpper uses the current culture.
                if (String.Compare(isbn.Substring(9, 1).ToUpper(), "Х") == 0 ||
                    String.Compare(isbn.Substring(9, 1).ToUpper(), "X") == 0)
                {
                    lastNum = 10;
                }
                else if (Char.IsDigit(Char.Parse(isbn.Substring(9, 1))))
                {
                    // Char.IsDigit also admits non-ASCII digits. Convert.ToInt32 rejects those
                    // with an exception, which the catch turns into false.
                    lastNum = Convert.ToInt32(isbn.Substring(9, 1));
                }
                else
                {
                    return false;
                }

                // A sum divisible by 11 gives mod 11, and the check digit 0 stands for it.
                if (mod == 11 && lastNum == 0)
                {
                    return true;
                }
                if (lastNum == mod)
                {
                    return true;
                }
                else return false;
            }
            catch (Exception ex) //Неверный формат ISBN-10, exception
            {
                string msg = ex.Message;
                return false;
            }

        }


        /// <summary>
        /// Проверка правильности написания ISBN 13
        /// </summary>
        public static bool CheckISBN13(string isbn13)
        {
            try
            {
                if (string.IsNullOrEmpty(isbn13))
                {
                    return false;
                }

                isbn13 = isbn13.Replace("-", string.Empty).Replace(" ", string.Empty);
                if (isbn13.Length != 13)
                {
                    return false;
                }

                char[] letters = isbn13.ToCharArray();

                #region	Check first three digits
                // Only the 978 and 979 prefixes pass, checked on the stripped string.
                if (!isbn13.StartsWith("978") && !isbn13.StartsWith("979"))
                {
                    return false;
                }
                #endregion

                int Sum = 0;
                // b runs from 1 to 12 over index b-1, so the twelve leading characters are summed
                // and even b (odd index) gets weight 3. For example, 978030640615 sums to 93.
                for (int b = 1; b < (letters.Length); b++)
                {
                    if (!Char.IsDigit(letters[b - 1]))
                    {
                        return false;
                    }
                    if (b % 2 == 0)
                    {
                        Sum += (Convert.ToInt32(letters[b - 1].ToString())) * 3;
                    }
                    else Sum += Convert.ToInt32(letters[b - 1].ToString());
                }
                // The loop never checks the thirteenth character. A non-digit there throws in
                // Convert.ToInt32, and the catch returns false.
                int NumberLast = Convert.ToInt32(isbn13.Substring(12, 1));
                // For a sum of 93, 10 - 3 = 7, which matches 9780306406157. A sum ending in 0
                // gives 10, and the check digit 0 stands for it.
                int NumCheck = 10 - (Sum % 10);
                if (NumCheck == 10 && NumberLast == 0)
                {
                    return true;
                }
                else if (NumberLast == NumCheck)
                {
                    return true;
                }

                else return false;
            }
            catch (Exception ex) // Неверный формат ISBN-13, exeption
            {
                string msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Конвертация ISBN 10 в ISBN 13
        /// </summary>
        public static string ConvertISBN10toISBN13(string isbn10)
        {
            try
            {
                if (String.IsNullOrEmpty(isbn10))
                {
                    return string.Empty;
                }

                isbn10 = isbn10.Replace("-", string.Empty).Replace(" ", string.Empty);
                if (isbn10.Length != 10)
                {
                    return string.Empty;
                }

                // The tenth character is dropped without being checked; only the first nine have
                // to be digits.
                string mychanged = "978" + isbn10.Substring(0, 9);
                char[] letters = mychanged.ToCharArray();
                int Sum = 0;
                // Uses the same weights as CheckISBN13 over the twelve prefixed digits: even i
                // gets weight 3.
                for (int i = 1; i < letters.Length + 1; i++)
                {
                    int tempNum;
                    if (!Int32.TryParse(letters[i - 1].ToString(), out tempNum))
                    {
                        return string.Empty;
                    }
                    if (i % 2 == 0) { Sum += tempNum * 3; }
                    else Sum += (tempNum);
                }
                int LastNum = Sum % 10;
                int Result = 10 - LastNum;

                // A remainder of 0 would give 10, so it is forced to 0. For example, 0306406152
                // gives a sum of 93, Result 7 and 9780306406157.
                if (Sum % 10 == 0)
                {
                    Result = 0;
                }
                return mychanged + Result;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                return String.Empty;
            }
        }

        /// <summary>
        /// Конвертация ISBN 13 в ISBN 10
        /// </summary>
        public static string ConvertISBN13toISBN10(string isbn13)
        {
            try
            {
                if (String.IsNullOrEmpty(isbn13))
                {
                    return string.Empty;
                }

                isbn13 = isbn13.Replace("-", string.Empty).Replace(" ", string.Empty);
                if (isbn13.Length != 13)
                {
                    return string.Empty;
                }

                // Numbers starting with 979 have no ISBN-10 form and return String.Empty.
                if (isbn13.Substring(0, 3) != "978")
                {
                    return string.Empty;
                }

                // Takes the nine digits after the prefix; the ISBN-13 check digit is dropped
                // without being checked.
                string new_value = isbn13.Substring(3, 9);
                char[] letters = new_value.ToCharArray();
                int Sum = 0;
                int numberDivider = 10;
                for (int i = 0; i < letters.Length; i++)
                {
                    int tempNum;
                    if (!Int32.TryParse(letters[i].ToString(), out tempNum))
                    {
                        return string.Empty;
                    }
                    Sum += tempNum * numberDivider;
                    numberDivider--;
                }

                // Uses the same weights as CheckISBN10. 030640615 sums to 130, and 11 - 9 = 2, so
                // the result is 0306406152.
                int NewNum = 11 - (Sum % 11);
                // A value of 10 is written as X and 11 as 0; the result has no hyphens.
                switch (NewNum)
                {
                    case 10:
                        new_value += "X";
                        break;
                    case 11:
                        new_value += 0;
                        break;
                    default:
                        new_value += NewNum;
                        break;
                }

                return new_value;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                return string.Empty;
            }
        }
    }
}
