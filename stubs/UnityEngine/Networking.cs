// Stand-in for Unity's UnityWebRequest (not available here): a GET handed on to HttpClient, its
// completed event raised on the main thread by the frame loop.
using System;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        private static readonly HttpClient client = new HttpClient();
        private readonly string url;
        private string requestError;
        private DownloadHandler handler = new DownloadHandler();

        private UnityWebRequest(string url)
        {
            this.url = url;
        }

        public string error
        {
            get { return requestError; }
        }

        public DownloadHandler downloadHandler
        {
            get { return handler; }
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri);
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            UnityWebRequestAsyncOperation operation = new UnityWebRequestAsyncOperation();
            client.GetAsync(url).ContinueWith(task =>
            {
                try
                {
                    HttpResponseMessage response = task.Result;
                    // Only a success status reads the body, so on an error status data stays null,
                    // while Unity still fills the download handler with the error response body.
                    if (response.IsSuccessStatusCode)
                    {
                        handler.data = response.Content.ReadAsByteArrayAsync().Result;
                    }
                    else
                    {
                        requestError = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception e)
                {
                    requestError = (e.InnerException ?? e).Message;
                }
                EngineHost.Post(operation.Complete);
            });
            return operation;
        }
    }

    public class DownloadHandler
    {
        public byte[] data { get; internal set; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }
}

namespace UnityEngine
{
    public class AsyncOperation
    {
        public event Action<AsyncOperation> completed;

        internal void Complete()
        {
            if (completed != null)
            {
                completed(this);
            }
        }
    }
}
