/*
 * Builds the result document: CreateXML makes a document holding only a declaration, and
 * SaveResultToXML then writes one Result's fields as child elements of that document's root
 * element through the two CreateNode helpers. Title, Identificator, BackImage, the two Covers and
 * Source are written even when null; other text fields only when non-blank, then an AuthorList and
 * one Subject per tag. Each call appends straight to the same root, so several results end up as
 * one flat run of elements in call order.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace AmazonHelper
{
    /// <summary>
    /// Stateless helpers; every method takes the document to write into, and nodes must be created
    /// by that same document before they are appended.
    /// </summary>
    public static class XML
    {
        /// <summary>
        /// Создание ноды XML без атрибутов
        /// </summary>
        /// <param name="xml">XmlDoc</param>
        /// <param name="xelement">Родительская нода</param>
        /// <param name="ElementName">Название элемента</param>
        /// <param name="ElementText">Текст элемента</param>
        public static void CreateNode(XmlDocument xml, XmlElement xelement, string ElementName, string ElementText)
        {
            // The element is created by the owning document, since AppendChild rejects nodes that
            // belong to another document.
            XmlElement root = xml.CreateElement(ElementName);
            root.InnerText = ElementText;
            // Appended last among the parent's children, so the output keeps call order.
            xelement.AppendChild(root);
        }

        /// <summary>
        /// Создание ноды XML с атрибутом
        /// </summary>
        /// <param name="xml">XmlDoc</param>
        /// <param name="xelement">Родительская нода</param>
        /// <param name="ElementName">Название элемента</param>
        /// <param name="ElementText">Текст элемента</param>
        /// <param name="AttributeName">Название атрибута</param>
        /// <param name="AttributeText">Занчение атрибута</param>
        public static void CreateNode(XmlDocument xml, XmlElement xelement, string ElementName, string ElementText, string AttributeName, string AttributeText)
        {
            XmlElement root = xml.CreateElement(ElementName);
            root.InnerText = ElementText;
            // Passing "" as the attribute name makes this behave like the four-argument overload.
            if (AttributeName != "")
            {
                // добавляем атрибут
                XmlAttribute attr = xml.CreateAttribute(AttributeName);
                // AttributeText is stored as given, with no check that it is non-empty.
                attr.Value = AttributeText;
                // добаляем узел
                root.Attributes.Append(attr);
            }
            xelement.AppendChild(root);
        }

        /// <summary>
        /// Созадние XmlDocument
        /// </summary>
        /// <returns>Возвращает XmlDocument </returns>
        public static XmlDocument CreateXML()
        {
            // Only the declaration is added (version 1.0, utf-8, standalone omitted); no root
            // element is created here.
            XmlDocument xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "utf-8", ""));
            return xml;
        }
		
		/// <summary>
        /// Сохраняет результаты парсинга по одному итему во временный XML-файл 
        /// </summary>
        /// <param name="xml">Результат созадния временного XML-файла</param>
        /// <param name="res">Результат парсинга (List<Result>)</param>
        /// <param name="numberItem">Итерация элемента в res</param>
        public static void SaveResultToXML(XmlDocument xml, Result res, int numberItem)
        {
            // создаем родительскую ноду
            XmlElement xnode = xml.DocumentElement;

            // Title
            CreateNode(xml, xnode, "Title", res.Title);
            // Identificator
            CreateNode(xml, xnode, "Identificator", res.Identificator);
            // BackImage
            CreateNode(xml, xnode, "BackImage", res.BackImage);
            // LargeImage
            CreateNode(xml, xnode, "Cover", res.LargeImage, "Size", "Large");
            // SmallImage
            CreateNode(xml, xnode, "Cover", res.SmallImage, "Size", "Small");

            // TOC  содержание
            if ((res.TOC != null) && (res.TOC.Trim() != "")) 
            {
                // From here on each optional field is written only when non-null and not just
                // whitespace; "  " is skipped, while " 12 " is written untrimmed.
                CreateNode(xml, xnode, "TOC", res.TOC);
            }

            // PublicationDate 
            if ((res.PublicationDate != null) && (res.PublicationDate.Trim() != "")) 
            {
                CreateNode(xml, xnode, "PublicationDate", res.PublicationDate);            
            }

            // ISBN-10 IdentifierType = ISBN10
            if ((res.ISBN != null) && (res.ISBN.Trim() != "")) 
            {       
                // ISBN-10 and ISBN-13 share the Identifier element name and differ only by the
                // IdentifierType attribute.
                CreateNode(xml, xnode, "Identifier", res.ISBN,"IdentifierType", "ISBN10");             
            }

            // ISBN-13 IdentifierType = ISBN13
            if ((res.ISBN13 != null) && (res.ISBN13.Trim() != ""))
            {
                // An item with both numbers gets two Identifier elements, ISBN10 first.
                CreateNode(xml, xnode, "Identifier", res.ISBN13, "IdentifierType", "ISBN13");
            }

            // Source 
            CreateNode(xml, xnode, "Source", res.DetailUrl);

            //MSRP  Розничная рекомендуемая цена
            if ((res.FormatedPrice != null) && (res.FormatedPrice.Trim() != ""))
            { 
                // FormatedPrice holds the list price and is written as MSRP.
                CreateNode(xml, xnode, "MSRP", res.FormatedPrice);          
            }

            //BindingType
            if ((res.Binding != null) && (res.Binding.Trim() != ""))
            {
                CreateNode(xml, xnode, "BindingType", res.Binding);   
            }

            // Language
            if ((res.Language != null) && (res.Language.Trim() != ""))
            {
                // Language is written only if set; ItemToResult does not fill it.
                CreateNode(xml, xnode, "Language", res.Language);   
            }

            // Pages
            if ((res.NumberOfPages != null) && (res.NumberOfPages.Trim() != ""))
            {
                // NumberOfPages is a string and is written as Pages without parsing.
                CreateNode(xml, xnode, "Pages", res.NumberOfPages);
            }

            // Edition
            if ((res.Edition != null) && (res.Edition.Trim() != ""))
            {
                CreateNode(xml, xnode, "Edition", res.Edition);
            }
            // Width
            if ((res.Width != null) && (res.Width.Trim() != ""))
            {
                // Dimensions come from the package dimensions; ItemToResult stores "" for missing
                // ones, which these checks skip.
                CreateNode(xml, xnode, "Width", res.Width);
            }

            // Height
            if ((res.Height != null) && (res.Height.Trim() != ""))
            {
                CreateNode(xml, xnode, "Height", res.Height);
            }

            // Title
            if ((res.Title != null) && (res.Title.Trim() != ""))
            {
                CreateNode(xml, xnode, "Title", res.Title);
            }

            // Weight
            if ((res.Weight != null) && (res.Weight.Trim() != ""))
            {
                CreateNode(xml, xnode, "Weight", res.Weight);
            }

            // Length
            if ((res.Length != null) && (res.Length.Trim() != ""))
            {
                CreateNode(xml, xnode, "Length", res.Length);
            }

            // PublisherList
            if ((res.Publisher != null) && (res.Publisher.Trim() != ""))
            {
                // Publisher becomes PublisherList, a single text element despite the name.
                CreateNode(xml, xnode, "PublisherList", res.Publisher);
            }

            // Series
            if ((res.Series != null) && (res.Series.Trim() != ""))
            {
                CreateNode(xml, xnode, "Series", res.Series);
            }

            // Authors
            if ((res.Authors != null) && (res.Authors.Count > 0))
            {
                // узел AuthorList
                XmlElement element = xml.CreateElement("AuthorList");

                // Добавляем итерацию авторов
                foreach (Result.Author it in res.Authors)
                {
                    // имя автора
                    XmlElement elementInAuthor = xml.CreateElement("Author");
                    // Author holds the name; a separate AuthorResult sibling follows inside
                    // AuthorList, so its children alternate Author, AuthorResult.
                    elementInAuthor.InnerText = it.Name;
                    // Добавляем атрибут Role для имени автора
                    XmlAttribute attr = xml.CreateAttribute("Role");
                    // Every author gets the fixed role "author".
                    attr.Value = "author";
                    elementInAuthor.Attributes.Append(attr);

                    // Добаляем узел с именем автора
                    element.AppendChild(elementInAuthor);

                    // если есть имя автора
                    if (it.ToString() != "")
                    {
                        // Both branches build the same AuthorResult apart from the first ImageURL
                        // value, which the second ImageURL append replaces.
                        XmlElement elementResult = null;
                        XmlAttribute attrResult = null;

                        // отдельна нода с инфомацие о авторе AuthorResult
                        elementResult = xml.CreateElement("AuthorResult");

                        // Добавляем источник 
                        // Source
                        attrResult = xml.CreateAttribute("Source");
                        // Source is the fixed value WebCatalog for every author.
                        attrResult.Value = "WebCatalog";
                        elementResult.Attributes.Append(attrResult);

                        // URL
                        attrResult = xml.CreateAttribute("ImageURL");
                        // ImageURL is null unless SearchInside found an image for the first
                        // author.
                        attrResult.Value = it.ImageURL;
                        elementResult.Attributes.Append(attrResult);

                        // имя автора (еще раз)
                        attr = xml.CreateAttribute("AuthorString");
                        // The name appears twice, as Author text and as this AuthorString
                        // attribute.
                        attr.Value = it.Name;
                        elementResult.Attributes.Append(attr);

                        // URL дублируем (как это глупо)
                        attrResult = xml.CreateAttribute("ImageURL");
                        // Appending an attribute whose name is already present removes the earlier
                        // one and adds this one at the end, so AuthorResult ends with a single
                        // ImageURL after AuthorString.
                        attrResult.Value = it.ImageURL;
                        elementResult.Attributes.Append(attrResult);


                        attr = xml.CreateAttribute("ExtractDate");
                        // Date of writing, in the current culture's short date format, not a date
                        // taken from the product.
                        attr.Value = DateTime.Now.ToShortDateString();
                        elementResult.Attributes.Append(attr);

                        // Добавляем AuthorResult
                        element.AppendChild(elementResult);
                    }
                    else
                    {
                        // Reached only when the name is exactly ""; a name of spaces still takes
                        // the branch above.
                        XmlElement elementResult = null;
                        XmlAttribute attrResult = null;

                        // отдельна нода с инфомацие о авторе AuthorResult
                        elementResult = xml.CreateElement("AuthorResult");

                        // Добавляем источник 
                        attrResult = xml.CreateAttribute("Source");
                        attrResult.Value = "WebCatalog";
                        elementResult.Attributes.Append(attrResult);

                        // URL
                        attrResult = xml.CreateAttribute("ImageURL");
                        // Replaced by the second ImageURL append below, so the final value is the
                        // author's ImageURL as in the other branch.
                        attrResult.Value = "";
                        elementResult.Attributes.Append(attrResult);

                        // имя автора (еще раз)
                        attr = xml.CreateAttribute("AuthorString");
                        attr.Value = it.Name;
                        elementResult.Attributes.Append(attr);

                        // URL дублируем (как это глупо)
                        attrResult = xml.CreateAttribute("ImageURL");
                        attrResult.Value = it.ImageURL;
                        elementResult.Attributes.Append(attrResult);

                        attr = xml.CreateAttribute("ExtractDate");
                        attr.Value = DateTime.Now.ToShortDateString();
                        // Same current-culture short date as in the other branch.
                        elementResult.Attributes.Append(attr);

                        // Добавляем AuthorResult
                        element.AppendChild(elementResult);
                    }
                        
                }

                // Добавляем AuthorList
                xnode.AppendChild(element);
            }

            // Subject
            if ((res.Tags != null) && (res.Tags.Count > 0))
            {
                // Tags, not Genres, become Subject elements, one per tag in list order; duplicates
                // are written twice.
                foreach (string item in res.Tags)
                {
                    CreateNode(xml, xnode, "Subject", item);
                }
            }
            // Добавляем ноды в базовый элемент Item
            xml.AppendChild(xnode);
        }

    }
}
