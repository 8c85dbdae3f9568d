/*
 * Validates ISBN-10 and ISBN-13 strings by their check digits and converts between the two forms.
 * Each method first removes hyphens and spaces and checks the length, then builds a weighted digit
 * sum. ISBN-10 uses weights 10 down to 2 and works modulo 11, while ISBN-13 alternates weights 1
 * and 3 and works modulo 10. None of them throws: the checks return false and the conversions
 * return an empty string, including when an exception is caught. The conversions ignore the
 * input's own check digit and compute a new one from the nine body digits.
 */
using System;

namespace AmazonHelper
{
    public static class ISBN
    {
        /// <summary>
        /// Проверяет ISBN10 по контрольной сумме
        /// </summary>
        /// <param name="isbn">ISBN10 (пробелы и тире допускаются)</param>
        /// <returns>ISBN10 корректный</returns>
        public static bool CheckISBN10(string isbn)
        {
            try
            {
                // Null or empty input is simply invalid, and no exception is raised.
                if (string.IsNullOrEmpty(isbn)) return false;

                // Hyphens and spaces are removed before the length test, so "0-306-40615-2" counts
                // as 10 characters.
                isbn = isbn.Replace("-", string.Empty).Replace(" ", string.Empty);
                if (isbn.Length != 10) return false;

                int resultItem = 0;
                int oneItem = 10;

                // Проверка длины и структуры (должно быть только 9 цифр)
                char[] charArray = isbn.ToCharArray();
                // The first nine characters must be digits, weighted 10, 9, …, 2. The tenth
                // character, which is the check digit, is handled separately below.
                for (int i = 0; i < (charArray.Length - 1); i++) // От 0 до 8
                {
                    int number = 0;
                    if (!Int32.TryParse(charArray[i].ToString(), out number)) return false;

                    resultItem += (number * oneItem);
                    oneItem--;
                }

                // finalItem falls between 1 and 11. For example, "0306406152" gives the sum
                // 0+27+0+42+24+0+24+3+10 = 130, and 130 % 11 = 9, so finalItem = 2, which matches
                // the last digit.
                int finalItem = 11 - (resultItem % 11);
                int hcontrolnumber;

                // Преобразование последней цифры 'x' в '10'
                if (string.Compare(isbn.Substring(9, 1).ToUpper(), "X") == 0)
                {
                    // A check value of 10 is written as X, and the ToUpper call above accepts a
                    // lowercase x as well.
                    hcontrolnumber = 10;
                }
                else
                {
                    if (char.IsDigit(char.Parse(isbn.Substring(9, 1))))
                        hcontrolnumber = Convert.ToInt32(isbn.Substring(9, 1));
                    else return false;
                }

                // Дополнительная проверка 
                if (finalItem == 11 && hcontrolnumber == 0) return true;
                // A result of 11 stands for check digit 0, as the line above handles. A result of
                // 10 only matches when the last character is X.
                if (hcontrolnumber == finalItem) return true;
                return false;

            }
            catch (Exception ex)
            {
                // Any exception, such as a last character that cannot be converted, makes the
                // input invalid.
                string message = ex.Message;
                return false;
            }
        }
        public static bool CheckISBN13(string isbn13)
        {
            try
            {
                if (string.IsNullOrEmpty(isbn13)) return false;
                isbn13 = isbn13.Replace("-", string.Empty).Replace(" ", string.Empty);
                if (isbn13.Length != 13) return false;
                char[] charArray = isbn13.ToCharArray();
                // Свой ISBN13 начинается с префикса ISBN-10. Префикс 978 или 979.
                if (!isbn13.StartsWith("978")) if (!isbn13.StartsWith("979")) return false;

                int totolItem = 0;
                // Проверка длины и структуры (должно быть только 12 цифр)
                for (int i = 1; i < charArray.Length; i++)
                {
                    // Index i-1 runs over the first twelve characters. Even indexes get weight 1
                    // and odd indexes get weight 3.
                    if (!Char.IsDigit(charArray[i - 1])) return false;
                    int nowItem = Convert.ToInt32(charArray[i - 1].ToString());
                    if (i % 2 == 0)
                    {
                        totolItem += (nowItem * 3);
                    }
                    else { totolItem += nowItem; }
                }

				// Проверка контрольной суммы
                int hcntrolnumber = Convert.ToInt32(isbn13.Substring(12, 1));
                // For example, "9780306406157" gives 9+21+8+0+3+0+6+12+0+18+1+15 = 93. 93 % 10 =
                // 3, so control = 7, which matches the last digit. A control of 10 stands for 0.
                int control = 10 - (totolItem % 10);
                if (control == 10 && hcntrolnumber == 0) return true;
                if (hcntrolnumber == control) return true;
                
                return false;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Converting ISBN10 to ISBN13 number
        /// </summary>
        public static string ConvertISBN10toISBN13(string isbn10)
        {
            try
            {
                // Bad input gives an empty string instead of an exception. The ISBN-10 check digit
                // is dropped and not validated here.
                if (string.IsNullOrEmpty(isbn10)) return string.Empty;
                isbn10 = isbn10.Replace("-", string.Empty).Replace(" ", string.Empty);
                if (isbn10.Length != 10) return string.Empty;
                // в начало прокидываем 978
                string isbn13 = "978" + isbn10.Substring(0, 9);

                // The 12-character body is 978 followed by the first nine ISBN-10 characters, and
                // each character must be a digit.
                char[] charArray = isbn13.ToCharArray();
                int resultItem = 0;
                // Проверка структуры (должно быть только 12 цифр)
                for (int i = 1; i < (charArray.Length + 1); i++)
                {
                    int number = 0;
                    if (!Int32.TryParse(charArray[i - 1].ToString(), out number)) return string.Empty;
					// через одну цифру, начиная со второй, - 3
					// через одну цифру, начиная с первой, - 1
                    if (i % 2 == 0)
                    {
                        resultItem += (number * 3);
                    }
                    else
                    {
                        resultItem += number;
                    }
                }

                int finalItem = 10 - (resultItem % 10);
                // A sum that divides by 10 gives check digit 0 instead of 10. For example,
                // "0306406152" becomes "978030640615", the sum is 93, and the check digit is 7,
                // giving "9780306406157".
                if (resultItem % 10 == 0) finalItem = 0;
                return string.Concat(isbn13, finalItem);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                return string.Empty;
            }
        }
        /// <summary>
        /// Converting ISBN13 to ISBN10 number
        /// </summary>
        public static string ConvertISBN13toISBN10(string isbn13)
        {
            try
            {
                if (string.IsNullOrEmpty(isbn13)) return string.Empty;
                isbn13 = isbn13.Replace("-", string.Empty).Replace(" ", string.Empty);
                if (isbn13.Length != 13) return string.Empty;
                // Only the 978 prefix maps back to ISBN-10, so 979 numbers return an empty string.
                if (isbn13.Substring(0, 3) != "978") return string.Empty;

                // The nine body digits sit at indexes 3 to 11. The ISBN-13 check digit at index 12
                // is ignored.
                string isbn10 = isbn13.Substring(3, 9);
                char[] charArray = isbn10.ToCharArray();
                int resultItem = 0;
                int oneItem = 10;

                // Проверка длины и структуры (должно быть только 9 цифр)
                for (int i = 0; i < charArray.Length; i++)
                {
                    int number = 0;
                    if (!Int32.TryParse(charArray[i].ToString(), out number)) return string.Empty;

                    resultItem += (number * oneItem);
                    oneItem--;
                }

                // For example, "9780306406157" gives the body "030640615" with the sum 130, so
                // finalItem = 11 - 9 = 2 and the result is "0306406152".
                int finalItem = 11 - (resultItem % 11);
                switch (finalItem)
                {
                    case 10: isbn10 += "X"; break;            // Valid, early convert to X
                    case 11: isbn10 += "0"; break;            // Always 0
                    default: isbn10 += finalItem; break;      // 1 char from 1..9
                }

                return isbn10;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                return string.Empty;
            }
        }
    }
}
