/*
 * Holds one book record as plain settable properties. Authors, genres and tags live in lists that
 * start out empty, so callers can add to them without creating the list first. Two records count
 * as equal when their ProductId values match, whatever their other fields hold.
 */
using System;
using System.Collections.Generic;

namespace AmazonHelper
{
    public class Result
    {
        public Result()
        {
        }

        /// <summary>
        /// An author's name with an optional image address; ToString returns the name alone.
        /// </summary>
        public class Author
        {
            public Author()
            {
            }
            public Author(string name){Name = name;}
            public string Name { get; set; }
            public string ImageURL { get; set; }
            public override String ToString()
            {
                return Name;
            }
        }
        /// <summary>
        /// The setter replaces the whole list, and after setting null, Authors returns null.
        /// </summary>
        List<Author> authors = new List<Author>();
        public List<Author> Authors { get { return authors; } set { authors = value; } }
        List<string> genres = new List<string>();
        public List<string> Genres { get { return genres; } set { genres = value; } }
        List<string> tags = new List<string>();
        public List<string> Tags { get { return tags; } set { tags = value; } }
        public string Description { get; set; }
        public string CategoryId { get; set; }
        public string ProductId { get; set; }
        public string Title { get; set; }
        public string Publisher { get; set; }
        public string Binding { get; set; }
        
        public string PublicationDate { get; set; }
        public string TOC { get; set; }
        public string NumberOfPages { get; set; }
        public string ISBN { get; set; }
        public string ISBN13 { get; set; }
        public string Edition { get; set; }
        public string Length { get; set; }
        public string Weight { get; set; }
        
        /// <summary>
        /// Holds failure text as a string, which SaveResultToXML writes into an Exception element.
        /// </summary>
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
        /// Only ProductId is compared, and every other field is ignored. Two records whose
        /// ProductId values are both null count as equal, and any object that is not a Result is
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            Result res = obj as Result;
            if (res == null) return false;
            if (res.ProductId == this.ProductId) return true;
            return false;
        }
        /// <summary>
        /// The hash code comes from ProductId, so two equal results hash alike and hash-based
        /// collections treat them as duplicates.
        /// </summary>
        public override int GetHashCode()
        {
            return ProductId == null ? 0 : ProductId.GetHashCode();
        }
    }
}
