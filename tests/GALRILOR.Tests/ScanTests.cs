using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using SoltaRia.GALRILOR;
using SoltaRia.GALRILOR.Scan;
using Xunit;

namespace GALRILOR.Tests
{
    // Scanning book files for their metadata and ISBNs, and naming them by a rename template.
    public class ScanTests
    {
        // Jobs 6 and 31: the scan and ISBN retrieval read a text book's ISBNs from its name and
        // its text; numbers failing their check digit are skipped.
        [Fact]
        public void TextBookIsbnsFromNameAndText()
        {
            string txt = Path.Combine(Path.GetTempPath(), "Book 0-306-40615-2.txt");
            File.WriteAllText(txt, "ISBN 978-0-13-110362-7, not 978-0-13-110362-8.");
            try
            {
                ScanFile file = new ScanFile(txt);
                file.SetISBNs(false);
                Assert.Equal(new[] { "9780306406157", "9780131103627" }, file.lstISBNs13);
            }
            finally
            {
                File.Delete(txt);
            }
        }

        // Job 32: the template's tags take the book's values, an unknown tag drops out, and the
        // file keeps its folder and extension.
        [Fact]
        public void RenameTemplateNamesTheBookFile()
        {
            DataSet1 ds = new DataSet1();
            foreach (string column in new[] { "Publisher", "Genre", "Series" })
                ds.Books.Columns.Add(column, typeof(string));
            DataSet1.BooksRow book = ds.Books.NewBooksRow();
            book.Title = "Test Book";
            book["Publisher"] = "House";
            ds.Books.Rows.Add(book);
            DataSet1.AuthorsRow author = ds.Authors.NewAuthorsRow();
            author.Name = "Doe, John";
            ds.Authors.Rows.Add(author);
            DataSet1.Book_AuthorRow link = ds.Book_Author.NewBook_AuthorRow();
            link.Book_Id = book.Book_Id;
            link.Author_Id = author.Author_Id;
            ds.Book_Author.AddBook_AuthorRow(link);

            App.RENAME_TEMPLATE = "<Authors> - <Title> (<Publisher>) <Unknown>";
            string folder = Path.Combine(Path.GetTempPath(), "books");
            Assert.Equal(Path.Combine(folder, "John Doe - Test Book (House).pdf"),
                new RenameBook().RenameFileByTemplate(book, Path.Combine(folder, "old name.pdf")));
        }

        [Fact]
        public void LrfMetadataAndIsbn()
        {
            string lrf = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(lrf, BuildLrf("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Info version=\"1.1\"><BookInfo>"
                    + "<Title reading=\"\">The Test Book</Title><Author reading=\"\">John Smith</Author><Publisher>Test House</Publisher>"
                    + "<Category>Fiction</Category><Category>Other</Category><FreeText>A book for the test.</FreeText></BookInfo>"
                    + "<DocInfo><Language>en</Language><CreationDate>2008-05-01</CreationDate><Page>123</Page>"
                    + "<ISBNPrintable>0-306-40615-2</ISBNPrintable></DocInfo></Info>", new byte[] { 1, 2, 3 }));

                LRFFile file = new LRFFile(lrf);

                Assert.Equal("The Test Book", file.Title);
                Assert.Equal(new[] { "Smith, John" }, file.ListAuthors);
                Assert.Equal("Test House", file.Publisher);
                Assert.Equal("Fiction", file.Genre);
                Assert.Equal("A book for the test.", file.Description);
                Assert.Equal("en", file.Language);
                Assert.Equal(new DateTime(2008, 5, 1), file.Date);
                Assert.Equal("123", file.Pages);
                Assert.Equal("0306406152", file.ISBN_10);
                Assert.Equal(new[] { "9780306406157" }, file.GetISBNFromLRF().ISBNs);
                Assert.Equal(new byte[] { 1, 2, 3 }, file.GetByteImagefromLRF());
            }
            finally
            {
                File.Delete(lrf);
            }
        }

        // An LRF header (version 999, so with the thumbnail fields), the info XML zlib-compressed,
        // then the thumbnail.
        private static byte[] BuildLrf(string xml, byte[] thumb)
        {
            byte[] info = Encoding.UTF8.GetBytes(xml);
            MemoryStream z = new MemoryStream();
            z.WriteByte(0x78);
            z.WriteByte(0x9C);
            using (DeflateStream deflate = new DeflateStream(z, CompressionMode.Compress, true))
                deflate.Write(info, 0, info.Length);
            uint a = 1, b = 0;
            foreach (byte x in info)
            {
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }
            z.Write(new[] { (byte)(b >> 8), (byte)b, (byte)(a >> 8), (byte)a }, 0, 4);

            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(new byte[] { 0x4C, 0, 0x52, 0, 0x46, 0, 0, 0 });
            w.Write((ushort)999);                 // version
            w.Write(new byte[37 + 21 + 8]);       // xor key .. colour depth, 21 bytes, toc id and offset
            w.Write((ushort)(z.Length + 4));      // compressed info size, with the size field below
            w.Write((ushort)0x11);                // thumbnail type
            w.Write((uint)thumb.Length);
            w.Write((uint)info.Length);
            w.Write(z.ToArray());
            w.Write(thumb);
            return ms.ToArray();
        }
    }
}
