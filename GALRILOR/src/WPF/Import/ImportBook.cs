using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;

namespace SoltaRia.GALRILOR.WPF.Import
{
    /// <summary>
    /// One row of an import grid: a book of another database (AEMDBImport, by its Book_Id there)
    /// or of a Google Library export (GLibraryImport, by its Google id). The grids bind its
    /// properties; IsChecked marks the books to save.
    /// </summary>
    public class ImportBook : INotifyPropertyChanged
    {
        private bool _isChecked;
        private Brush _backgroundColor;

        public event PropertyChangedEventHandler PropertyChanged;

        public ImportBook(int bookId)
        {
            Book_Id = bookId;
            ListAuthors = new List<string>();
        }

        public ImportBook(string googleId)
        {
            GBook_Id = googleId;
            ListAuthors = new List<string>();
        }

        public int Book_Id { get; set; }
        public string GBook_Id { get; set; }
        public string GImageURL { get; set; }
        public string Title { get; set; }
        public string ISBN_10 { get; set; }
        public string ISBN_13 { get; set; }
        public List<string> ListAuthors { get; set; }
        public byte[] Thumbs { get; set; }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                NotifyPropertyChanged("IsChecked");
            }
        }

        public Brush BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                _backgroundColor = value;
                NotifyPropertyChanged("BackgroundColor");
            }
        }

        /// <summary>
        /// True when a book of the open catalogue has the same ISBN-13.
        /// </summary>
        public bool IsISBNExists
        {
            get
            {
                return GALRILORBook.CheckIsISBNExists(ISBN_13);
            }
        }

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
