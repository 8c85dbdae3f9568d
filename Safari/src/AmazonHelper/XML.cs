/*
 * Builds an XML document of book records. CreateXML makes a document with a UTF-8 declaration and
 * an empty Books root. SaveResultToXML then appends one Item element per record under that root
 * and fills it with child elements through the two CreateNode helpers. The helpers treat empty
 * text differently: the plain one still writes an empty element, while the one with an attribute
 * writes nothing. Both swallow exceptions, so a node that fails is left out without notice.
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
                // A name that CreateElement rejects makes it throw, and the catch drops the node.
                // Null or empty text leaves an empty element, so missing fields still appear as
                // empty tags.
                XmlElement xnewelement = xml.CreateElement(ElementName);
                if (!String.IsNullOrEmpty(ElementName) && !String.IsNullOrEmpty(ElementText))
                {
                    // The text is trimmed, so leading and trailing whitespace from the source does
                    // not reach the document.
                    xnewelement.InnerText = ElementText.Trim();
                }
                xnewelement.Normalize();
                xelement.AppendChild(xnewelement);
            }
            catch (Exception) { }
        }

        public static void CreateNode(XmlDocument xml, XmlElement xelement, string ElementName, string ElementText, string AttributeName, string AttributeText)
        {
            try
            {
                // Unlike the plain overload, missing text here means no element at all.
                if (String.IsNullOrEmpty(ElementName) || String.IsNullOrEmpty(ElementText)) return;
                XmlElement xnewelement = xml.CreateElement(ElementName);
                if (!String.IsNullOrEmpty(ElementName) && !String.IsNullOrEmpty(ElementText))
                {
                    xnewelement.InnerText = ElementText.Trim();
                }
                // атрибут
                if (!String.IsNullOrEmpty(AttributeName) && !String.IsNullOrEmpty(AttributeText))
                {
                    // The attribute is added only when both its name and its value are non-empty;
                    // otherwise the element is written without it.
                    xnewelement.SetAttribute(AttributeName, AttributeText);
                }
                xnewelement.Normalize();
                xelement.AppendChild(xnewelement);
            }
            catch (Exception) { }
        }

        public static XmlDocument CreateXML()
        {
            XmlDocument xnewDox = new XmlDocument();
            XmlDeclaration xDeclaration = xnewDox.CreateXmlDeclaration("1.0", "UTF-8", null);
            // добавляем декларацию
            xnewDox.AppendChild(xDeclaration);
            XmlElement newElement = xnewDox.CreateElement("Books");
            xnewDox.AppendChild(newElement);
            return xnewDox;
        }

        /// <summary>
        /// xml must already have a root element, as CreateXML provides, because each Item is
        /// appended to DocumentElement. The ID attribute is the caller's running number, not the
        /// record's ProductId.
        /// </summary>
        public static void SaveResultToXML(XmlDocument xml, Result res, int numberItem)
        {
            XmlElement book = xml.CreateElement("Item");
            book.SetAttribute("ID", numberItem.ToString());
            xml.DocumentElement.AppendChild(book);
            CreateNode(xml, book, "Title", res.Title);
            //Название
            foreach (Result.Author a in res.Authors)
            {
                // An author with an image address goes through the attribute overload, so an empty
                // name drops that author. Without an image address, an empty name still yields an
                // empty Author element.
                if (!String.IsNullOrEmpty(a.ImageURL))
                    CreateNode(xml, book, "Author", a.Name, "ImageURL", a.ImageURL);
                else CreateNode(xml, book, "Author", a.Name);
            }
            //Авторы
            foreach (string genre in res.Genres)
            {
                CreateNode(xml, book, "Genre", genre);
            }
            //Жанры
            CreateNode(xml, book, "Publisher", res.Publisher);
            //Издательство
            CreateNode(xml, book, "Serie", res.Series);
            //Серия
            CreateNode(xml, book, "Edition", res.Edition);
            //Издание
            CreateNode(xml, book, "ISBN", res.ISBN);
            //ISBN
            CreateNode(xml, book, "ISBN13", res.ISBN13);
            //ISBN13
            CreateNode(xml, book, "NumberOfPages", res.NumberOfPages);
            //Кол-во страниц
            CreateNode(xml, book, "PublicationDate", res.PublicationDate);
            //Дата публикации
            CreateNode(xml, book, "Binding", res.Binding);
            //Переплет
            CreateNode(xml, book, "Weight", res.Weight);
            CreateNode(xml, book, "Height", res.Height); CreateNode(xml, book, "Length", res.Length); CreateNode(xml, book, "Width", res.Width);
            //Размеры
            CreateNode(xml, book, "FormattedPrice", res.FormatedPrice);
            //Цена
            CreateNode(xml, book, "SmallImage", res.SmallImage);
            // Some element names differ from the property names: Series is written as Serie,
            // FormatedPrice as FormattedPrice, DetailUrl as DetailPageURL and BackImage as
            // LargeBackImage.
            CreateNode(xml, book, "DetailPageURL", res.DetailUrl);
            CreateNode(xml, book, "LargeImage", res.LargeImage);
            CreateNode(xml, book, "LargeBackImage", res.BackImage);
            CreateNode(xml, book, "Description", res.Description);
            //Описание
            CreateNode(xml, book, "TOC", res.TOC);
            //Оглавление
            CreateNode(xml, book, "Exception", res.Exception);
        }
    }
}
