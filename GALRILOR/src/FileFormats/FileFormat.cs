using System;
using System.Collections.Generic;

namespace SoltaRia.GALRILOR.FileFormats
{
    /// <summary>
    /// The metadata one book file format (LRF, ...) holds; a subclass reads it from the file and
    /// GALRILORBook(ScanFile) takes it over into a new book.
    /// </summary>
    public abstract class FileFormat
    {
        private readonly List<string> _listAuthors = new List<string>();

        public string Title { get; protected set; }
        public string ISBN_10 { get; protected set; }
        public string ISBN_13 { get; protected set; }
        public string Publisher { get; protected set; }
        public string Language { get; protected set; }
        public string Genre { get; protected set; }
        public string Series { get; protected set; }
        public string Description { get; protected set; }
        public string Pages { get; protected set; }
        public DateTime Date { get; protected set; }
        public byte[] Thumb { get; protected set; }

        public List<string> ListAuthors
        {
            get { return _listAuthors; }
        }
    }
}
