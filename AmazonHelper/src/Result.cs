/*
 * Flat record for one product: ItemToResult fills it from a service item, the page-scraping passes
 * in AmazonBase add genres, tags, authors and an author image, and XML.SaveResultToXML writes it
 * out. Every member is a plain get/set with no checks; strings start as null, while the three
 * lists start empty.
 */
using System;
using System.Collections.Generic;


namespace AmazonHelper
{
    public class Result
    {
        /// <summary>
        /// Starts empty, never null, so ItemToResult can Clear it and Searching can test Count == 0
        /// to decide whether to scrape authors from the page.
        /// </summary>
        private List<Author> authors = new List<Author>();

        private List<string> genres = new List<string>();

        /// <summary>
        /// Searching and ItemToResult replace Genres and Tags with new lists built from scraped
        /// arrays rather than adding to these.
        /// </summary>
        private List<string> tags = new List<string>();
        private string _Description, _CategoryId, _ProductId, _Title, _Publisher, _Binding, _PublicationDate, _TOC, _NumberOfPages, _ISBN, _ISBN13, _Edition;
        private string _Length, _Weight, _Exception, _Width, _Height, _SmallImage, _LargeImage, _BackImage, _DetailUrl, _price, _series;
        private string _Identificator, _Language, _Rating;

        public List<Author> Authors
        {
            get { return authors; }
            set { authors = value; }
        }

        public List<string> Genres
        {
            get { return genres; }
            set { genres = value; }
        }

        public List<string> Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        /// <summary>
        /// ItemToResult keeps the longest text among the items of the "Product Description" review;
        /// texts of length 40 and 120 leave the 120-character one.
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string CategoryId
        {
            get { return _CategoryId; }
            set { _CategoryId = value; }
        }

        /// <summary>
        /// The ASIN; AmazonBase.WebSite looks the result up by this value to find its host, and the
        /// scrape URLs end with it.
        /// </summary>
        public string ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        public string Publisher
        {
            get { return _Publisher; }
            set { _Publisher = value; }
        }

        public string Binding
        {
            get { return _Binding; }
            set { _Binding = value; }
        }

        public string PublicationDate
        {
            get { return _PublicationDate; }
            set { _PublicationDate = value; }
        }

        public string TOC
        {
            get { return _TOC; }
            set { _TOC = value; }
        }

        public string NumberOfPages
        {
            get { return _NumberOfPages; }
            set { _NumberOfPages = value; }
        }

        public string ISBN
        {
            get { return _ISBN; }
            set { _ISBN = value; }
        }

        public string ISBN13
        {
            get { return _ISBN13; }
            set { _ISBN13 = value; }
        }

        public string Edition
        {
            get { return _Edition; }
            set { _Edition = value; }
        }

        /// <summary>
        /// Length, Weight, Width and Height are "" rather than null when the package dimension is
        /// missing, and SaveResultToXML leaves blank ones out.
        /// </summary>
        public string Length
        {
            get { return _Length; }
            set { _Length = value; }
        }
        public string Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }

        public string Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }

        public string Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        public string Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
        public string SmallImage
        {
            get { return _SmallImage; }
            set { _SmallImage = value; }
        }

        public string LargeImage
        {
            get { return _LargeImage; }
            set { _LargeImage = value; }
        }

        /// <summary>
        /// Derived from LargeImage by string replacements in ItemToResult, so it is "" when there
        /// is no large image.
        /// </summary>
        public string BackImage
        {
            get { return _BackImage; }
            set { _BackImage = value; }
        }

        /// <summary>
        /// Its scheme and host give WebSite the base for the /dp/ and /tags/ pages, SearchInside
        /// downloads this URL itself, and it is written out as Source.
        /// </summary>
        public string DetailUrl
        {
            get { return _DetailUrl; }
            set { _DetailUrl = value; }
        }
        public string FormatedPrice
        {
            get { return _price; }
            set { _price = value; }
        }
        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }

        public string Identificator
        {
            get { return _Identificator; }
            set { _Identificator = value; }
        }
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        public string Rating
        {
            get { return _Rating; }
            set { _Rating = value; }
        }

		public class Author
        {
            string _name;

            public Author()
            {

            }
            public Author(string name)
            {
                this._name = name;
            }
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            /// <summary>
            /// Set only for the first author, by SearchInside, when an author image is found;
            /// otherwise null.
            /// </summary>
            public string ImageURL
            {
                get;
                set;
            }
            /// <summary>
            /// Returns the raw name, possibly null; SaveResultToXML compares this with "" to pick a
            /// branch, and a null name counts as non-empty.
            /// </summary>
            public override string ToString()
            {
                return this._name;
            }
        }
    }
}
