/*
 * Builds two books with their authors in the list type the XML export writes, then serializes the
 * list to a string with XmlSerializer. It reads the list back with the same serializer and checks
 * that the titles, the order of authors and each book's own authors survive.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SoltaRia.GALRILOR;
using Xunit;

namespace GALRILOR.Tests
{
    // The XML export: the books as XMLExport gathers them in ListGPBXML, written by XmlSerializer and read back.
    public class ExportTests
    {
        [Fact]
        public void XmlExportOfTwoBooksReadsBack()
        {
            ListGPBXML books = new ListGPBXML();
            foreach (string[] book in new[] { new[] { "First Book", "Ann Author", "Bob Writer" }, new[] { "Second Book", "Cy Penman" } })
            {
                XMLAuthors authors = new XMLAuthors();
                foreach (string name in book.Skip(1))
                    authors.Add(name);
                // Book_Id is the list's count before the add plus one, so the books get 1 and 2;
                // element 0 is the title and Skip(1) leaves the authors.
                books.Add(new GALRILORBookXML { Book_Id = books.Count + 1, Title = book[0], Authors = authors });
            }

            XmlSerializer xmlser = new XmlSerializer(books.GetType());
            StringWriter tw = new StringWriter();
            xmlser.Serialize(tw, books);
            ListGPBXML read = (ListGPBXML)xmlser.Deserialize(new StringReader(tw.ToString()));

            Assert.Equal(new[] { "First Book", "Second Book" }, read.Select(b => b.Title));
            Assert.Equal(new[] { "Ann Author", "Bob Writer" }, read[0].Authors.Items);
            Assert.Equal(new[] { "Cy Penman" }, read[1].Authors.Items);
        }
    }
}
