// Example: the host's part of a web search. Runs Search_Dll\NAME.dll on the query through the program's
// GetSearchResults and prints what XMLSearchHelper reads from it.
// Usage: mono PluginSearch.exe NAME QUERY   (with http_proxy pointing at the stand-in web sites)
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;
using SoltaRia.GALRILOR;

namespace PluginSearch
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string plugin = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Search_Dll"), args[0] + ".dll");
            var results = new ObservableCollection<WebSearchResult>();
            foreach (XmlDocument xml in GetSearchResults.GetSearchedResults(args.Length > 1 ? args[1] : "", plugin))
                XMLSearchHelper.FillListWebSearchResultsfromXML(results, xml, args[0], null);
            foreach (WebSearchResult book in results)
                Console.WriteLine("{0}\n  authors: {1}\n  ISBN-10: {2}  ISBN-13: {3}\n  publisher: {4}  date: {5:yyyy-MM-dd}",
                    book.Title, string.Join("; ", book.ListAuthors), book.ISBN_10, book.ISBN_13, book.Publisher, book.Date);
            Console.WriteLine("{0} book(s)", results.Count);
        }
    }
}
