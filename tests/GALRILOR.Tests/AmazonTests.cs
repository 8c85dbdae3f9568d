/*
 * Checks one signing call: a new service signed for ItemLookup at a fixed UTC instant must carry
 * exactly three SOAP headers, named and filled as listed.
 */
using System;
using System.Linq;
using AmazonHelper.AmazonProductAdvtApi;
using Xunit;

namespace GALRILOR.Tests
{
    // The Amazon request signature: key, time, and Base64(HMAC-SHA256(secret key, operation + time)) as SOAP headers.
    public class AmazonTests
    {
        [Fact]
        public void SignWritesKeyTimeAndSignatureHeaders()
        {
            AWSECommerceService service = new AWSECommerceService();
            ProductAdvtApi.Sign(service, "ItemLookup", new DateTime(2011, 1, 1, 0, 0, 0, DateTimeKind.Utc));
            // The names are compared as an ordered sequence, so adding, dropping or reordering a
            // header fails the test.
            Assert.Equal(new[] { "AWSAccessKeyId", "Timestamp", "Signature" }, service.RequestHeaders.Select(h => h.LocalName));
            Assert.Equal(new[] { "YOUR_AWS_ACCESS_KEY_ID", "2011-01-01T00:00:00Z", "Srie4AnsyGWrCCK4vd+dyh/lEBSSBowr4qImqKhN8kO=" },
                service.RequestHeaders.Select(h => h.InnerText));
        }
    }
}
