using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using SoltaRia.GALRILOR.FileFormats;

namespace SoltaRia.GALRILOR.Scan
{
    /// <summary>
    /// One book file found by a scan (or the file of a marked book): what it was recognised as, the
    /// ISBNs found in its name and text, and the metadata its format holds.
    /// </summary>
    public class ScanFile : INotifyPropertyChanged
    {
        private bool _isChecked;
        private FileState _scanFileState;
        private string _isbn13;
        private object _thumbnail;

        public ScanFile(string path)
            : this(path, new FileInfo(path).Length, false)
        {
        }

        public ScanFile(string path, long size, bool isChecked)
        {
            FullPath = path;
            Name = Path.GetFileNameWithoutExtension(path);
            Size = size;
            _isChecked = isChecked;
            lstISBNs13 = new List<string>();
        }

        public string FullPath { get; private set; }
        public string Name { get; private set; }
        public long Size { get; private set; }

        /// <summary>
        /// Set by SetISBNs(true) for the formats the program reads (LRF); otherwise null.
        /// </summary>
        public FileFormat FileMetaData { get; private set; }

        /// <summary>
        /// Every valid ISBN found, in 13-digit form, the file name's first.
        /// </summary>
        public List<string> lstISBNs13 { get; private set; }

        public string ToolTip
        {
            get
            {
                FileInfo fi = new FileInfo(FullPath);
                return string.Format("{0}\n{1}: {2}\n{3}: {4}", FullPath, StringResources.ScanFile_datecreate, fi.CreationTime,
                    StringResources.ScanFile_datemod, fi.LastWriteTime);
            }
        }

        /// <summary>
        /// The chosen ISBN: the first one found unless the user picks another of lstISBNs13.
        /// </summary>
        public string ISBN13
        {
            get { return _isbn13 ?? (lstISBNs13.Count > 0 ? lstISBNs13[0] : string.Empty); }
            set
            {
                _isbn13 = value;
                NotifyPropertyChanged("ISBN13");
                NotifyPropertyChanged("ISBN10");
            }
        }

        public string ISBN10
        {
            get { return string.IsNullOrEmpty(ISBN13) ? string.Empty : ISBN.ConvertISBN13toISBN10(ISBN13); }
        }

        public FileState ScanFileState
        {
            get { return _scanFileState; }
            set
            {
                _scanFileState = value;
                NotifyPropertyChanged("ScanFileState");
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                NotifyPropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// A byte[] thumbnail from the file itself, or the path of a cover image beside it.
        /// </summary>
        public object Thumbnail
        {
            get { return _thumbnail; }
            set
            {
                _thumbnail = value;
                NotifyPropertyChanged("Thumbnail");
            }
        }

        /// <summary>
        /// Adds the ISBNs found in the file name, then in the file: the text of .txt files, the info
        /// block of .lrf files. With readMetaData the LRF metadata (title, authors...) is kept too.
        /// </summary>
        public void SetISBNs(bool readMetaData)
        {
            AddISBN(ISBN.GetISBNfromFileName(Name));

            List<string> found = null;
            switch (Path.GetExtension(FullPath).ToLower())
            {
                case ".txt":
                    found = GetISBNsfromTXT.GetISBNFromTXT(FullPath).ISBNs;
                    break;
                case ".lrf":
                    LRFFile lrf = new LRFFile(FullPath);
                    found = lrf.GetISBNFromLRF().ISBNs;
                    if (readMetaData)
                        FileMetaData = lrf;
                    if (Thumbnail == null && lrf.Thumb != null)
                        Thumbnail = lrf.GetByteImagefromLRF();
                    break;
            }
            if (found != null)
                foreach (string isbn in found)
                    AddISBN(isbn);

            NotifyPropertyChanged("lstISBNs13");
            NotifyPropertyChanged("ISBN13");
            NotifyPropertyChanged("ISBN10");
        }

        private void AddISBN(string isbn)
        {
            if (string.IsNullOrEmpty(isbn))
                return;
            if (isbn.Length == 10)
                isbn = ISBN.ConvertISBN10toISBN13(isbn);
            if (!lstISBNs13.Contains(isbn))
                lstISBNs13.Add(isbn);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
