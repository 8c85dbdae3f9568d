/*
 * Validates and converts book numbers in the 10-digit and 13-digit ISBN formats. Every method
 * first removes hyphens and spaces and rejects input of the wrong length. Every method also
 * catches any exception and returns false or an empty string instead. A 10-digit check digit uses
 * weights 10 down to 2 modulo 11, with X standing for 10. A 13-digit check digit alternates
 * weights 1 and 3 modulo 10. The converters compute a fresh check digit for the target format
 * rather than copying the old one.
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

                int cs = 0;
                int z = 10;
                char[] array = isbn.ToCharArray();

                // Only the first nine characters are weighted, from 10 down to 2. The tenth is the
                // check character, handled below.
                for (int i = 0; i < array.Length - 1; i++)
                {
                    int n;

                    if(!int.TryParse(array[i].ToString(), out n)) return false;

                    cs += n * z;
                    z--;
                }

                int ReturnedCheck;
                // CRC ranges from 1 to 11, and 11 stands for a check digit of 0, which is tested
                // first below. Example 0-306-40615-2: the weighted sum is 130, 130 % 11 = 9, so
                // CRC = 2, which matches the last digit.
                int CRC = 11 - (cs % 11);


                if (string.Compare(isbn.Substring(9, 1).ToUpper(), "X") == 0)
                {
                    ReturnedCheck = 10;
                }
                else if (char.IsDigit(char.Parse(isbn.Substring(9, 1))))
                {
                    ReturnedCheck = Convert.ToInt32(isbn.Substring(9, 1));
                }
                else
                {
                    return false;
                }

                if (CRC == 11 && ReturnedCheck == 0)
                {
                    return true;
                }
                else if (ReturnedCheck == CRC)
                {
                    return true;
                }

                return false;

            }
            catch (Exception ex)
            {
                string s = ex.Message;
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

                char[] strings = isbn13.ToCharArray();

                //check numbers.
                if(!isbn13.StartsWith("978") && !isbn13.StartsWith("979")) return false;

                int s = 0;

                // i runs from 1 to 12 and reads character i-1, so the first twelve digits get
                // weights 1,3,1,3,... and the thirteenth is left as the check digit.
                for (int i = 1; i < strings.Length; i++)
                {
                    if(!char.IsDigit(strings[i-1])) return false;
                    int x = Convert.ToInt32(strings[i-1].ToString());

                    if (i % 2 == 0)
                    {
                        s += x * 3;
                    }
                    else
                    {
                        s += x;
                    }
                }

                // A non-digit here makes Convert.ToInt32 throw, and the catch turns that into
                // false.
                int returnedCheck = Convert.ToInt32(isbn13.Substring(12,1));
                // crc is 10 when the sum is a multiple of 10, which corresponds to a check digit
                // of 0. Example 978-0-306-40615-7: the weighted sum is 93, 93 % 10 = 3, so crc =
                // 7.
                int crc = 10 - (s % 10);

                if (crc == 10 && returnedCheck == 0)
                {
                    return true;
                }
                else if (returnedCheck == crc)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
        }
        public static string ConvertISBN10toISBN13(string isbn10) 
        {
            try
            {
                if (string.IsNullOrEmpty(isbn10)) return string.Empty;
                isbn10 = isbn10.Replace("-", string.Empty).Replace(" ", string.Empty);
                // The input's own check digit is dropped without being checked. Only the first
                // nine characters are used, and a non-digit among them gives an empty string.
                if (isbn10.Length != 10) return string.Empty;

                // Concatenate 978 to first 9 symbols from ISBN10
                string isbn13 = "978" + isbn10.Substring(0, 9); 

                // Convert isbn13 string to Char array.
                char[] array = isbn13.ToCharArray(); 

                // Calculate CRC.
                int crc = 0;

                // Loop to symbols in ISBN 13.
                for (int i = 1; i < array.Length+1; i++)
                {
                    //Get digit.
                    int n;
                    
                    if(!int.TryParse(array[i-1].ToString(),out n)) return string.Empty;

                    if (i % 2 == 0)
                    {
                        crc += n * 3;
                    }
                    else
                    {
                        crc += n;
                    }
                }
                // This uses the same weighting as CheckISBN13, with the multiple-of-10 case mapped
                // to 0 just below. Example: 0306406152 becomes 978030640615 with sum 93, so the
                // result is 9780306406157.
                int return_crc = 10-(crc % 10);

                if (crc % 10 == 0)
                {
                    return_crc = 0;
                }

                return isbn13 + return_crc;

            }
            catch (Exception ex)
            {
                string s = ex.Message;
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

                // Only numbers with the 978 prefix are converted. 979 numbers, which CheckISBN13
                // accepts, return an empty string here.
                if (isbn13.Substring(0, 3) != "978") return string.Empty;

                string isbn10 = isbn13.Substring(3, 9);
                // Convert isbn10 string to Char array.
                char[] array = isbn10.ToCharArray(); 

                // Calculate CRC.
                int crc = 0;
                int counter = 10;
                // Loop to symbols in ISBN 10.
                for (int i = 0; i < array.Length; i++)
                {
                    //Get digit.
                    int n;
                    
                    if(!int.TryParse(array[i].ToString(),out n)) return string.Empty;

                    crc += n * counter;
                    counter--;
                }
                int return_crc = 11 - (crc % 11);

                // return_crc is between 1 and 11: 10 is written as X and 11 as 0. Example:
                // 9780306406157 yields 030640615 with sum 130, giving 0306406152.
                switch (return_crc)
                {
                    case 10:
                        isbn10 = isbn10 + "X";
                        break;
                    case 11:
                        isbn10 = isbn10 + 0;
                        break;
                    default:
                        isbn10 = isbn10 + return_crc;
                        break;
                }

                return isbn10;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return string.Empty;
            }
        }
    }
}
