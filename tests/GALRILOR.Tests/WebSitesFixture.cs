using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Xunit;

// Mono's test host aborts now and then when test classes that load GALRILOR run in parallel.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GALRILOR.Tests
{
    // Starts the stand-in web sites (stubs/WebSites) on a free loopback port and sends every web request
    // of the test run through it, as a proxy setting would on a user's machine.
    public class WebSitesFixture
    {
        public WebSitesFixture()
        {
            var server = new WebSites.Server(0);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
            // HTTPS (the Amazon service) is trusted as a user would trust it: this one certificate, and no other.
            server.MakeCertificate();
            string trusted = new X509Certificate2(WebSites.Server.CertificateFile).GetCertHashString();
            ServicePointManager.ServerCertificateValidationCallback = (s, certificate, chain, errors) => certificate.GetCertHashString() == trusted;
        }
    }

    [CollectionDefinition("web sites")]
    public class WebSitesCollection : ICollectionFixture<WebSitesFixture> { }
}
