// Stand-in web sites: the server. A proxy on 127.0.0.1 that answers proxy-form requests (absolute URLs) and
// CONNECT tunnels itself, routing each request by host to the Site that stands in for it (one class per site in
// Sites/, found by reflection). HTTPS is served with a certificate for every host a Site names, made at the first
// start and kept with its key in WebSites.pfx for later starts, written to WebSites.crt for the client to trust
// through its own configuration.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;

namespace WebSites
{
    public class Request
    {
        public string Method, Host, Path, Query = "";
        public byte[] Body;
        /// <summary>A query parameter, percent-decoded in the site's encoding.</summary>
        public string Param(string name, Encoding enc)
        {
            foreach (string pair in Query.Split('&'))
                if (pair.StartsWith(name + "="))
                    return HttpUtility.UrlDecode(pair.Substring(name.Length + 1), enc);
            return null;
        }
    }

    public class Response
    {
        public int Status = 200;
        public string ContentType;
        public byte[] Body;
        public static Response Text(string text, string contentType, Encoding enc)
        {
            return new Response { ContentType = contentType + "; charset=" + enc.WebName, Body = enc.GetBytes(text) };
        }
    }

    /// <summary>One stand-in site: the hosts it answers for, and its pages.</summary>
    public abstract class Site
    {
        public abstract string[] Hosts { get; }
        /// <summary>The page for a request, or null for 404.</summary>
        public abstract Response Serve(Request request);
        protected static string Html(string s) { return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;"); }
    }

    public class Server
    {
        static readonly List<Site> Sites = typeof(Server).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(Site)) && !t.IsAbstract).Select(t => (Site)Activator.CreateInstance(t)).ToList();
        readonly TcpListener listener;
        X509Certificate2 certificate;

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        /// <summary>Starts listening on 127.0.0.1:port (0 takes a free port) and serves on background threads.</summary>
        public Server(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() => { while (true) { TcpClient c = listener.AcceptTcpClient(); new Thread(() => Handle(c)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
        }

        void Handle(TcpClient client)
        {
            using (client)
            using (Stream net = client.GetStream())
            {
                try
                {
                    Request request = Read(net, null);
                    if (request == null)
                        return;
                    if (request.Method != "CONNECT")
                    {
                        Write(net, Answer(request), true);
                        return;
                    }
                    string host = request.Path.Split(':')[0];
                    byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                    net.Write(ok, 0, ok.Length);
                    using (var tls = new SslStream(net))
                    {
                        tls.AuthenticateAsServer(Certificate(), false, System.Security.Authentication.SslProtocols.Tls12, false);
                        while ((request = Read(tls, host)) != null)
                            Write(tls, Answer(request), false);
                    }
                }
                catch (IOException) { }
                catch (Exception ex) { Console.Error.WriteLine(ex); }
            }
        }

        static Response Answer(Request request)
        {
            Console.WriteLine("{0} {1}{2}?{3}", request.Method, request.Host, request.Path, request.Query);
            Site site = Sites.FirstOrDefault(s => s.Hosts.Contains(request.Host));
            Response response = site == null ? null : site.Serve(request);
            if (response == null && Cover.IsImageRequest(request))
                response = Cover.Image(request.Host + request.Path + request.Query);
            return response ?? new Response { Status = 404, ContentType = "text/plain", Body = Encoding.ASCII.GetBytes("Not found") };
        }

        /// <summary>Reads one request; host is the CONNECT target inside a tunnel (origin-form requests).</summary>
        static Request Read(Stream s, string host)
        {
            string line = ReadLine(s);
            if (string.IsNullOrEmpty(line))
                return null;
            string[] parts = line.Split(' ');
            var request = new Request { Method = parts[0], Host = host, Path = parts[1] };
            int length = 0;
            for (string h; !string.IsNullOrEmpty(h = ReadLine(s));)
            {
                int colon = h.IndexOf(':');
                string name = h.Substring(0, colon).Trim().ToLowerInvariant(), value = h.Substring(colon + 1).Trim();
                if (name == "host" && request.Host == null)
                    request.Host = value.Split(':')[0];
                if (name == "content-length")
                    length = int.Parse(value);
            }
            if (request.Method != "CONNECT" && Uri.IsWellFormedUriString(request.Path, UriKind.Absolute))
            {
                var uri = new Uri(request.Path);
                request.Host = uri.Host;
                request.Path = uri.AbsolutePath;
                request.Query = uri.Query.TrimStart('?');
            }
            else if (request.Path.Contains("?"))
            {
                request.Query = request.Path.Substring(request.Path.IndexOf('?') + 1);
                request.Path = request.Path.Substring(0, request.Path.IndexOf('?'));
            }
            request.Body = new byte[length];
            for (int read = 0; read < length;)
                read += s.Read(request.Body, read, length - read);
            return request;
        }

        static string ReadLine(Stream s)
        {
            var line = new List<byte>();
            for (int b; (b = s.ReadByte()) != -1 && b != '\n';)
                if (b != '\r')
                    line.Add((byte)b);
            return Encoding.UTF8.GetString(line.ToArray());
        }

        /// <summary>Writes the response; close tells the client that the connection ends after it.</summary>
        static void Write(Stream s, Response r, bool close)
        {
            byte[] head = Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: {2}\r\nContent-Length: {3}\r\n{4}\r\n",
                r.Status, r.Status == 200 ? "OK" : "Not Found", r.ContentType, r.Body.Length, close ? "Connection: close\r\n" : ""));
            s.Write(head, 0, head.Length);
            s.Write(r.Body, 0, r.Body.Length);
            s.Flush();
        }

        /// <summary>
        /// A self-signed certificate for every host a Site names, made at the first start and kept with its key in
        /// WebSites.pfx, so one trust of WebSites.crt serves every later start.
        /// </summary>
        X509Certificate2 Certificate()
        {
            lock (this)
            {
                if (certificate != null)
                    return certificate;
                if (File.Exists(KeyFile))
                    return certificate = new X509Certificate2(KeyFile, "", X509KeyStorageFlags.Exportable);
                var keys = new RsaKeyPairGenerator();
                keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
                AsymmetricCipherKeyPair key = keys.GenerateKeyPair();
                var name = new X509Name("CN=GALRILOR stand-in web sites");
                var gen = new X509V3CertificateGenerator();
                gen.SetSerialNumber(BigInteger.ValueOf(DateTime.Now.Ticks));
                gen.SetIssuerDN(name);
                gen.SetSubjectDN(name);
                gen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
                gen.SetNotAfter(DateTime.UtcNow.AddYears(1));
                gen.SetPublicKey(key.Public);
                gen.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
                gen.AddExtension(X509Extensions.SubjectAlternativeName, false, new DerSequence(Sites.SelectMany(site => site.Hosts)
                    .Select(h => (Asn1Encodable)new GeneralName(GeneralName.DnsName, h)).ToArray()));
                var made = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", key.Private));
                var store = new Pkcs12StoreBuilder().Build();
                store.SetKeyEntry("key", new AsymmetricKeyEntry(key.Private), new[] { new X509CertificateEntry(made) });
                var pfx = new MemoryStream();
                store.Save(pfx, new char[0], new SecureRandom());
                certificate = new X509Certificate2(pfx.ToArray(), "", X509KeyStorageFlags.Exportable);
                File.WriteAllBytes(KeyFile, pfx.ToArray());
                File.WriteAllText(CertificateFile, "-----BEGIN CERTIFICATE-----\n" +
                    Convert.ToBase64String(certificate.RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
                return certificate;
            }
        }

        public static string CertificateFile { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebSites.crt"); } }
        static string KeyFile { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebSites.pfx"); } }

        /// <summary>Makes the certificate now (it is otherwise made at the first CONNECT).</summary>
        public void MakeCertificate() { Certificate(); }
    }
}
