/*
 * Builds the XML document that carries search results. CreateXML makes an empty document with a
 * Books root, and SaveResultToXML appends one Item element per Result beneath it. Each field
 * becomes a child element through the CreateNode helpers. The document must come from CreateXML,
 * or have a root element, before items are saved. The helpers swallow their own exceptions, so a
 * bad element name drops that one node without stopping the rest.
 */
using System;
using System.Xml;

namespace AmazonHelper
{
    public static class XML
    {
        /// <summary>
        /// Appends the element whenever creating it succeeds, leaving it empty when the text is
        /// null or empty, so every field appears in each Item even without a value.
        /// </summary>
        public static void CreateNode(XmlDocument xml, XmlElement xelement, string ElementName, string ElementText)
        {
            try
            {
                XmlElement xnode = xml.CreateElement(ElementName);
                if (!string.IsNullOrEmpty(ElementName) && !string.IsNullOrEmpty(ElementText))
                {
                    xnode.InnerText = ElementText.Trim();
                }
                xnode.Normalize();
                xelement.AppendChild(xnode);
            }
            catch (Exception)
            {
            }
        }

        public static void CreateNode(XmlDocument xml, XmlElement xelement, string ElementName, string ElementText, string AttributeName, string AttributeText)
        {
            try
            {
                // Unlike the other overload, a missing name or text adds nothing, so an author
                // with an image link but no name is left out entirely.
                if (string.IsNullOrEmpty(ElementName) || string.IsNullOrEmpty(ElementText)) return;

                XmlElement xnode = xml.CreateElement(ElementName);
                if (!string.IsNullOrEmpty(ElementName) && !string.IsNullOrEmpty(ElementText))
                {
                    xnode.InnerText = ElementText.Trim();
                }
                if (!string.IsNullOrEmpty(AttributeName) && !string.IsNullOrEmpty(AttributeText))
                {
                    xnode.SetAttribute(AttributeName, AttributeText);
                }
                xnode.Normalize();
                xelement.AppendChild(xnode);
            }
            catch (Exception)
            {
            }
        }

        public static XmlDocument CreateXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldecl);
            XmlElement root = doc.CreateElement("Books");
            doc.AppendChild(root);
            return doc;
        }

        public static void SaveResultToXML(XmlDocument xml, Result res, int numberItem)
        {
            XmlElement itemElement = xml.CreateElement("Item");
            // ID is the caller's running number, starting at 0 in the Bol_com constructor.
            itemElement.SetAttribute("ID", numberItem.ToString());

            xml.DocumentElement.AppendChild(itemElement);

            XML.CreateNode(xml, itemElement, "Title", res.Title);

            // Each author becomes its own Author element, with ImageURL as an attribute when one
            // is set.
            foreach (Result.Author a in res.Authors)
            {
                if (!string.IsNullOrEmpty(a.ImageURL))
                {
                    XML.CreateNode(xml, itemElement, "Author", a.Name, "ImageURL", a.ImageURL);
                }
                else
                {
                    XML.CreateNode(xml, itemElement, "Author", a.Name);
                }
            }

            XML.CreateNode(xml, itemElement, "Language", res.Language);

            // Each genre string becomes a separate Genre element, in list order.
            foreach (string g in res.Genres)
            {
                XML.CreateNode(xml, itemElement, "Genre", g);
            }

            // Some element names differ from the property names (Serie, FormattedPrice,
            // DetailPageURL, LargeBackImage), and the names written are these, not the property
            // names.
            XML.CreateNode(xml, itemElement, "Publisher", res.Publisher);
            XML.CreateNode(xml, itemElement, "Serie", res.Series);
            XML.CreateNode(xml, itemElement, "Edition", res.Edition);
            XML.CreateNode(xml, itemElement, "ISBN", res.ISBN);
            XML.CreateNode(xml, itemElement, "ISBN13", res.ISBN13);
            XML.CreateNode(xml, itemElement, "NumberOfPages", res.NumberOfPages);
            XML.CreateNode(xml, itemElement, "PublicationDate", res.PublicationDate);
            XML.CreateNode(xml, itemElement, "Binding", res.Binding);
            XML.CreateNode(xml, itemElement, "Weight", res.Weight);
            XML.CreateNode(xml, itemElement, "Height", res.Height);
            XML.CreateNode(xml, itemElement, "Length", res.Length);
            XML.CreateNode(xml, itemElement, "Width", res.Width);
            XML.CreateNode(xml, itemElement, "FormattedPrice", res.FormatedPrice);
            XML.CreateNode(xml, itemElement, "SmallImage", res.SmallImage);
            XML.CreateNode(xml, itemElement, "DetailPageURL", res.DetailUrl);
            XML.CreateNode(xml, itemElement, "LargeImage", res.LargeImage);
            XML.CreateNode(xml, itemElement, "LargeBackImage", res.BackImage);
            XML.CreateNode(xml, itemElement, "Description", res.Description);
            XML.CreateNode(xml, itemElement, "TOC", res.TOC);
            XML.CreateNode(xml, itemElement, "Exception", res.Exception);
        }
    }
}
