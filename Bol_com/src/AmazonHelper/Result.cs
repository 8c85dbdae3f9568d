/*
 * Holds the book data scraped for one search hit, as plain string properties plus lists of
 * authors, genres and tags, with equality defined by ProductId so two results with the same
 * ProductId count as the same item.
 */
using System;
using System.Collections.Generic;

namespace AmazonHelper
{
    public class Result
    {
        public string Description { get; set; }

        public string CategoryId { get; set; }

        public string ProductId { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The lists start empty, so callers can Add to them or loop over them without creating
        /// them first.
        /// </summary>
        private List<Author> authors = new List<Author>();
        public List<Author> Authors { get { return authors; } set { authors = value; } }

        public string Publisher { get; set; }

        public string Binding { get; set; }

        /// <summary>
        /// Stored as text; the Bol_com scraper fills it as year-month-01.
        /// </summary>
        public string PublicationDate { get; set; }

        public string TOC { get; set; }

        public string NumberOfPages { get; set; }

        private List<string> genres = new List<string>();
        public List<string> Genres { get { return genres; } set { genres = value; } }

        private List<string> tags = new List<string>();
        public List<string> Tags { get { return tags; } set { tags = value; } }

        public string ISBN { get; set; }
        public string ISBN13 { get; set; }

        public string Edition { get; set; }

        public string Length { get; set; }
        public string Weight { get; set; }
        public string Exception { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }

        public string SmallImage { get; set; }

        public string LargeImage { get; set; }

        public string BackImage { get; set; }

        public string DetailUrl { get; set; }

        public string FormatedPrice { get; set; }

        public string Series { get; set; }

        public string Identificator { get; set; }

        public string Language { get; set; }

        public string Rating { get; set; }

        /// <summary>
        /// Two results compare equal when their ProductId values match, including when both are
        /// null.
        /// </summary>
        public override bool Equals(object obj)
        {
            Result r = (Result)obj;
            if (r.ProductId == ProductId)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The hash code comes from ProductId, so results equal by ProductId land in the same
        /// hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return ProductId == null ? 0 : ProductId.GetHashCode();
        }

        /// <summary>
        /// Holds one contributor's name with an optional picture link; ToString yields the name, so
        /// a list of authors displays as names.
        /// </summary>
        public class Author
        {
            public Author()
            {
            }

            public Author(string name)
            {
                Name = name;
            }

            public string Name { get; set; }

            public string ImageURL { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
