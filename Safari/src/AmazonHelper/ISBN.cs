/*
 * Validates ISBN-10 and ISBN-13 codes by recomputing their check digits, and converts between the
 * two forms. Each method first removes hyphens and spaces and checks the length. Bad input gives
 * false or String.Empty rather than an exception, with a catch-all as the last resort. ISBN-10
 * weights digits from 10 down to 2 and uses a modulo-11 check digit where X means 10. ISBN-13
 * alternates weights 1 and 3 and uses a modulo-10 check digit, and the 978 prefix links the two
 * forms.
 */
using System;

namespace AmazonHelper
{
    public static class ISBN
    {
        /// <summary>
        /// Проверка кода ISBN-10
        /// </summary>
        /// <param name="isbn"></param>
        /// <returns></returns>
        public static bool CheckISBN10(string isbn)
        {
            try
            {
                if (String.IsNullOrEmpty(isbn)) return false;
                // замена пробелов и тире
                isbn = isbn.Replace("-", String.Empty).Replace(" ", String.Empty);
                // кол-во символов
                if (isbn.Length != 10) return false;
                int bitnumber = 0;
                int bitdigit = 10;
                char[] isbnchar = isbn.ToCharArray();
                // Only the first nine characters are weighted, from 10 down to 2. For 0306406152
                // the sum is 3*9 + 6*7 + 4*6 + 6*4 + 1*3 + 5*2 = 130.
                for (int i = 0; i < isbnchar.Length - 1; i++)
                {
                    int j;
                    if (!int.TryParse(isbnchar[i].ToString(), out j))
                        return false;
                    bitnumber += j * (bitdigit);
                    bitdigit--;
                }
                // 130 % 11 is 9, so the expected check digit is 2, which matches the last
                // character. A sum divisible by 11 gives 11, which stands for a check digit of 0.
                int CheckDigitBit = 11 - (bitnumber % 11);
                // цифра
                int digit;
                // The last character may be x or X, read as 10. Any other character that is not a
                // digit fails the check.
                if (String.Compare(isbn.Substring(9, 1).ToUpper(), @"X") == 0) digit = 10;
                else if (Char.IsDigit(Char.Parse(isbn.Substring(9, 1))))
                    digit = Convert.ToInt32(isbn.Substring(9, 1));
                else return false;
                // сравниваем
                if (CheckDigitBit == 11 && digit == 0) return true;
                if (digit == CheckDigitBit) return true;
                else return false;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Проверка кода ISBN-13
        /// </summary>
        /// <param name="isbn13"></param>
        /// <returns></returns>
        public static bool CheckISBN13(string isbn13)
        {
            try
            {
                if (String.IsNullOrEmpty(isbn13)) return false;
                // замена пробелов и тире
                isbn13 = isbn13.Replace("-", String.Empty).Replace(" ", String.Empty);
                // кол-во символов
                if (isbn13.Length != 13) return false;
                char[] isbnchar = isbn13.ToCharArray();
                if (!isbn13.StartsWith("978") && !isbn13.StartsWith("979")) return false;

                int bitnumber = 0;
                // Weights the first twelve characters, 1 at odd positions and 3 at even ones. For
                // 9780306406157 the sum is 93.
                for (int i = 1; i < isbnchar.Length; i++)
                {
                    if (!Char.IsDigit(isbnchar[i - 1]))
                        return false;
                    int digit = Convert.ToInt32(isbnchar[i - 1].ToString());
                    if (i % 2 == 0)
                        bitnumber += digit * 3;
                    else bitnumber += digit;
                }
                // A thirteenth character that is not a digit makes Convert.ToInt32 throw, and the
                // catch turns that into false.
                int digit13 = Convert.ToInt32(isbn13.Substring(12, 1));
                // 93 % 10 is 3, so the expected check digit is 7. A sum ending in 0 gives 10,
                // which stands for a check digit of 0.
                int CheckDigitBit = 10 - (bitnumber % 10);

                //сравниваем
                if (CheckDigitBit == 10 && digit13 == 0) return true;
                if (digit13 == CheckDigitBit) return true;
                else return false;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Конвертируем ISBN10 в ISBN13
        /// </summary>
        /// <param name="isbn10"></param>
        /// <returns></returns>
        public static string ConvertISBN10toISBN13(string isbn10)
        {
            try
            {
                if (String.IsNullOrEmpty(isbn10)) return String.Empty;
                // замена пробелов и тире
                isbn10 = isbn10.Replace("-", String.Empty).Replace(" ", String.Empty);
                // кол-во символов
                if (isbn10.Length != 10) return String.Empty;
                const string prefix = @"978";
                // The ISBN-10 check digit is dropped without being verified, and the nine leading
                // characters follow the 978 prefix, so 0306406152 becomes 978030640615.
                string isbn13 = prefix + isbn10.Substring(0, 9);
                char[] isbnchar = isbn13.ToCharArray();
                int bitnumber = 0;
                for (int i = 1; i < isbnchar.Length + 1; i++)
                {
                    int digit;
                    if (!int.TryParse(isbnchar[i - 1].ToString(), out digit))
                        return String.Empty;
                    if (i % 2 == 0)
                        bitnumber += digit * 3;
                    else bitnumber += digit;
                }
                int CheckDigitBit = 10 - (bitnumber % 10);
                // A sum ending in 0 gives check digit 0 rather than 10. For 978030640615 the sum
                // is 93, so the digit is 7 and the result is 9780306406157.
                if ((bitnumber % 10) == 0) CheckDigitBit = 0;
                
                // формиреум ISBN13
                return String.Format("{0}{1}", isbn13, CheckDigitBit);
            }
            catch (Exception) { return String.Empty; }

        }

        /// <summary>
        /// Конвертируем ISBN13 в ISBN10
        /// </summary>
        /// <param name="isbn13"></param>
        /// <returns>isbn10</returns>
        public static string ConvertISBN13toISBN10(string isbn13)
        {
            try
            {
                if (String.IsNullOrEmpty(isbn13)) return String.Empty;
                // замена пробелов и тире
                isbn13 = isbn13.Replace("-", String.Empty).Replace(" ", String.Empty);
                // кол-во символов
                if (isbn13.Length != 13) return String.Empty;
                // Only the 978 prefix has an ISBN-10 form, so a 979 code or any other prefix
                // returns String.Empty.
                if (isbn13.Substring(0, 3) != "978") return String.Empty;
                // Takes the nine digits after the prefix and discards the ISBN-13 check digit
                // without verifying it.
                string isbn10 = isbn13.Substring(3, 9);
                char[] isbnchar = isbn10.ToCharArray();
                int bitnumber = 0;
                int bitdigit = 10;
                for (int i = 0; i < isbnchar.Length; i++)
                {
                    int digit;
                    if (!int.TryParse(isbnchar[i].ToString(), out digit))
                        return String.Empty;
                    bitnumber += digit * bitdigit;
                    bitdigit--;
                }

                int CheckDigitBit = 11 - (bitnumber % 11);
                // Maps the modulo-11 result to one character: 10 becomes X, 11 becomes 0, and 1 to
                // 9 are appended as digits. For example, 030640615 sums to 130, which gives 2 and
                // the code 0306406152.
                switch (CheckDigitBit)
                {
                    case 10:
                        isbn10 += "X"; break;
                    case 11:
                        isbn10 = isbn10 + 0; break;
                    default:
                        isbn10 = isbn10 + CheckDigitBit; break;
                }

                return isbn10;
            }
            catch (Exception) { return String.Empty; }
        }
    }
}
