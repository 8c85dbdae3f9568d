/*
 * Holds one book record, with text fields plus lists of authors, genres and tags. A search fills
 * it and the XML writer turns it into one Item element. The lists start empty so callers can add
 * to them at once, though their setters accept any replacement. Equality and the hash both depend
 * only on ProductId, so two records with the same ProductId count as one book whatever their other
 * fields hold.
 */
using System.Collections.Generic;

namespace AmazonHelper
{
    public class Result
    {
        /// <summary>
        /// Список авторов книги
        /// </summary>
        private List<Author> authors = new List<Author>();
        /// <summary>
        /// The search adds one Author per author node it finds, without checking for duplicates.
        /// </summary>
        public List<Author> Authors
        {
            get { return authors; }
            set { authors = value; }
        }

        /// <summary>
        /// Список жанров
        /// </summary>
        private List<string> genres = new List<string>();
        public List<string> Genres
        {
            get { return genres; }
            set { genres = value; }
        }

        /// <summary>
        /// Список тэгов
        /// </summary>
        private List<string> tags = new List<string>();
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
        public string TOC { get; set; }
        public string NumberOfPages { get; set; }
        public string ISBN { get; set; }
        public string ISBN13 { get; set; }
        public string Edition { get; set; }
        /// <summary>
        /// Size and weight values are text. The Isbndb search fills them with whole numbers of
        /// hundredths, so 4.8 lb is stored as "480".
        /// </summary>
        public string Length { get; set; }
        public string Weight { get; set; }
        /// <summary>
        /// This field holds an error message for the record, and the XML writer emits it as an
        /// Exception element.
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

        /// <summary>
        /// Уникальный ID
        /// </summary>
        public string Identificator { get; set; }
        /// <summary>
        /// Язык
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// Рейтинг (0, 1, 2, 3, 4, 5)
        /// </summary>
        public string Rating { get; set; }

        /// <summary>
        /// Only ProductId is compared, using string equality, so two records whose ProductId is
        /// null are also equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            Result res = (Result)obj;
            if (res.ProductId == this.ProductId) return true;
            return false;
        }

        /// <summary>
        /// The hash comes from ProductId, so equal results hash the same and hash-based
        /// collections treat them as duplicates.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ProductId == null ? 0 : this.ProductId.GetHashCode();
        }

        /// <summary>
        /// Holds one author of a book. The XML writer adds the image URL as an attribute only when
        /// it is non-empty.
        /// </summary>
        public class Author
        {
            /// <summary>
            /// Имя автора
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// URL фотографии автора
            /// </summary>
            public string ImageURL { get; set; }
            public Author()
            {
            }
            public Author(string name)
            {
                this.Name = name;
            }
            /// <summary>
            /// Returns only the name, so an author with a null name prints as null.
            /// </summary>
            public override string ToString()
            {
                return this.Name;
            }
        }
    }
}
