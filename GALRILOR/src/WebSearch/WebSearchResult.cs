using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// One book found by a web-search plugin, as XMLSearchHelper reads it from the plugin's XML; the
    /// web-search windows show, merge and save it. Description and TOC tell of their changes, since
    /// the merge window writes them in code while its boxes are bound to them.
    /// </summary>
    public class WebSearchResult : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private string description, toc;

        public WebSearchResult()
        {
            ListAuthors = new List<string>();
            ListGenres = new List<string>();
        }

        /// <summary>
        /// Adds an author the way the catalogue stores names, "Last, First": "Frank Herbert" becomes
        /// "Herbert, Frank". A name that has a comma already, or is one word, is added as it is; a
        /// name already in the list is not added again.
        /// </summary>
        public static void AddAuthorViseVersa(string author, List<string> listAuthors)
        {
            author = author.Trim();
            int last = author.LastIndexOf(' ');
            if (!author.Contains(",") && last > 0)
                author = string.Format("{0}, {1}", author.Substring(last + 1), author.Substring(0, last));
            if (!string.IsNullOrEmpty(author) && !listAuthors.Contains(author))
                listAuthors.Add(author);
        }

        /// <summary>
        /// Brings every name of ListAuthors to the "Last, First" form, after the list was edited.
        /// </summary>
        public void UpdateAuthors()
        {
            List<string> authors = new List<string>(ListAuthors);
            ListAuthors.Clear();
            foreach (string author in authors)
                AddAuthorViseVersa(author, ListAuthors);
        }

        /// <summary>
        /// The file name for downloaded covers: ISBN-10, else ISBN-13, else the title, without
        /// characters invalid in file names.
        /// </summary>
        public string SaveFileName
        {
            get
            {
                string ret = !string.IsNullOrEmpty(ISBN_10) ? ISBN_10 : !string.IsNullOrEmpty(ISBN_13) ? ISBN_13 : Title ?? string.Empty;
                foreach (char ch in Path.GetInvalidFileNameChars())
                    ret = ret.Replace(ch.ToString(), string.Empty);
                return ret;
            }
        }

        public string Book_Id { get; set; }
        public string SourceSite { get; set; }
        public string Title { get; set; }
        public List<string> ListAuthors { get; set; }
        public List<string> ListGenres { get; set; }
        public string Publisher { get; set; }
        public string PublisherImage { get; set; }
        public string Serie { get; set; }
        public string Edition { get; set; }
        public System.DateTime Date { get; set; }
        public string ISBN_10 { get; set; }
        public string ISBN_13 { get; set; }
        public string Pages { get; set; }
        public string Paperback { get; set; }
        public string Price { get; set; }
        public string Web_Links { get; set; }
        public string Weight { get; set; }
        public string Height { get; set; }
        public string Width { get; set; }
        public string Lenght { get; set; }
        public string Description
        {
            get { return description; }
            set { description = value; OnPropertyChanged("Description"); }
        }
        public string TOC
        {
            get { return toc; }
            set { toc = value; OnPropertyChanged("TOC"); }
        }
        public string Thumb { get; set; }
        public byte[] ByteThumb { get; set; }
        public string FrontCover { get; set; }
        public string FrontCoverUrl { get; set; }
        public string BackCover { get; set; }
        public string BackCoverUrl { get; set; }

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
