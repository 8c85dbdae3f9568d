// Stand-in web sites: the console entry. mono WebSites.exe PORT [SEARCH_DLL_FOLDER]
// Serves on 127.0.0.1:PORT (0 takes a free one) until killed; point http_proxy (and https_proxy) at it.
using System;
using System.Threading;
using WebSites.Sites;

namespace WebSites
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length > 1)
                PluginFeed.Folder = args[1];
            var server = new Server(args.Length > 0 ? int.Parse(args[0]) : 0);
            server.MakeCertificate();
            Console.WriteLine("Stand-in web sites on 127.0.0.1:{0}; HTTPS certificate in {1}", server.Port, Server.CertificateFile);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
