using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SoltaRia.GALRILOR.TDBook
{
	/// <summary>
	/// The preview a book has on Google Books ("partial", "noview" or "full" in the reply).
	/// </summary>
	public enum GPreview
	{
		Partial,
		Noview,
		Full
	}

	/// <summary>
	/// One book of the viewapi reply (the value under its bibkey).
	/// </summary>
	[DataContract]
	public class GSearchResult
	{
		[DataMember(Name = "preview")]
		public string Preview;

		[DataMember(Name = "preview_url")]
		public string Preview_Url;

		public GPreview GPreview
		{
			get
			{
				switch (Preview)
				{
					case "full":
						return GPreview.Full;
					case "partial":
						return GPreview.Partial;
					default:
						return GPreview.Noview;
				}
			}
		}
	}

	/// <summary>
	/// The jscmd=click3 reply: the pages of the preview, with the image URL of those it opens.
	/// </summary>
	[DataContract]
	public class GPages
	{
		[DataMember(Name = "page")]
		public List<GPageSide> Pages;
	}

	[DataContract]
	public class GPageSide
	{
		[DataMember(Name = "pid")]
		public string Pid;

		[DataMember(Name = "src")]
		public string Src;

		[DataMember(Name = "order")]
		public int Order;

		/// <summary>
		/// Set by GoogleBook.MoveNext once the page's image URL has been asked for.
		/// </summary>
		public bool IsDownloaded;
	}
}
