using System.Collections.Generic;

namespace SoltaRia.GALRILOR.Scan
{
    /// <summary>
    /// The ISBNs (13-digit) found in one file, with the file's name, path and size in bytes as text.
    /// </summary>
    public class FileGetISBNsResult
    {
        public FileGetISBNsResult(string name, string path, List<string> isbns)
            : this(name, path, isbns, string.Empty)
        {
        }

        public FileGetISBNsResult(string name, string path, List<string> isbns, string length)
        {
            Name = name;
            Path = path;
            ISBNs = isbns;
            Length = length;
        }

        public string Name { get; private set; }
        public string Path { get; private set; }
        public List<string> ISBNs { get; private set; }
        public string Length { get; private set; }
    }
}
