/*
 * Runs three helpers with no window open. It checks the text GALRILORBook gives for a file size
 * and the width and height ImageHeader reads from a PNG and a JPEG header. It also checks the XAML
 * markup HtmlToXamlConverter makes from HTML or plain text.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using SoltaRia.GALRILOR;
using SoltaRia.GALRILOR.WPFRichTextBox.XamlToHtmlParser;
using Xunit;

namespace GALRILOR.Tests
{
    // What runs without WPF of the program's helpers: a book's file size as text, image sizes from file
    // headers, and HTML descriptions turned into the XAML the rich text boxes load.
    public class HelperTests
    {
        [Fact]
        public void BookFileSizeAsText()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The expected texts use a dot as the decimal separator, so the culture is fixed to
            // invariant and restored in finally for later tests on this thread.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // The row is only created and never added to the shared App.ds, so nothing needs
                // clearing afterwards.
                DataSet1.BooksRow row = App.ds.Books.NewBooksRow();
                GALRILORBook book = new GALRILORBook(row, false);
                // 1023 is below 1024 and stays in bytes; 1536 / 1024 = 1.5 gives 1.5 KB; 1258291 /
                // 1048576 is just under 1.2 and shows as 1.2 MB.
                foreach (var size in new[] { new { Bytes = 1023, Text = "1023 bytes" }, new { Bytes = 1536, Text = "1.5 KB" }, new { Bytes = 1258291, Text = "1.2 MB" } })
                {
                    row.Size_Nature = size.Bytes;
                    Assert.Equal(size.Text, book.BookFileLenght);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ImageSizeFromHeader()
        {
            // Both temp files end in .tmp, so the format can only be told from the bytes written.
            string png = Path.GetTempFileName(), jpeg = Path.GetTempFileName();
            try
            {
                // PNG signature, then the IHDR chunk: width 300, height 2.
                File.WriteAllBytes(png, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52,
                    0, 0, 1, 44, 0, 0, 0, 2, 8, 6, 0, 0, 0 });
                // SOI, an APP0 segment to skip, then SOF0: height 480, width 640.
                File.WriteAllBytes(jpeg, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 0, 4, 1, 2, 0xFF, 0xC0, 0, 11, 8, 1, 0xE0, 2, 0x80, 3 });
                Assert.Equal(new System.Drawing.Size(300, 2), ImageHeader.GetDimensions(png));
                Assert.Equal(new System.Drawing.Size(640, 480), ImageHeader.GetDimensions(jpeg));
            }
            finally
            {
                File.Delete(png);
                File.Delete(jpeg);
            }
        }

        [Fact]
        public void HtmlToXaml()
        {
            // The expected markup turns h1 into a bold 24-point paragraph and merges the two
            // spaces after &amp; into one. It drops the script, makes br a LineBreak and ul a disc
            // List, and with false the root is a Section.
            Assert.Equal("<Section xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">"
                + "<Paragraph FontWeight=\"Bold\" FontSize=\"24\"><Run Text=\"Title\" /></Paragraph>"
                + "<Paragraph><Run Text=\"A &amp; \" /><Run Text=\"B\" FontWeight=\"Bold\" /><LineBreak /><Run Text=\"C\" /></Paragraph>"
                + "<List MarkerStyle=\"Disc\"><ListItem><Paragraph><Run Text=\"x\" /></Paragraph></ListItem></List></Section>",
                HtmlToXamlConverter.ConvertHtmlToXaml("<h1>Title</h1>\n<p>A &amp;  <b>B</b><br/>C</p><script>no</script><ul><li>x</li></ul>", false));
            // Text without tags: one paragraph a line.
            Assert.Equal("<FlowDocument xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">"
                + "<Paragraph><Run Text=\"a\" /></Paragraph><Paragraph><Run Text=\"b\" /></Paragraph></FlowDocument>",
                HtmlToXamlConverter.ConvertHtmlToXaml("a\r\nb", true));
        }
    }
}
