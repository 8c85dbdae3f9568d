using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using SoltaRia.GALRILOR.Properties;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// One row of the batch rename: a book's file and covers, and the paths the template in
    /// App.RENAME_TEMPLATE gives them. Tags: &lt;Title&gt;, &lt;Subtitle&gt;, &lt;Authors&gt;,
    /// &lt;Publisher&gt;, &lt;Genre&gt;, &lt;Series&gt;, &lt;Edition&gt;, &lt;Lang&gt;,
    /// &lt;ISBN-10&gt;, &lt;ISBN-13&gt;, &lt;Date&gt;; an unknown tag is dropped.
    /// </summary>
    public class RenameBook : INotifyPropertyChanged
    {
        private bool _isChecked = true;
        private bool _isDuplicate;
        private string _newPath = string.Empty;

        public DataSet1.BooksRow BooksRow { get; set; }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                NotifyPropertyChanged("IsChecked");
            }
        }

        public bool IsDuplicate
        {
            get { return _isDuplicate; }
            set
            {
                _isDuplicate = value;
                NotifyPropertyChanged("IsDuplicate");
            }
        }

        public string OldPath
        {
            get { return GALRILORBook.GetBookFile(BooksRow); }
        }

        public string NewPath
        {
            get { return _newPath; }
            set
            {
                _newPath = value;
                NotifyPropertyChanged("NewPath");
            }
        }

        public string OldFrontCoverPath
        {
            get { return GALRILORBook.GetFullFrontCover(BooksRow); }
        }

        public string NewFrontCoverPath { get; set; }

        public string OldBackCoverPath
        {
            get { return GALRILORBook.GetFullBackCover(BooksRow); }
        }

        public string NewBackCoverPath { get; set; }

        public void RenameByTemplate()
        {
            NewPath = RenameFileByTemplate(BooksRow, OldPath);
        }

        public string RenameFileByTemplate(DataSet1.BooksRow bookrow, string path)
        {
            return RenameFileByTemplate(bookrow, path, false);
        }

        /// <summary>
        /// The path the template gives the file: renaming keeps its folder, copying and moving
        /// (operations 1 and 2) put it in TableView_RenameFiles_Folder. A back cover gets "_back"
        /// so it does not take the front cover's name. An empty path or result keeps the old path.
        /// </summary>
        public string RenameFileByTemplate(DataSet1.BooksRow bookrow, string path, bool isBack)
        {
            if (string.IsNullOrEmpty(path))
                return string.Empty;

            ObservableCollection<DataSet1.AuthorsRow> authors = new ObservableCollection<DataSet1.AuthorsRow>(
                bookrow.GetBook_AuthorRows().Select(ba => ba.GetParentRow("Authors_Book_Author") as DataSet1.AuthorsRow).Where(a => a != null));

            string name = (App.RENAME_TEMPLATE ?? string.Empty)
                .Replace("<Title>", bookrow.IsTitleNull() ? string.Empty : bookrow.Title)
                .Replace("<Subtitle>", bookrow.IsSubtitleNull() ? string.Empty : bookrow.Subtitle)
                .Replace("<Authors>", GetAuthors(authors))
                .Replace("<Publisher>", string.Format("{0}", bookrow["Publisher"]))
                .Replace("<Genre>", string.Format("{0}", bookrow["Genre"]))
                .Replace("<Series>", string.Format("{0}", bookrow["Series"]))
                .Replace("<Edition>", string.Format("{0}", bookrow["Edition"]))
                .Replace("<Lang>", string.Format("{0}", bookrow["Lang"]))
                .Replace("<ISBN-10>", string.Format("{0}", bookrow["ISBN_10"]))
                .Replace("<ISBN-13>", string.Format("{0}", bookrow["ISBN_13"]))
                .Replace("<Date>", bookrow.IsDateNull() ? string.Empty : bookrow.Date.ToString("yyyy-MM-dd"));
            name = Regex.Replace(name, "<[^<>]*>", string.Empty);
            foreach (char ch in Path.GetInvalidFileNameChars())
                name = name.Replace(ch.ToString(), string.Empty);
            name = name.Trim();
            if (name.Length == 0)
                return path;

            string folder = Path.GetDirectoryName(path);
            if (Settings.Default.TableView_RenameFiles_NumberOperation != 0 && !string.IsNullOrEmpty(Settings.Default.TableView_RenameFiles_Folder))
                folder = Settings.Default.TableView_RenameFiles_Folder;
            return Path.Combine(folder, name + (isBack ? "_back" : string.Empty) + Path.GetExtension(path));
        }

        /// <summary>
        /// Every author's name as stored, joined by "; " (a stored name may hold a comma).
        /// </summary>
        public static string GetAllAuthors(ObservableCollection<DataSet1.AuthorsRow> authors)
        {
            return string.Join("; ", authors.Where(a => a != null && !a.IsNull("Name")).Select(a => a.Name.Trim()).ToArray());
        }

        /// <summary>
        /// The authors as read, "Last, First" turned into "First Last", joined by ", ".
        /// </summary>
        public static string GetAuthors(ObservableCollection<DataSet1.AuthorsRow> authors)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataSet1.AuthorsRow a in authors.Where(a => a != null && !a.IsNull("Name")))
            {
                string[] str = a.Name.Split(',');
                if (sb.Length != 0)
                    sb.Append(", ");
                sb.Append(str.Length > 1 ? string.Format("{0} {1}", str[1].Trim(), str[0].Trim()) : a.Name.Trim());
            }
            return sb.ToString();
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
