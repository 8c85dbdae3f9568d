/*
 * Builds the XML output for search results. CreateXML makes a document with a declaration and an
 * empty Books root, and SaveResultToXML then appends one Item element per Result under that root.
 * CreateNode adds one child element with trimmed text; its overloads differ in whether an empty
 * value still produces an element. Exceptions inside CreateNode are caught, so a bad element name
 * leaves the parent unchanged.
 */
using System;
using System.Xml;

namespace AmazonHelper
{
    public static class XML
    {
        public static void CreateNode(XmlDocument xml, XmlElement xelement, string ElementName, string ElementText)
        {
            try
            {
                // The element is created before the emptiness check, so null or empty text still
                // yields an empty element. A null or empty name makes CreateElement throw, and the
                // catch leaves nothing appended.
                XmlElement outmsg = xml.CreateElement(ElementName);

                if (!string.IsNullOrEmpty(ElementName) && !string.IsNullOrEmpty(ElementText))
                {
                    outmsg.InnerText = ElementText.Trim();
                }

                outmsg.Normalize();
                xelement.AppendChild(outmsg);
            }
            catch (Exception)
            {
            }
        }

        public static void CreateNode(XmlDocument xml, XmlElement xelement, string ElementName, string ElementText,
            string AttributeName, string AttributeText)
        {
            try
            {
                // Unlike the four-argument overload, nothing is appended when the name or text is
                // empty, so an author with an image but no name produces no element. The attribute
                // is set only when both its name and its value are non-empty.
                if (!string.IsNullOrEmpty(ElementName) && !string.IsNullOrEmpty(ElementText))
                {
                    XmlElement outmsg = xml.CreateElement(ElementName);

                    if (!string.IsNullOrEmpty(ElementName) && !string.IsNullOrEmpty(ElementText))
                    {
                        outmsg.InnerText = ElementText.Trim();
                    }

                    if (!string.IsNullOrEmpty(AttributeName) && !string.IsNullOrEmpty(AttributeText))
                    {
                        outmsg.SetAttribute(AttributeName, AttributeText);
                    }

                    outmsg.Normalize();
                    xelement.AppendChild(outmsg);
                }
            }
            catch (Exception)
            {
            }
        }


        public static XmlDocument CreateXML()
        {
            XmlDocument doc = new XmlDocument();

            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(dec);

            XmlElement auth = doc.CreateElement("Books");
            doc.AppendChild(auth);

            return doc;
        }

        /// <summary>
        /// xml must have a root element, as CreateXML provides, because the item is appended to
        /// DocumentElement. numberItem becomes the ID attribute. Every scalar field below produces
        /// an element, empty when the value is null. ProductId, CategoryId, Tags, Language, Rating
        /// and Identificator are not written.
        /// </summary>
        public static void SaveResultToXML(XmlDocument xml,Result res, int numberItem)
        {
            XmlElement itemItPatterns = xml.CreateElement("Item");
            itemItPatterns.SetAttribute("ID", numberItem.ToString());
            xml.DocumentElement.AppendChild(itemItPatterns);

            XML.CreateNode(xml, itemItPatterns, "Title", res.Title);

            foreach (Result.Author auth in res.Authors)
            {


                if (!string.IsNullOrEmpty(auth.ImageURL))
                {
                    XML.CreateNode(xml, itemItPatterns, "Author", auth.Name, "ImageURL", auth.ImageURL);
                }
                else
                {
                    XML.CreateNode(xml, itemItPatterns, "Author", auth.Name);
                }
            }

            foreach (string genre in res.Genres)
            {
                XML.CreateNode(xml, itemItPatterns, "Genre", genre);
            }
            XML.CreateNode(xml, itemItPatterns, "Publisher", res.Publisher);
            // Some element names differ from the Result property names: Serie, FormattedPrice,
            // DetailPageURL and LargeBackImage.
            XML.CreateNode(xml, itemItPatterns, "Serie", res.Series);

            XML.CreateNode(xml, itemItPatterns, "Edition", res.Edition);
            XML.CreateNode(xml, itemItPatterns, "ISBN", res.ISBN);
            XML.CreateNode(xml, itemItPatterns, "ISBN13", res.ISBN13);
            XML.CreateNode(xml, itemItPatterns, "NumberOfPages", res.NumberOfPages);
            XML.CreateNode(xml, itemItPatterns, "PublicationDate", res.PublicationDate);
            XML.CreateNode(xml, itemItPatterns, "Binding", res.Binding);
            XML.CreateNode(xml, itemItPatterns, "Weight", res.Weight);
            XML.CreateNode(xml, itemItPatterns, "Height", res.Height);
            XML.CreateNode(xml, itemItPatterns, "Length", res.Length);
            XML.CreateNode(xml, itemItPatterns, "Width", res.Width);

            XML.CreateNode(xml, itemItPatterns, "FormattedPrice", res.FormatedPrice);
            XML.CreateNode(xml, itemItPatterns, "SmallImage", res.SmallImage);
            XML.CreateNode(xml, itemItPatterns, "DetailPageURL", res.DetailUrl);

            XML.CreateNode(xml, itemItPatterns, "LargeImage", res.LargeImage);
            XML.CreateNode(xml, itemItPatterns, "LargeBackImage", res.BackImage);
            XML.CreateNode(xml, itemItPatterns, "Description", res.Description);
            XML.CreateNode(xml, itemItPatterns, "TOC", res.TOC);
            XML.CreateNode(xml, itemItPatterns, "Exception", res.Exception);
        }
    }

}
