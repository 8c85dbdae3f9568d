/*
 * Validates and converts ISBN-10 and ISBN-13 numbers using their check-digit rules. Every method
 * first removes hyphens and spaces and then rejects wrong lengths. On bad input or any exception
 * the validators return false and the converters return an empty string instead of throwing. The
 * converters compute the new check digit from the digits they carry over rather than copying the
 * old one. GetISBNfromFileName runs the validators on regex matches found in a file name, using
 * patterns taken from App.
 */
#region Directive Implementations

using System;
using System.Text.RegularExpressions;
#endregion

namespace SoltaRia.GALRILOR
{
    /// <summary>Class to check for a valid IS B N 10 or 13.
    /// Following methods are created 
    /// Function to Validate ISBN10
    /// Function to Validate ISBN13
    /// Convert ISBN10 to 13
    /// Convert ISBN13 to 10
    ///</summary>
    public static class ISBN
    {
        #region Methods

        /// <summary>Function to Validate ISBN10</summary>
        /// <param name="isbn">Passes an ISBN</param>
        /// <returns>True</returns>
        public static bool CheckISBN10(string isbn)
        {
            try
            {
                // Null or empty input is rejected before Replace, which would otherwise throw on
                // null.
                if (string.IsNullOrEmpty(isbn))
                {
                    return false;
                }

                isbn = isbn.Replace("-", string.Empty).Replace(" ", string.Empty);
                if (isbn.Length != 10)
                {
                    return false;
                }
                else
                {
                    int i_SUM = 0;
                    // The weights run from 10 down to 2 over the first nine characters; the loop
                    // bound leaves out the tenth, which is the check character.
                    int i_cnt = 10;

                    char[] c_Array = isbn.ToCharArray();

                    for (int i = 0; i < c_Array.Length - 1; i++)
                    {
                        int j_isbn;
                        // Any non-digit among the first nine characters, X included, makes the
                        // number invalid.
                        if (!int.TryParse(c_Array[i].ToString(), out j_isbn))
                        {
                            return false;
                        }

                        i_SUM = i_SUM + j_isbn * i_cnt;
                        i_cnt--;
                    }

                    int j_ChkDgt;

                    // Example for 0306406152: the weighted sum of 030640615 is 130, 130 % 11 is 9,
                    // and 11 - 9 gives 2, matching the last digit. A remainder of 1 gives 10,
                    // which only an X can match.
                    int i_ChkDgt = 11 - i_SUM % 11;

                    // Both "x" and "X" count as a check value of 10.
                    if (string.Compare(isbn.Substring(9, 1).ToUpper(), "X") == 0)
                    {
                        j_ChkDgt = 10;
                    }
                    else if (char.IsDigit(char.Parse(isbn.Substring(9, 1))))
                    {
                        j_ChkDgt = Convert.ToInt32(isbn.Substring(9, 1));
                    }
                    else
                    {
                        return false;
                    }

                    // A remainder of 0 gives 11, which cannot be one digit, so a final 0 stands
                    // for it.
                    if (i_ChkDgt == 11 && j_ChkDgt == 0)
                    {
                        return true;
                    }
                    else if (j_ChkDgt == i_ChkDgt)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Function to Validate ISBN13</summary>
        /// <param name="isbn13"></param>
        /// <returns></returns>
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

                else
                {
                    char[] c_Arr = isbn13.ToCharArray();

                    // Only the 978 and 979 prefixes pass; any other 13-digit string is rejected
                    // even if its check digit is right.
                    if (!isbn13.StartsWith("978") && !isbn13.StartsWith("979"))
                    {
                        return false;
                    }

                    int i_SUM = 0;

                    // The loop covers the first twelve characters. Because the counter starts at
                    // 1, the 2nd, 4th and so on up to the 12th characters get weight 3 and the
                    // rest get weight 1.
                    for (int i = 1; i < c_Arr.Length; i++)
                    {
                        if (!char.IsDigit(c_Arr[i - 1]))
                        {
                            return false; ;
                        }
                        int i_digit = Convert.ToInt32(c_Arr[i - 1].ToString());

                        if (i % 2 == 0)
                        {
                            i_SUM = i_SUM + i_digit * 3;
                        }
                        else
                        {
                            i_SUM = i_SUM + i_digit;
                        }
                    }
                    // A non-digit last character makes Convert.ToInt32 throw, and the catch below
                    // turns that into false.
                    int i_chkDgt = Convert.ToInt32(isbn13.Substring(12, 1));

                    // Example for 9780306406157: the weighted sum of the first twelve digits is
                    // 93, 93 % 10 is 3, and 10 - 3 gives 7, matching the last digit. A sum ending
                    // in 0 gives 10, which a final 0 satisfies.
                    int i_expChkDgt = 10 - i_SUM % 10;

                    if (i_expChkDgt == 10 && i_chkDgt == 0)
                    {
                        return true;
                    }
                    else if (i_chkDgt == i_expChkDgt)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Function to Convert ISBN10 to ISBN13</summary>
        /// <param name="isbn10"></param>
        /// <returns></returns>
        public static string ConvertISBN10toISBN13(string isbn10)
        {
            try
            {
                if (string.IsNullOrEmpty(isbn10))
                {
                    return string.Empty;
                }

                isbn10 = isbn10.Replace("-", string.Empty).Replace(" ", string.Empty);

                if (isbn10.Length != 10)
                {
                    return string.Empty;
                }

                // The ISBN-10 check character is dropped without being examined, so a wrong check
                // character or an X converts just the same; only the first nine characters must be
                // digits.
                string isbn13 = "978" + isbn10.Substring(0, 9);

                char[] c_Arr = isbn13.ToCharArray();

                int i_SUM = 0;

                // The same alternating 1 and 3 weights as in CheckISBN13 are applied to all twelve
                // characters.
                for (int i1 = 1; i1 < c_Arr.Length + 1; i1++)
                {
                    int j_digit;
                    if (!int.TryParse(c_Arr[i1 - 1].ToString(), out j_digit))
                    {
                        return string.Empty;
                    }
                    if (i1 % 2 == 0)
                    {
                        i_SUM = i_SUM + j_digit * 3;
                    }
                    else
                    {
                        i_SUM = i_SUM + j_digit;
                    }
                }

                int i_chkDgt = 10 - i_SUM % 10;

                // When the sum ends in 0 the formula above gives 10, so the digit is set to 0 to
                // keep it one character. Example: 0306406152 becomes 978030640615, whose sum is
                // 93, giving 9780306406157.
                if (i_SUM % 10 == 0)
                {
                    i_chkDgt = 0;
                }

                return isbn13 + i_chkDgt;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>Function to Convert ISBN13 to ISBN10</summary>
        /// <param name="isbn13"></param>
        /// <returns></returns>
        public static string ConvertISBN13toISBN10(string isbn13)
        {
            try
            {
                if (string.IsNullOrEmpty(isbn13))
                {
                    return string.Empty;
                }

                isbn13 = isbn13.Replace("-", string.Empty).Replace(" ", string.Empty);

                if (isbn13.Length != 13)
                {
                    return string.Empty;
                }

                //ISBN13 could only be converted to ISBN if it starts wit "978";
                if (isbn13.Substring(0, 3) != "978")
                {
                    return string.Empty;
                }

                // Characters 4 to 12 become the ISBN-10 body, and the ISBN-13 check digit is
                // discarded without being validated.
                string isbn10 = isbn13.Substring(3, 9);

                char[] c_Arr = isbn10.ToCharArray();

                int i_SUM = 0;
                int mulFac = 10;

                for (int i = 0; i < c_Arr.Length; i++)
                {
                    int j_isbn;
                    if (!int.TryParse(c_Arr[i].ToString(), out j_isbn))
                    {
                        return string.Empty;
                    }

                    i_SUM = i_SUM + j_isbn * mulFac;
                    mulFac--;
                }

                // Example: 9780306406157 gives the body 030640615, a sum of 130 and a remainder of
                // 9, so the check digit is 2 and the result is 0306406152.
                int i_ChkDigit = 11 - i_SUM % 11;

                switch (i_ChkDigit)
                {
                    // A remainder of 1 gives 10, which is written as X.
                    case 10:
                        isbn10 = isbn10 + "X";
                        break;
                    // A remainder of 0 gives 11, which is written as 0.
                    case 11:
                        isbn10 = isbn10 + 0;
                        break;
                    default:
                        isbn10 = isbn10 + i_ChkDigit;
                        break;
                }

                return isbn10;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>Function to Validate ISBN10 or 13 based on a file name. This Function is used mostly for ebooks.</summary>
        /// <param name="filename">Passes a file name in which the ISBN that this mehtod will detect is located.</param>
        /// <returns>string</returns>
        public static string GetISBNfromFileName(string filename)
        {
            // Stays empty when no candidate passes, so callers get an empty string rather than
            // null.
            string isbn = string.Empty;

            //scrub data   
            if (!string.IsNullOrEmpty(filename))
            {
                // The regex patterns run against the name after hyphens and spaces are removed,
                // just as the validators strip them.
                filename = filename.Replace("-", string.Empty).Replace(" ", string.Empty).Trim();

                //first attempt to find isbn10
                //matchers
                Regex reg_ISBN10 = new Regex(App.REGEX_ISBN10);
                if (reg_ISBN10.IsMatch(filename))
                {
                    MatchCollection mc_MatchVal = reg_ISBN10.Matches(filename);

                    // Remove leading and trailing spaces

                    for (int i = 0; i < mc_MatchVal.Count; i++)
                    {
                        string s = mc_MatchVal[i].Groups[0].Value;
                        s = s.Replace("-", string.Empty).Replace(" ", string.Empty).TrimEnd().TrimStart();
                        if (s.Length == 10)
                        {
                            // Each match that passes overwrites isbn, so when several ISBN-10
                            // candidates are valid the last one in the name wins.
                            if (CheckISBN10(s))
                            {
                                isbn = s;
                            }
                        }
                    }
                }

                //now ISBN13
                Regex reg_ISBN13 = new Regex(App.REGEX_ISBN13);
                // A valid ISBN-13 found here replaces any ISBN-10 from the first pass, so ISBN-13
                // takes priority.
                if (reg_ISBN13.IsMatch(filename))
                {
                    MatchCollection mc_Matches = reg_ISBN13.Matches(filename);

                    for (int i = 0; i < mc_Matches.Count; i++)
                    {
                        string s = mc_Matches[i].Groups[0].Value;
                        s = s.Replace("-", string.Empty).Replace(" ", string.Empty).TrimEnd().TrimStart();
                        // Matches of other lengths are dropped before the check-digit test.
                        if (s.Length == 13)
                        {
                            if (CheckISBN13(s))
                            {
                                isbn = s;
                            }
                        }
                    }
                }
            }

            return isbn;
        }
        #endregion
    }
}
