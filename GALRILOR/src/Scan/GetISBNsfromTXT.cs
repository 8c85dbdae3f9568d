/*
 * Reads a whole text file, collects every valid ISBN found in it as a 13-digit string, and returns
 * that list together with the file's name, path and size. ISBN-10 matches are handled first and
 * converted to ISBN-13, so one list holds a single form. ISBN-13 matches are then added only if
 * not already present. Read or size errors are swallowed, giving a partial or empty list or an
 * empty length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Text.RegularExpressions;


namespace SoltaRia.GALRILOR.Scan
{
    /// <summary>
    /// Get ISBN numbers from text file
    /// </summary>
    public class GetISBNsfromTXT
    {



        public static FileGetISBNsResult  GetISBNFromTXT(string filepath)
        {
            List<string> isbns = new List<string>();
            Regex regisbn13; Regex regisbn10;
            // An exception here keeps whatever ISBNs were added before it.
            try
            {                

                string content = string.Empty;
                content = File.ReadAllText(filepath);

                regisbn13 = new Regex(App.REGEX_ISBN13);
                regisbn10 = new Regex(App.REGEX_ISBN10);

                if (regisbn10.IsMatch(content)) // Исбн 10
                {
                    MatchCollection matches = regisbn10.Matches(content);
                    for (int i = 0; i < matches.Count; i++)
                    {
                        // Hyphens and spaces are removed before the length check, so
                        // "0-306-40615-2" becomes "0306406152", 10 characters.
                        string isbn = matches[i].Groups[0].Value.Replace("-", string.Empty).Replace(" ", string.Empty).TrimEnd().TrimStart();
                        if ((isbn.Length == 10) && (ISBN.CheckISBN10(isbn)))
                        {
                            // Converting first lets a later ISBN-13 match of the same book be
                            // skipped as a duplicate.
                            string isbn13 = ISBN.ConvertISBN10toISBN13(isbn);
                            if (!isbns.Contains(isbn13))
                            {
                                isbns.Add(isbn13);
                            }
                        }
                    }

                }

                if (regisbn13.IsMatch(content))//Исбн 13
                {
                    MatchCollection matches = regisbn13.Matches(content);
                    for (int i = 0; i < matches.Count; i++)
                    {
                        string isbn = matches[i].Groups[0].Value.Replace("-", string.Empty).Replace(" ", string.Empty).TrimEnd().TrimStart();
                        // The Contains check keeps each ISBN once, in first-seen order.
                        if ((isbn.Length == 13) && (ISBN.CheckISBN13(isbn)) && (!isbns.Contains(isbn)))
                        {
                            isbns.Add(isbn);
                        }

                    }
                }

                content = null;                

            }
            catch (Exception)
            {
            }
            // Stays empty when the file size cannot be read.
            string length = string.Empty;
            try
            {               

                FileInfo fileinfo = new FileInfo(filepath);
                length = fileinfo.Length.ToString();
            }
            catch (Exception)
            {
            }
            finally { }


            // A result is returned even if reading failed.
            return new FileGetISBNsResult(Path.GetFileNameWithoutExtension(filepath), filepath, isbns, length);
        }
    }
}
