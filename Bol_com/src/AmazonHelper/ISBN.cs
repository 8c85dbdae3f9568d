/*
 * Validates and converts book numbers in the 10- and 13-digit forms. Each method first strips
 * hyphens and spaces and checks the length. It then recomputes the check digit from the leading
 * digits and either compares it or appends it. On empty, malformed or non-digit input the checks
 * return false and the conversions return string.Empty, and any exception is caught and treated
 * the same way.
 */
using System;

namespace AmazonHelper
{
    public static class ISBN
    {
        public static bool CheckISBN10(string isbn)
        {
            try
            {
                if (string.IsNullOrEmpty(isbn)) return false;

                isbn = isbn.Replace("-", string.Empty).Replace(" ", string.Empty);

                if (isbn.Length != 10) return false;

                int summ = 0;
                int multiplyer = 10;
                char[] array = isbn.ToCharArray();

                // The first nine characters get weights 10 down to 2; for 0306406152 the sum is
                // 0*10+3*9+0*8+6*7+4*6+0*5+6*4+1*3+5*2 = 130.
                for (int i = 0; i < array.Length - 1; i++)
                {
                    int number;
                    if (!int.TryParse(array[i].ToString(), out number))
                    {
                        return false;
                    }

                    summ = summ + (number * multiplyer);

                    multiplyer--;
                }

                // 130 % 11 = 9 gives 11 - 9 = 2, matching the last digit; a remainder of 0 yields
                // 11, which is accepted below only against check digit 0.
                int control = 11 - (summ % 11);
                int checkcontrol;

                // The last character may be X in either case, and it counts as 10.
                if (string.Compare(isbn.Substring(9, 1).ToUpper(), "X") == 0)
                {
                    checkcontrol = 10;
                }
                else if (Char.IsDigit(Char.Parse(isbn.Substring(9, 1))))
                {
                    checkcontrol = Convert.ToInt32(isbn.Substring(9, 1));
                }
                else
                {
                    return false;
                }

                if (control == 11 && checkcontrol == 0) return true;

                if (checkcontrol == control) return true;

            }
            catch (Exception)
            {
            }
            return false;
        }

        public static bool CheckISBN13(string isbn13)
        {
            try
            {
                if (string.IsNullOrEmpty(isbn13)) return false;

                isbn13 = isbn13.Replace("-", string.Empty).Replace(" ", string.Empty);

                if (isbn13.Length != 13) return false;

                char[] array = isbn13.ToCharArray();

                if (!isbn13.StartsWith("978") && !isbn13.StartsWith("979")) return false;

                int summ = 0;

                // Sums the first twelve digits with alternating weights 1 and 3, the 3 going to
                // even i, which is an odd index; for 9780306406157 the sum is 93.
                for (int i = 1; i < array.Length; i++)
                {
                    if (!Char.IsDigit(array[i-1])) return false;

                    int j = Convert.ToInt32(array[i-1].ToString());

                    if (i % 2 == 0)
                    {
                        summ = summ + (j * 3);
                    }
                    else
                    {
                        summ = summ + j;
                    }
                }

                // A non-digit last character makes Convert throw, which ends in false.
                int control = Convert.ToInt32(isbn13.Substring(12, 1));
                // 93 % 10 = 3 gives 7, the last digit; a sum ending in 0 yields 10, which is
                // accepted only against 0.
                int checkcontrol = 10 - (summ % 10);

                if (checkcontrol == 10 && control ==0) return true;

                if (control == checkcontrol) return true;

            }
            catch (Exception)
            {
            }
            return false;
        }

        public static string ConvertISBN10toISBN13(string isbn10)
        {
            try
            {
                if (string.IsNullOrEmpty(isbn10)) return string.Empty;

                isbn10 = isbn10.Replace("-", string.Empty).Replace(" ", string.Empty);

                if (isbn10.Length != 10) return string.Empty;

                // Drops the old check digit and prefixes 978, so 0306406152 becomes the twelve
                // digits 978030640615.
                string isbn13 = "978" + isbn10.Substring(0, 9);

                char[] array = isbn13.ToCharArray();

                int summ = 0;

                // Weights the twelve digits 1 and 3 alternately, as in CheckISBN13.
                for (int i = 1; i < array.Length + 1; i++)
                {
                    int j;
                    if (!int.TryParse(array[i-1].ToString(), out j))
                    {
                        return string.Empty;
                    }

                    if (i % 2 == 0)
                    {
                        summ = summ + (j * 3);
                    }
                    else
                    {
                        summ = summ + j;
                    }
                }

                int control = 10 - (summ % 10);

                // A multiple of 10 would give 10, so it maps to 0; for the example the sum 93
                // makes the result end in 7.
                if (summ % 10 == 0) control = 0;

                isbn13 = isbn13 + control;
                return isbn13;

            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static string ConvertISBN13toISBN10(string isbn13)
        {
            try
            {
                if (string.IsNullOrEmpty(isbn13)) return string.Empty;

                isbn13 = isbn13.Replace("-", string.Empty).Replace(" ", string.Empty);

                if (isbn13.Length != 13) return string.Empty;

                // Only 978 numbers get a 10-digit form here; a 979 prefix returns string.Empty.
                if (isbn13.Substring(0, 3) != "978") return string.Empty;

                // Keeps the nine digits after the prefix and drops the 13-digit check digit.
                string isbn10 = isbn13.Substring(3, 9);

                char[] array = isbn10.ToCharArray();

                int summ = 0;
                int multiplyer = 10;

                for (int i = 0; i < array.Length; i++)
                {
                    int j;
                    if (!int.TryParse(array[i].ToString(), out j))
                    {
                        return string.Empty;
                    }

                    summ = summ + (j * multiplyer);

                    multiplyer--;
                }

                int control = 11 - (summ % 11);

                // For 9780306406157 the nine digits sum to 130 and control is 2; 10 becomes X, and
                // 11 (remainder 0) becomes 0.
                switch (control)
                {
                    case 10:
                        isbn10 += "X";
                        break;
                    case 11:
                        isbn10 = isbn10 + 0;
                        break;
                    default:
                        isbn10 = isbn10 + control;
                        break;
                }

                return isbn10;

            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
