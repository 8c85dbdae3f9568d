/*
 * Checks the scanners on files written to temp paths. LRFFile reads an LRF that BuildLrf assembles
 * from an info XML and a thumbnail, and GetISBNsfromTXT pulls ISBNs from plain text.
 * ISBNExistsWindow.FindBooks matches scanned paths against catalogue rows, and RenameBook builds a
 * new path from App.RENAME_TEMPLATE. The last two tests fill the static App.ds, so each clears it
 * in finally.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using SoltaRia.GALRILOR;
using SoltaRia.GALRILOR.Scan;
using Xunit;

namespace GALRILOR.Tests
{
    // Scanning book files for their metadata and ISBNs, and renaming them by template.
    public class ScanTests
    {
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
                // The author written as "John Smith" in the XML comes back as "Smith, John".
                Assert.Equal(new[] { "Smith, John" }, file.ListAuthors);
                Assert.Equal("Test House", file.Publisher);
                // Two Category elements are written, and Genre holds only the first.
                Assert.Equal("Fiction", file.Genre);
                Assert.Equal("A book for the test.", file.Description);
                Assert.Equal("en", file.Language);
                Assert.Equal(new DateTime(2008, 5, 1), file.Date);
                Assert.Equal("123", file.Pages);
                // ISBN_10 holds the printable ISBN without its hyphens, while GetISBNFromLRF gives
                // it in the 13-digit form.
                Assert.Equal("0306406152", file.ISBN_10);
                Assert.Equal(new[] { "9780306406157" }, file.GetISBNFromLRF().ISBNs);
                Assert.Equal(new byte[] { 1, 2, 3 }, file.GetByteImagefromLRF());
            }
            finally
            {
                File.Delete(lrf);
            }
        }

        // Each book once, in 13-digit form, in the order found; a bad check digit is skipped.
        [Fact]
        public void IsbnsInATextFile()
        {
            string txt = Path.GetTempFileName();
            try
            {
                // Traced: 0-306-40615-2 yields 9780306406157, and the -3 variant fails its check
                // digit. 978-0-306-40615-7 is the same book, so it is not added again. The spaced
                // 978 0 8044 2957 3 is joined into 9780804429573.
                File.WriteAllText(txt, "ISBN 0-306-40615-2, bad 0-306-40615-3, again 978-0-306-40615-7, then 978 0 8044 2957 3.");
                Assert.Equal(new[] { "9780306406157", "9780804429573" }, GetISBNsfromTXT.GetISBNFromTXT(txt).ISBNs);
            }
            finally
            {
                File.Delete(txt);
            }
        }

        // A rescan leaves the files the catalogue holds unchecked: they are found by file name, or by name
        // without extension, as the scan window's choice says; a new file isn't, and a plain file has no lookup.
        [Fact]
        public void RescanFindsTheFilesTheCatalogueHolds()
        {
            try
            {
                DataSet1.BooksRow row = App.ds.Books.NewBooksRow();
                // The stored location has a different folder from the scanned paths below, so any
                // match can come only from the name.
                row.Location = "Books/Dune.pdf";
                App.ds.Books.Rows.Add(row);
                // Mode 1 compares Dune.pdf with Dune.pdf, and mode 2 compares Dune with Dune, so
                // the .djvu file also matches. Emma matches nothing, and with FileState.File the
                // result is null, not an empty list.
                Assert.Single(ISBNExistsWindow.FindBooks("/media/other/Dune.pdf", FileState.Book, 1));
                Assert.Single(ISBNExistsWindow.FindBooks("/media/other/Dune.djvu", FileState.Book, 2));
                Assert.Empty(ISBNExistsWindow.FindBooks("/media/other/Emma.pdf", FileState.Book, 1));
                Assert.Null(ISBNExistsWindow.FindBooks("/media/other/Dune.pdf", FileState.File, 1));
            }
            finally
            {
                App.ds.Clear();
            }
        }

        [Fact]
        public void RenameTemplateNamesTheBookFile()
        {
            try
            {
                // The template reads these columns; Contains avoids adding one twice when App.ds
                // already has it.
                foreach (string column in new[] { "Publisher", "Genre", "Series" })   // as MainWindow adds them
                    if (!App.ds.Books.Columns.Contains(column))
                        App.ds.Books.Columns.Add(column);
                DataSet1.DrivesRow drive = App.ds.Drives.NewDrivesRow();
                // The drive's Letter holds the whole temp path, and the expected NewPath is that
                // path joined with the folder of the book's Location.
                drive.Letter = Path.GetTempPath();
                App.ds.Drives.Rows.Add(drive);
                DataSet1.BooksRow row = App.ds.Books.NewBooksRow();
                row.Title = "Dune";
                row.ISBN_13 = "9780306406157";
                row.Drive_Id = drive.Drive_Id;
                row.Location = Path.Combine("books", "old.pdf");
                App.ds.Books.Rows.Add(row);
                DataSet1.AuthorsRow author = App.ds.Authors.NewAuthorsRow();
                author.Name = "Herbert, Frank";
                App.ds.Authors.AddAuthorsRow(author);
                DataSet1.Book_AuthorRow link = App.ds.Book_Author.NewBook_AuthorRow();
                link.Book_Id = row.Book_Id;
                link.Author_Id = author.Author_Id;
                App.ds.Book_Author.AddBook_AuthorRow(link);
                RenameBook rename = new RenameBook { BooksRow = row };

                App.RENAME_TEMPLATE = "<Authors> - <Title> (<ISBN-13>)";
                rename.RenameByTemplate();
                // The author stored as "Herbert, Frank" is written "Frank Herbert". The books
                // folder and the .pdf extension are kept, and only the file name is replaced.
                Assert.Equal(Path.Combine(Path.GetTempPath(), "books", "Frank Herbert - Dune (9780306406157).pdf"), rename.NewPath);

                App.RENAME_TEMPLATE = "<Title> <Unknown>";
                rename.RenameByTemplate();
                // <Unknown> is no field, so it adds nothing, and the space before it does not
                // remain: only Dune.pdf is left.
                Assert.Equal(Path.Combine(Path.GetTempPath(), "books", "Dune.pdf"), rename.NewPath);
            }
            finally
            {
                App.RENAME_TEMPLATE = string.Empty;
                App.ds.Clear();
            }
        }

        // An LRF header (version 999, so with the thumbnail fields), the info XML zlib-compressed,
        // then the thumbnail.
        private static byte[] BuildLrf(string xml, byte[] thumb)
        {
            byte[] info = Encoding.UTF8.GetBytes(xml);
            MemoryStream z = new MemoryStream();
            // A zlib stream is written: the header bytes, the raw deflate data, then the Adler-32
            // checksum of the uncompressed XML. leaveOpen keeps z usable after disposing the
            // DeflateStream, which flushes its last block.
            z.WriteByte(0x78);
            z.WriteByte(0x9C);
            using (DeflateStream deflate = new DeflateStream(z, CompressionMode.Compress, true))
                deflate.Write(info, 0, info.Length);
            // Adler-32: a sums the bytes starting from 1 and b sums the running values of a, both
            // modulo 65521. They are written big-endian, b first.
            uint a = 1, b = 0;
            foreach (byte x in info)
            {
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }
            z.Write(new[] { (byte)(b >> 8), (byte)b, (byte)(a >> 8), (byte)a }, 0, 4);

            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // From here the layout is an 8-byte signature, the version at offset 8 and 66 zero
            // bytes. Then come the compressed size at 76, the thumbnail type at 78, the thumbnail
            // length at 80, the info length at 84, and the zlib data from 88.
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
