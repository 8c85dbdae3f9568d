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

            string name = FillTemplate(App.RENAME_TEMPLATE, bookrow.IsTitleNull() ? string.Empty : bookrow.Title,
                bookrow.IsSubtitleNull() ? string.Empty : bookrow.Subtitle, GetAuthors(authors), bookrow["Publisher"], bookrow["Genre"],
                bookrow["Series"], bookrow["Edition"], bookrow["Lang"], bookrow["ISBN_10"], bookrow["ISBN_13"],
                bookrow.IsDateNull() ? DateTime.MinValue : bookrow.Date);
            if (name.Length == 0)
                return path;

            string folder = Path.GetDirectoryName(path);
            if (Settings.Default.TableView_RenameFiles_NumberOperation != 0 && !string.IsNullOrEmpty(Settings.Default.TableView_RenameFiles_Folder))
                folder = Settings.Default.TableView_RenameFiles_Folder;
            return Path.Combine(folder, name + (isBack ? "_back" : string.Empty) + Path.GetExtension(path));
        }

        /// <summary>
        /// A file name from a template: the tags filled with the book's values, an unknown tag dropped,
        /// and the characters a file name can't hold left out. The batch rename and the edit form's
        /// rename both name files through it.
        /// </summary>
        public static string FillTemplate(string template, string title, string subtitle, string authors, object publisher, object genre,
            object series, object edition, object lang, object isbn10, object isbn13, DateTime date)
        {
            string name = (template ?? string.Empty)
                .Replace("<Title>", title)
                .Replace("<Subtitle>", subtitle)
                .Replace("<Authors>", authors)
                .Replace("<Publisher>", string.Format("{0}", publisher))
                .Replace("<Genre>", string.Format("{0}", genre))
                .Replace("<Series>", string.Format("{0}", series))
                .Replace("<Edition>", string.Format("{0}", edition))
                .Replace("<Lang>", string.Format("{0}", lang))
                .Replace("<ISBN-10>", string.Format("{0}", isbn10))
                .Replace("<ISBN-13>", string.Format("{0}", isbn13))
                .Replace("<Date>", date == DateTime.MinValue ? string.Empty : date.ToString("yyyy-MM-dd"));
            name = Regex.Replace(name, "<[^<>]*>", string.Empty);
            foreach (char ch in Path.GetInvalidFileNameChars())
                name = name.Replace(ch.ToString(), string.Empty);
            return name.Trim();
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
                if (sb.Length != 0)
                    sb.Append(", ");
                sb.Append(FirstLast(a.Name));
            }
            return sb.ToString();
        }

        /// <summary>
        /// A stored name "Last, First" as "First Last"; a name without a comma as it is.
        /// </summary>
        internal static string FirstLast(string name)
        {
            string[] str = name.Split(',');
            return str.Length > 1 ? string.Format("{0} {1}", str[1].Trim(), str[0].Trim()) : name.Trim();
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
