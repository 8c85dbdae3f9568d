/*
 * Builds the XML document that holds search results. CreateXML makes an empty Books root with a
 * UTF-8 declaration, and SaveResultToXML adds one Item under that root for each Result. CreateNode
 * is the shared step that adds a child element with trimmed text and, in one overload, an
 * attribute. Both CreateNode overloads swallow exceptions, so a failing element is just left out.
 * The document must come from CreateXML or otherwise have a root, because SaveResultToXML appends
 * to DocumentElement.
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
                // The element is created and appended even when the text is null or empty, so a
                // missing field still shows up as an empty element. An empty name makes
                // CreateElement throw, and the catch then skips the element.
                XmlElement ElemItem = xml.CreateElement(ElementName);
                if (!string.IsNullOrEmpty(ElementName) && !string.IsNullOrEmpty(ElementText))
                    ElemItem.InnerText = ElementText.Trim();
                ElemItem.Normalize();
                xelement.AppendChild(ElemItem);
            }
            catch (Exception ex)
            {

            }
        }
        public static void CreateNode(XmlDocument xml, XmlElement xelement, string ElementName, string ElementText, string AttributeName, string AttributeText)
        {
            try
            {
                // Unlike the overload above, this one adds nothing when the text is empty, so an
                // author with an image URL but no name gets no element.
                if (string.IsNullOrEmpty(ElementName) || string.IsNullOrEmpty(ElementText)) return;
                XmlElement ElemItem = xml.CreateElement(ElementName);
                if (!string.IsNullOrEmpty(ElementName) && !string.IsNullOrEmpty(ElementText))
                    ElemItem.InnerText = ElementText.Trim();
                // The attribute is only set when both its name and its value are present.
                if (!string.IsNullOrEmpty(AttributeName) && !string.IsNullOrEmpty(AttributeText))
                    ElemItem.SetAttribute(AttributeName, AttributeText);
                ElemItem.Normalize();
                xelement.AppendChild(ElemItem);
            }
            catch (Exception ex)
            {

            }
        }

        public static XmlDocument CreateXML()
        {
            XmlDocument xml = new XmlDocument();
            // The declaration is added before the root because XmlDocument requires it to be the
            // first node.
            XmlDeclaration xmldeclaration = xml.CreateXmlDeclaration("1.0", "UTF-8", null);
            xml.AppendChild(xmldeclaration);
            XmlElement root = xml.CreateElement("Books");
            xml.AppendChild(root);
            return xml;
        }
        public static void SaveResultToXML(XmlDocument xml, Result res, int numberItem)
        {
            XmlElement Item = xml.CreateElement("Item");
            // The caller supplies the ID. The Isbndb constructor numbers its items from 0 in list
            // order.
            Item.SetAttribute("ID", numberItem.ToString());
            xml.DocumentElement.AppendChild(Item);

            XML.CreateNode(xml, Item, "Title", res.Title);
            foreach (Result.Author Author in res.Authors)
            {
                if (!string.IsNullOrEmpty(Author.ImageURL))
                {
                    // Authors that have an image URL carry it as an ImageURL attribute on their
                    // Author element.
                    XML.CreateNode(xml, Item, "Author", Author.Name, "ImageURL", Author.ImageURL);
                }
                else {
                    XML.CreateNode(xml, Item, "Author", Author.Name);
                }
            }
            foreach (string Genre in res.Genres)
            {
                XML.CreateNode(xml, Item, "Genre", Genre);
            }
            // From here on the fields go out in a fixed order. Several element names differ from
            // the property names: Series becomes Serie, FormatedPrice becomes FormattedPrice,
            // DetailUrl becomes DetailPageURL and BackImage becomes LargeBackImage.
            XML.CreateNode(xml, Item, "Publisher", res.Publisher);	//< Публикация - Здесь указывается наименование автора, издателя, научного редактора.
            XML.CreateNode(xml, Item, "Serie", res.Series);			//< Серия
            XML.CreateNode(xml, Item, "Edition", res.Edition);		// Издание
            XML.CreateNode(xml, Item, "ISBN", res.ISBN);				//< данные: ISBN
            XML.CreateNode(xml, Item, "ISBN13", res.ISBN13);			//< данные: ISBN-13
            XML.CreateNode(xml, Item, "NumberOfPages", res.NumberOfPages);	//< Объем в страницах
            XML.CreateNode(xml, Item, "PublicationDate", res.PublicationDate);// Год издания
            XML.CreateNode(xml, Item, "Binding", res.Binding);		//< Переплет
            XML.CreateNode(xml, Item, "Weight", res.Weight);			//< Вес
            XML.CreateNode(xml, Item, "Height", res.Height);			//< Размер-Высота
            XML.CreateNode(xml, Item, "Length", res.Length);			//< Размер-Длина
            XML.CreateNode(xml, Item, "Width", res.Width);			//< Размер-Ширина
            XML.CreateNode(xml, Item, "FormattedPrice", res.FormatedPrice);// Цена документа
            XML.CreateNode(xml, Item, "SmallImage", res.SmallImage);			// Маленькое фото
            XML.CreateNode(xml, Item, "DetailPageURL", res.DetailUrl);		// Ссылка на страницу
            XML.CreateNode(xml, Item, "LargeImage", res.LargeImage);			// Большое фото
            XML.CreateNode(xml, Item, "LargeBackImage", res.BackImage);	// Фото обратной стороны
            XML.CreateNode(xml, Item, "Description", res.Description);		// Аннотация	
            XML.CreateNode(xml, Item, "TOC", res.TOC);                // Оглавление         
            XML.CreateNode(xml, Item, "Exception", res.Exception);	// Сообщение об ошибке при поиске
        }
    }

}
