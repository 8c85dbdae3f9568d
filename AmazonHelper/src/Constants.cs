/*
 * Holds the access-key id that AmazonBase puts in its service URL, a second key value, and the
 * ISBN patterns Searching tests before dropping hyphens.
 */
namespace AmazonHelper
{
    public static class Constants
    {
        public const string SUBSCRIPTIONS_ID = "YOUR_AWS_ACCESS_KEY_ID";
        public const string SECURE_CODE = "YOUR_AWS_SECRET_KEY";

        // Регулярные выражения 
        // ISBN-13
        public const string REGEX_ISBN13 = @"(\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?\d[- ]?)";
        // ISBN-10
        public const string REGEX_ISBN10 = @"(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?(\d)[- ]?([0-9xX])";
    }
}
