// Stand-in for the plugin update feed GALRILOR's UpdateWindow reads (ebooks-manager.example/files/plugins/plugins.xml):
// the plugins.xml its Create button writes, computed from the plugin DLLs in Folder (the second command-line
// argument), and each DLL itself at /files/plugins/{FileName}.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace WebSites.Sites
{
    public class PluginFeed : Site
    {
        public static string Folder;
        public override string[] Hosts { get { return new[] { "ebooks-manager.example" }; } }

        public override Response Serve(Request r)
        {
            string[] dlls = Folder != null && Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.dll") : new string[0];
            if (r.Path == "/files/plugins/plugins.xml")
                return new Response { ContentType = "text/xml; charset=utf-8", Body = Encoding.UTF8.GetPreamble()
                    .Concat(Encoding.UTF8.GetBytes(new XElement("plugins", dlls.Select((f, i) => Plugin(f, i + 1))).ToString())).ToArray() };
            string file = dlls.FirstOrDefault(f => "/files/plugins/" + Path.GetFileName(f) == r.Path);
            return file == null ? null : new Response { ContentType = "application/octet-stream", Body = File.ReadAllBytes(file) };
        }

        static XElement Plugin(string file, int id)
        {
            AssemblyName name = AssemblyName.GetAssemblyName(file);
            string site = name.Name;
            try { site = (string)Assembly.Load(File.ReadAllBytes(file)).GetType(name.Name + "." + name.Name, false, true).GetMethod("GetDesription").Invoke(null, null); }
            catch (Exception) { }
            return new XElement("plugin", new XAttribute("id", id), new XAttribute("FileName", Path.GetFileName(file)),
                new XElement("Name", name.Name), new XElement("Site", site), new XElement("Version", name.Version),
                new XElement("CreationTime", File.GetLastWriteTime(file)), new XElement("Size", new FileInfo(file).Length),
                new XElement("Url", "http://ebooks-manager.example/files/plugins/" + Path.GetFileName(file)));
        }
    }
}
