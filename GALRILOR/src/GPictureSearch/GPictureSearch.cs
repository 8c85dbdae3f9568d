/*
 * Wraps an asynchronous image search client and turns its outcomes into picture-search events.
 * SearchAsync reports Connecting and hands the arguments to the client, which later calls back
 * through its SearchComplete or SearchFailed event. On success the response stream is read as JSON
 * into a GPictureResponse, and listeners then get progress events followed by SearchComplete.
 */
using System;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Windows;

namespace SoltaRia.GALRILOR.GPictureSearch
{
    public class GPictureSearch
    {
        private readonly GSearchClient _client;
        public GPictureSearch()
        {
            // The client receives this instance and is subscribed to once, here, so every later
            // search reports back through the two handlers below.
            this._client = new GSearchClient(this);
            _client.SearchComplete += new EventHandler<SearchClientEventArgs>(_client_SearchComplete);
            _client.SearchFailed += new EventHandler<SearchClientEventArgs>(_client_SearchFailed);
        }

        public string ServiceURI
        {
            get { return "http://ajax.googleapis.com/ajax/services/search/images"; }
        }

        private void _client_SearchFailed(object sender, SearchClientEventArgs e)
        {
            OnSearchFailed(new PictureSearchEventArgs(SearchStatus.Error, null, e.e));
        }

        public void SearchAsync(PictureSearchArgs args)
        {
            // Connecting is raised before the request is handed over, so listeners see it even if
            // the client call throws.
            OnSearchProgressChanged(new PictureSearchEventArgs(SearchStatus.Connecting, null, null));

            try
            {
                this._client.SearchAsync(this, args);
            }
            catch (Exception ex)
            {
                // Errors thrown synchronously by the client call go to a message box and do not
                // raise SearchFailed.
                System.Windows.MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public event EventHandler<PictureSearchEventArgs> SearchComplete;
        public event EventHandler<PictureSearchEventArgs> SearchFailed;
        public event EventHandler<PictureSearchEventArgs> SearchProgressChanged;

        protected void OnSearchComplete(PictureSearchEventArgs e)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot cause a null invocation.
            EventHandler<PictureSearchEventArgs> handler = SearchComplete;

            if (handler != null)
            {
                PictureSearchEventArgs args = new PictureSearchEventArgs(e);
                handler(this, args);
            }
        }

        protected void OnSearchFailed(PictureSearchEventArgs e)
        {
            EventHandler<PictureSearchEventArgs> handler = SearchFailed;

            if (handler != null)
            {
                PictureSearchEventArgs args = new PictureSearchEventArgs(e);
                handler(this, args);
            }
        }

        protected void OnSearchProgressChanged(PictureSearchEventArgs e)
        {
            EventHandler<PictureSearchEventArgs> handler = SearchProgressChanged;

            if (handler != null)
            {
                PictureSearchEventArgs args = new PictureSearchEventArgs(e);
                handler(this, args);
            }
        }

        protected GPictureResponse Deserialize(Stream result)
        {
            return DeserializeImpl<GPictureResponse>(result);
        }

        protected GPictureResponse DeserializeImpl<T>(Stream result) where T : GPictureResponse
        {
           DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                T response = default(T);
            try
            {
                // If the JSON cannot be read, the exception is dropped and the default, null, is
                // returned; the stream is closed either way.
                response = (T)serializer.ReadObject(result);
            }
            catch (Exception)
            {
            }
            result.Close();
            return response;
        }

        private void _client_SearchComplete(object sender, SearchClientEventArgs e)
        {
            PictureSearchEventArgs info = new PictureSearchEventArgs(SearchStatus.ResultsReceived,
                null, null);

            // One success raises two progress events, ResultsReceived before parsing and Complete
            // with the result, then SearchComplete; because read failures come back as null,
            // Result may be null.
            OnSearchProgressChanged(info);
            try
            {
                GPictureResponse resp = Deserialize(e.result);
                info.Status = SearchStatus.Complete;
                info.Result = resp;
                OnSearchProgressChanged(info);
                OnSearchComplete(info);
            }
            catch (Exception ex)
            {
                // Reached when anything in the try throws, including a subscriber, so one search
                // can report Complete and then SearchFailed.
                info.Status = SearchStatus.Error;
                info.Ex = ex;
                OnSearchFailed(info);
            }
        }
    }
}
