// Example: the host's part of a web search. Loads Search_Dll\NAME.dll, runs it on the query and prints
// what came back. Usage: mono PluginSearch.exe NAME QUERY   (with http_proxy pointing at the stand-in web sites)
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace PluginSearch
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string plugin = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Search_Dll"), args[0] + ".dll");
            // GetSearchResults.GetSearchedResults(query, plugin) does these steps on Windows; under Mono its first
            // step, reading Properties.Settings (WPF-typed values), cannot load, so the example takes them itself.
            // XMLSearchHelper waits for GALRILORBook: until then the example prints the XML it would read.
            string name = Path.GetFileNameWithoutExtension(plugin);
            Type type = Assembly.Load(File.ReadAllBytes(plugin)).GetType(string.Format("{0}.{0}", name), false, true);
            object instance = type.GetConstructor(new[] { typeof(string) }).Invoke(new object[] { args.Length > 1 ? args[1] : "" });
            var xml = (XmlDocument)type.GetMethod("ReturnData", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).Invoke(instance, null);
            var settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(Console.Out, settings))
                xml.WriteTo(w);
            Console.WriteLine();
        }
    }
}
