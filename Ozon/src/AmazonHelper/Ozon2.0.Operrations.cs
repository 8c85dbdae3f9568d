using System;
using System.Collections.Generic;
using System.Xml;

namespace AmazonHelper
{
    /// <summary>
    /// Builds the output document: a Books root holding one Item per result.
    /// </summary>
    public static class XML
    {
        #region private functions XML

        /// <summary>
        /// Appends the element even when the text is empty, so every field listed in
        /// SaveResultToXML appears in every Item. Any exception, such as an invalid element name,
        /// is swallowed and nothing is appended.
        /// </summary>
        public static void CreateNode(XmlDocument xml, XmlElement xelement, string ElementName, string ElementText)
        {
            try
            {
                XmlElement myxelem = xml.CreateElement(ElementName);
                if (!string.IsNullOrEmpty(ElementName) && !string.IsNullOrEmpty(ElementText))
                {
                    myxelem.InnerText = ElementText.Trim();
                }
                myxelem.Normalize();
                xelement.AppendChild(myxelem);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unlike the overload above, this one appends nothing when the name or text is empty. An
        /// author with an image URL but no name is therefore left out.
        /// </summary>
        public static void CreateNode(XmlDocument xml, XmlElement xelement, string ElementName, string ElementText,
                                        string AttributeName, string AttributeText)
        {
            if (string.IsNullOrEmpty(ElementName) || string.IsNullOrEmpty(ElementText))
            {
                return;
            }

            try
            {
                XmlElement myxelem = xml.CreateElement(ElementName);

                if (!string.IsNullOrEmpty(ElementName) && !string.IsNullOrEmpty(ElementText))
                {
                    myxelem.InnerText = ElementText.Trim();
                }

                if (!string.IsNullOrEmpty(AttributeName) && !string.IsNullOrEmpty(AttributeText))
                {
                    myxelem.SetAttribute(AttributeName, AttributeText);
                }

                myxelem.Normalize();
                xelement.AppendChild(myxelem);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The declaration only states UTF-8. The bytes actually written depend on how the caller
        /// saves the document.
        /// </summary>
        public static XmlDocument CreateXML()
        {
            XmlDocument Resultxml = new XmlDocument();
            XmlDeclaration node = Resultxml.CreateXmlDeclaration("1.0", encoding: "UTF-8", standalone: null);
            Resultxml.AppendChild(node);

            var xroot = Resultxml.CreateElement("Books");
            Resultxml.AppendChild(xroot);

            return Resultxml;
        }

        /// <summary>
        /// The document must already have a root element, as CreateXML provides. Element names and
        /// their order form the output format. "Serie" and "FormattedPrice" differ from the
        /// property names.
        /// </summary>
        public static void SaveResultToXML(XmlDocument xml, Result res, int numberItem)
        {
            XmlElement items = xml.CreateElement("Item");
            items.SetAttribute("ID", numberItem.ToString());
            xml.DocumentElement.AppendChild(items);

            CreateNode(xml, items, "Title", res.Title);

            foreach (Result.Author author in res.Authors)
            {
                if (!string.IsNullOrEmpty(author.ImageURL))
                {
                    CreateNode(xml, items, "Author", author.Name, "ImageURL", author.ImageURL);
                }
                else
                {
                    CreateNode(xml, items, "Author", author.Name);
                }
            }

            foreach (string genre in res.Genres)
            {
                CreateNode(xml, items, "Genre", genre);
            }

            CreateNode(xml, items, "Publisher", res.Publisher);

            CreateNode(xml, items, "Serie", res.Series);
            CreateNode(xml, items, "Edition", res.Edition);
            CreateNode(xml, items, "ISBN", res.ISBN);
            CreateNode(xml, items, "ISBN13", res.ISBN13);
            CreateNode(xml, items, "NumberOfPages", res.NumberOfPages);
            CreateNode(xml, items, "PublicationDate", res.PublicationDate);
            CreateNode(xml, items, "Binding", res.Binding);
            CreateNode(xml, items, "Weight", res.Weight);
            CreateNode(xml, items, "Height", res.Height);
            CreateNode(xml, items, "Length", res.Length);
            CreateNode(xml, items, "Width", res.Width);

            CreateNode(xml, items, "FormattedPrice", res.FormatedPrice);

            CreateNode(xml, items, "SmallImage", res.SmallImage);
            CreateNode(xml, items, "DetailPageURL", res.DetailUrl);
            CreateNode(xml, items, "LargeImage", res.LargeImage);
            CreateNode(xml, items, "LargeBackImage", res.BackImage);

            CreateNode(xml, items, "Description", res.Description);

            CreateNode(xml, items, "TOC", res.TOC);

            CreateNode(xml, items, "Exception", res.Exception);
        }

        #endregion
    }

    public class Result
    {
        private List<Author> authors = new List<Author>();

        public List<Author> Authors
        {
            get { return authors; }
            set { authors = value; }
        }

        private List<string> genres = new List<string>();

        public List<string> Genres
        {
            get { return genres; }
            set { genres = value; }
        }

        private List<string> tags = new List<string>();

        public List<string> Tags
        {
            get { return tags; }
            set { tags = value; }
        }


        #region Public Properties
        /// <summary>
        ///  Gets the book's description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        ///  Gets the category ID for the item.
        /// </summary>
        public string CategoryId { get; set; }

        /// <summary>
        ///  Gets the product ID for the item.
        /// </summary>
        public string ProductId { get; set; }

        /// <summary>
        ///  Gets the title of the item.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets the book's publisher.
        /// </summary>
        public string Publisher { get; set; }

        /// <summary>
        /// Gets the format of the book (paperback, hardcover, etc.).
        /// </summary>
        public string Binding { get; set; }

        /// <summary>
        /// Gets the book's publication date.
        /// </summary>
        public string PublicationDate { get; set; }

        /// <summary>
        /// Gets the book's table of contents.
        /// </summary>
        public string TOC { get; set; }

        /// <summary>
        /// Gets the book's number of pages.
        /// </summary>
        public string NumberOfPages { get; set; }

        /// <summary>
        /// Gets the book's ISBN-10 number.
        /// </summary>
        public string ISBN { get; set; }

        /// <summary>
        /// Gets the book's ISBN-13 number.
        /// </summary>
        public string ISBN13 { get; set; }

        /// <summary>
        /// Gets the book's edition.
        /// </summary>
        public string Edition { get; set; }

        /// <summary>
        /// gets the book's dimensions
        /// </summary>
        public string Length { get; set; }
        public string Weight { get; set; }

        /// <summary>
        /// gets the book's error
        /// </summary>
        public string Exception { get; set; }

        public string Width { get; set; }
        public string Height { get; set; }


        /// <summary>
        /// Gets the location (as a URL) of the book's small cover image.
        /// </summary>
        public string SmallImage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the location (as a URL) of the book's cover image.
        /// </summary>
        public string LargeImage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the location (as a URL) of the book's back cover image.
        /// </summary>
        public string BackImage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the location (as a URL) of the detail page for the book.
        /// </summary>
        public string DetailUrl
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the book's price.
        /// </summary>
        public String FormatedPrice { get; set; }

        /// <summary>
        /// Gets the book's series name.
        /// </summary>
        public String Series { get; set; }

        #endregion

        public class Author
        {
            /// <summary>
            ///  Initializes a new Author instance with default values.
            /// </summary>
            public Author()
            {
            }

            /// <summary>
            ///  Initializes a new Author instance using the given name.
            /// </summary>
            /// <param name="name">The value to use to initialize the Name property of the new instance.</param>
            public Author(string name)
            {
                Name = name;
            }

            #region Public Properties
            public string Name {get;set;}
        

            /// <summary>
            ///  Gets the image URL for the author.
            /// </summary>
            public string ImageURL {get; set;}


            /// <summary>
            ///  Returns a String representation of the current Author instance.
            /// </summary>
            /// <returns>String representation of this object.</returns>
            public override string ToString()
            {
                return Name;
            }
            #endregion
        }

        #region Overrides
        /// <summary>
        /// Two results are equal when their ProductId strings match, including both null. obj must
        /// be a non-null Result: another type fails the cast, and null fails when ProductId is
        /// read.
        /// </summary>
        public override bool Equals(object obj)
        {
            Result item = (Result)obj;

            if (item.ProductId == ProductId)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }

}
