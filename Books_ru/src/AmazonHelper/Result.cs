/*
 * Holds the fields scraped for one book, nearly all as raw strings. The lists of authors, genres
 * and tags start out empty rather than null, so callers can add to them directly. Two results
 * count as the same book when their ProductId values are equal, and the hash code follows the same
 * field.
 */
using System;
using System.Collections.Generic;

namespace AmazonHelper
{
    public class Result
    {
        /// <summary>
        /// Each list is created with the object. Its setter allows replacing it with another list,
        /// including null.
        /// </summary>
        List<Author> authors = new List<Author>();

        public List<Author> Authors
        {
            get { return authors; }
            set { authors = value; }
        }

        List<string> genres = new List<string>();

        public List<string> Genres
        {
            get { return genres; }
            set { genres = value; }
        }

        List<string> tags = new List<string>();

        public List<string> Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        public string Description { get; set; }

        public string CategoryId { get; set; }

        public string ProductId { get; set; }

        public string Title { get; set; }                

        public string Publisher { get; set; }

        public string Binding { get; set; }

        public string PublicationDate { get; set; }

        public string TOC { get; set; } // Table of contents.

        public string NumberOfPages { get; set; }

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
        /// ToString shows only Name, so a list of authors displays as names. ImageURL is optional
        /// and may stay null.
        /// </summary>
        public class Author
        {
            
            public Author() { }
            public Author(string name) { Name = name; }

            public string Name { get; set; }

            public string ImageURL { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }



        /// <summary>
        /// Only ProductId is compared. Results with different titles but the same ProductId count
        /// as equal, and so do two results whose ProductId is null.
        /// </summary>
        public override bool Equals(object obj)
        {
            Result r = (Result)obj;
            if (r.ProductId == this.ProductId)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The hash is taken from ProductId, so results that compare equal share a bucket in
        /// hashed collections.
        /// </summary>
        public override int GetHashCode()
        {
            return ProductId == null ? 0 : ProductId.GetHashCode();
        }
    }



}
