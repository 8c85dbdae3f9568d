using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace AmazonHelper.AmazonProductAdvtApi
{
    /// <summary>
    /// Asks the Product Advertising API of the store set in Store.AMAZON_COM_WS and turns each Item into a
    /// Result with the store's ItemToResult.
    /// </summary>
    public static class ProductAdvtApi
    {
        private const string SecurityNamespace = "http://security.amazonaws.com/doc/2007-01-01/";

        /// <summary>
        /// The page of results ItemSearch asks for.
        /// </summary>
        public static int PageNumber = 1;

        /// <summary>
        /// The AmazonBase that searches: its AMAZON_COM_WS is the service address.
        /// </summary>
        public static AmazonBase Store;

        /// <summary>
        /// ItemLookup for the idType "ASIN" or "ISBN" (in Books), otherwise ItemSearch by keywords in Books on
        /// page PageNumber. Returns null when the call fails.
        /// </summary>
        public static List<Result> Search(string query, string idType, string imageSize, bool advanced)
        {
            try
            {
                AWSECommerceService service = new AWSECommerceService();
                service.Destination = new Uri(Store.AMAZON_COM_WS);
                string[] responseGroup = { advanced ? "Large" : "Medium" };
                Items[] found;
                if (idType == "")
                {
                    ItemSearchRequest request = new ItemSearchRequest();
                    request.SearchIndex = "Books";
                    request.Keywords = query;
                    request.ItemPage = PageNumber.ToString();
                    request.ResponseGroup = responseGroup;
                    ItemSearch search = new ItemSearch();
                    search.AWSAccessKeyId = Constants.SUBSCRIPTIONS_ID;
                    search.Request = new ItemSearchRequest[] { request };
                    Sign(service, "ItemSearch", DateTime.UtcNow);
                    found = service.ItemSearch(search).Items;
                }
                else
                {
                    ItemLookupRequest request = new ItemLookupRequest();
                    request.IdType = idType;
                    request.ItemId = new string[] { query };
                    if (idType == "ISBN") request.SearchIndex = "Books";
                    request.ResponseGroup = responseGroup;
                    ItemLookup lookup = new ItemLookup();
                    lookup.AWSAccessKeyId = Constants.SUBSCRIPTIONS_ID;
                    lookup.Request = new ItemLookupRequest[] { request };
                    Sign(service, "ItemLookup", DateTime.UtcNow);
                    found = service.ItemLookup(lookup).Items;
                }

                foreach (Items items in found)
                {
                    if (items.Item == null) continue;
                    foreach (Item item in items.Item)
                    {
                        // Only a jumbo search keeps the large picture; otherwise the medium one (about 150 px) is the cover.
                        if (imageSize != "LargeImage" && item.ImageSets != null)
                        {
                            foreach (ImageSet set in item.ImageSets) set.LargeImage = set.MediumImage;
                        }
                        Store.ItemToResult(item);
                    }
                }
                return Store.Results;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Puts the signed headers into the next request: the key, the time and
        /// Signature = Base64(HMAC-SHA256(secret key, operation + time)).
        /// </summary>
        public static void Sign(AWSECommerceService service, string operation, DateTime time)
        {
            string timestamp = time.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);
            string signature;
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(Constants.SECURE_CODE)))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(operation + timestamp)));
            }
            XmlDocument doc = new XmlDocument();
            foreach (string[] header in new string[][] { new string[] { "AWSAccessKeyId", Constants.SUBSCRIPTIONS_ID }, new string[] { "Timestamp", timestamp }, new string[] { "Signature", signature } })
            {
                XmlElement element = doc.CreateElement("aws", header[0], SecurityNamespace);
                element.InnerText = header[1];
                service.RequestHeaders.Add(element);
            }
        }
    }
}
