/*
 * Holds one scraped book as string properties, filled by Papasotiriou_gr.ParsePage and read by
 * FillXmlFromResult. Authors and ListGenres start as empty lists, so callers can add to them
 * straight away. ParsePage leaves CategoryId, ProductId, TOC, Length, Width, Height and BackImage
 * unset. Equality and hashing depend on ProductId alone.
 */
using System.Collections.Generic;

namespace Papasotiriou_gr
{
	public class Result
	{
		/// <summary>
		/// Created empty for each instance; the setter replaces the whole list rather than merging
		/// into it.
		/// </summary>
		List<string> authors = new List<string>();
		public List<string> Authors
		{ 
			get { return authors; }
			 set { authors = value; }
		}
		private string descriptions;
		private string categoryId;
		private string productId;
		private string title;
		private string publisher;		
		private string binding;
		private string publicationDate;
		private string toc;
		private string numberOfPages;
		private string isbn;
		private string isbn13;
		private string edition;
		private string length;
		private string width;
		private string height;
		private string smallImage;
		private string largeImage;
		private string backImage;
		private string detailUrl;
		private string formatedPrice;
		private string serie;
		
		/// <summary>
		/// A public field rather than a property; ParsePage appends genres from two patterns to it.
		/// </summary>
		public List<string> ListGenres = new List<string>();
		public string Descriptions
		{
			get
			{
				return descriptions;
			}
			set
			{
				descriptions = value;
			}
		}
		public string CategoryId
		{
			get
			{
				return categoryId;
			}
			set
			{
				categoryId = value;
			}
		}
		public string ProductId
		{
			get
			{
				return productId;
			}
			set
			{
				productId = value;
			}
		}
		/// <summary>
		/// ParsePage stores the captured weight text here without converting it.
		/// </summary>
		public string Weight { get; set; }
		
		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}
		public string Publisher
		{
			get
			{
				return publisher;
			}
			set
			{
				publisher = value;
			}
		}
		public string Binding
		{
			get
			{
				return binding;
			}
			set
			{
				binding = value;
			}
		}
		/// <summary>
		/// Kept as text; ParsePage writes it as year-month-day such as "2010-03-01", though the
		/// month can remain a name when it is not recognised.
		/// </summary>
		public string PublicationDate
		{
			get
			{
				return publicationDate;
			}
			set
			{
				publicationDate = value;
			}
		}
		public string TOC
		{
			get
			{
				return toc;
			}
			set
			{
				toc = value;
			}
		}
		public string NumberOfPages
		{
			get
			{
				return numberOfPages;
			}
			set
			{
				numberOfPages = value;
			}
		}
		public string ISBN
		{
			get
			{
				return isbn;
			}
			set
			{
				isbn = value;
			}
		}
		public string ISBN13
		{
			get
			{
				return isbn13;
			}
			set
			{
				isbn13 = value;
			}
		}
		public string Edition
		{
			get
			{
				return edition;
			}
			set
			{
				edition = value;
			}
		}
		public string Length
		{
			get
			{
				return length;
			}
			set
			{
				length = value;
			}
		}
		public string Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
			}
		}
		public string Height
		{
			get
			{
				return height;
			}
			set
			{
				height = value;
			}
		}
		public string SmallImage
		{
			get
			{
				return smallImage;
			}
			set
			{
				smallImage = value;
			}
		}
		public string LargeImage
		{
			get
			{
				return largeImage;
			}
			set
			{
				largeImage = value;
			}
		}
		public string BackImage
		{
			get
			{
				return backImage;
			}
			set
			{
				backImage = value;
			}
		}
		public string DetailUrl
		{
			get
			{
				return detailUrl;
			}
			set
			{
				detailUrl = value;
			}
		}
		/// <summary>
		/// ParsePage stores the price here with the euro sign already in front.
		/// </summary>
		public string FormatedPrice
		{
			get
			{
				return formatedPrice;
			}
			set
			{
				formatedPrice = value;
			}
		}
		
		public string Serie
		{
			get
			{
				return serie;
			}
			set
			{
				serie = value;
			}
		}

		/// <summary>
		/// Two Results are equal when their ProductId strings match by value, including when both
		/// are null; null or any other type gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			Result r = obj as Result;
			if (r == null)
				return false;
			if (r.ProductId == this.ProductId)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Agrees with Equals: a null ProductId hashes to 0, so equal Results always share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return productId == null ? 0 : productId.GetHashCode();
		}
	}
}
