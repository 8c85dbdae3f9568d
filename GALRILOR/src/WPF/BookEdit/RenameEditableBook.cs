using System;
using System.Collections.Generic;
using System.Linq;

namespace SoltaRia.GALRILOR.WPF.BookEdit
{
    /// <summary>
    /// The values of a book as they stand in the edit form, not yet saved, for renaming its file or
    /// one of its covers by a template. RenameFile sets NewPath when the file has been renamed.
    /// </summary>
    public class RenameEditableBook
    {
        public string Title;
        public string Subtitle;
        public string Genre;
        public string Publisher;
        public string Series;
        public string ISBN_10;
        public string ISBN_13;
        public string Language;
        public string Edition;
        public DateTime Date;
        public List<string> ListAuthors = new List<string>();
        public bool IsBack;
        public string OldPath;
        public string NewPath;

        /// <summary>
        /// The name the template gives the file, filled as the batch rename fills it
        /// (RenameBook.FillTemplate). A back cover gets "_back" after the name, as the edit form
        /// names back covers.
        /// </summary>
        public string RenameByTemplate(string template)
        {
            string name = RenameBook.FillTemplate(template, Title, Subtitle, string.Join(", ", ListAuthors.Select(RenameBook.FirstLast).ToArray()),
                Publisher, Genre, Series, Edition, Language, ISBN_10, ISBN_13, Date);
            return IsBack ? name + "_back" : name;
        }
    }
}
