using Xunit;

namespace GALRILOR.Tests
{
    // The ISBN rules every plugin and the program rest on: check digits of both forms and the conversions.
    public class ISBNTests
    {
        [Theory]
        [InlineData("0-306-40615-2", true)]
        [InlineData("080442957X", true)]
        [InlineData("0306406153", false)]   // wrong check digit
        [InlineData("03064061", false)]     // too short
        [InlineData("03A6406152", false)]   // not a digit
        public void CheckISBN10(string isbn, bool valid)
        {
            Assert.Equal(valid, AmazonHelper.ISBN.CheckISBN10(isbn));
        }

        [Theory]
        [InlineData("978-0-306-40615-7", true)]
        [InlineData("9780306406158", false) ]  // wrong check digit
        [InlineData("978030640615", false)]    // too short
        public void CheckISBN13(string isbn, bool valid)
        {
            Assert.Equal(valid, AmazonHelper.ISBN.CheckISBN13(isbn));
        }

        [Fact]
        public void ConvertsBothWays()
        {
            Assert.Equal("9780306406157", AmazonHelper.ISBN.ConvertISBN10toISBN13("0306406152"));
            Assert.Equal("0306406152", AmazonHelper.ISBN.ConvertISBN13toISBN10("9780306406157"));
            Assert.Equal("080442957X", AmazonHelper.ISBN.ConvertISBN13toISBN10("9780804429573"));
        }
    }
}
