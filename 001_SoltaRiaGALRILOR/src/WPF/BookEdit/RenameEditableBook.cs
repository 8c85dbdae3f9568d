using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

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
        /// Fills the template's fields (the ones the templates of RenameFiles and TextExport use)
        /// and drops the characters a file name can't hold. A back cover gets "_back" after the
        /// name, as the edit form names back covers.
        /// </summary>
        public string RenameByTemplate(string template)
        {
            StringBuilder sb = new StringBuilder(template);
            sb.Replace("<Title>", Title)
              .Replace("<Subtitle>", Subtitle)
              .Replace("<Authors>", string.Join(", ", ListAuthors.ToArray()))
              .Replace("<Publisher>", Publisher)
              .Replace("<Genre>", Genre)
              .Replace("<Series>", Series)
              .Replace("<Edition>", Edition)
              .Replace("<Lang>", Language)
              .Replace("<ISBN-10>", ISBN_10)
              .Replace("<ISBN-13>", ISBN_13)
              .Replace("<Date>", Date == DateTime.MinValue ? string.Empty : Date.ToString("yyyy"));
            foreach (char c in Path.GetInvalidFileNameChars())
                sb.Replace(c.ToString(), string.Empty);
            string name = sb.ToString().Trim();
            return IsBack ? name + "_back" : name;
        }
    }
}
