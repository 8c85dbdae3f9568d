using System.Runtime.Serialization;

namespace SoltaRia.GALRILOR.GPictureSearch
{
    /// <summary>
    /// The JSON reply of the image search: {"responseData":{"results":[{"url":...}],
    /// "cursor":{"pages":[{"label":"1","start":0}]}}}, read with DataContractJsonSerializer.
    /// </summary>
    [DataContract]
    public class GPictureResponse
    {
        [DataMember(Name = "responseData")]
        public GResponseData Response { get; set; }
    }

    [DataContract]
    public class GResponseData
    {
        [DataMember(Name = "results")]
        public GPictureResults[] Results { get; set; }

        [DataMember(Name = "cursor")]
        public GCursor Cursor { get; set; }
    }

    /// <summary>
    /// The pages of results the search holds.
    /// </summary>
    [DataContract]
    public class GCursor
    {
        [DataMember(Name = "pages")]
        public GPage[] Pages { get; set; }
    }

    /// <summary>
    /// One page of results: its label and the index of its first result.
    /// </summary>
    [DataContract]
    public class GPage
    {
        [DataMember(Name = "label")]
        public string Label { get; set; }

        [DataMember(Name = "start")]
        public int Start { get; set; }
    }

    /// <summary>
    /// One picture found.
    /// </summary>
    [DataContract]
    public class GPictureResults
    {
        [DataMember(Name = "url")]
        public string Url { get; set; }
    }
}
