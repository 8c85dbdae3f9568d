using System;
using System.Net;

namespace SoltaRia.GALRILOR.GPictureSearch
{
    /// <summary>
    /// Asks the image search service for one page of results, without blocking the caller. The
    /// reply arrives as a stream through SearchComplete, or a failure as an exception through
    /// SearchFailed; the owner search is the sender of both.
    /// </summary>
    public class GSearchClient
    {
        private readonly GPictureSearch _owner;

        public GSearchClient(GPictureSearch owner)
        {
            _owner = owner;
        }

        public event EventHandler<SearchClientEventArgs> SearchComplete;
        public event EventHandler<SearchClientEventArgs> SearchFailed;

        /// <summary>
        /// Requests search.ServiceURI with the query string of args.
        /// </summary>
        public void SearchAsync(GPictureSearch search, PictureSearchArgs args)
        {
            WebClient client = new WebClient();
            client.OpenReadCompleted += client_OpenReadCompleted;
            client.OpenReadAsync(new Uri(search.ServiceURI + args.ToQueryString()));
        }

        private void client_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            EventHandler<SearchClientEventArgs> handler = e.Error == null ? SearchComplete : SearchFailed;
            if (handler != null)
                handler(_owner, e.Error == null ? new SearchClientEventArgs { result = e.Result } : new SearchClientEventArgs { e = e.Error });
        }
    }
}
