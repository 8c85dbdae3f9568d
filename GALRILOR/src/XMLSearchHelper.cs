/*
 * Converts an XML document of book entries into WebSearchResult objects and appends them to the
 * given list. The root element must be named Books, and each child element of it becomes one
 * result. Each property is copied from a named child element when that element exists. An entry
 * that throws is skipped by the inner catch, and the remaining entries are still read. Every
 * result is tagged with the site name and, when the given book's row is not detached, with its
 * Book_Id.
 */
using System;
using System.Xml;

namespace SoltaRia.GALRILOR
{
    public class XMLSearchHelper
    {

        /// <summary>
        /// When the document has no Books root, root is null and the loop throws into the outer
        /// catch, so nothing is added.
        /// </summary>
        public static void FillListWebSearchResultsfromXML(System.Collections.ObjectModel.ObservableCollection<WebSearchResult> ListWebSearchResult,
            System.Xml.XmlDocument XML, string SearchSiteName, GALRILORBook aembook)
        {
            try
            {
                XmlNode root = XML.SelectSingleNode("Books");
                foreach (XmlNode item in root.ChildNodes)
                {
                    try
                    {
                        // The result is added only at the end of the entry. If any step before
                        // that throws, the entry is dropped and the loop moves on.
                        WebSearchResult webSearchResult = new WebSearchResult();

                        
                        // A detached row belongs to no table, and in that case Book_Id is left
                        // unset.
                        if (aembook != null && aembook.BookRow.RowState!= System.Data.DataRowState.Detached)
                        {
                            webSearchResult.Book_Id = aembook.BookRow.Book_Id.ToString();
                        }

                            webSearchResult.SourceSite = SearchSiteName;
                        // Every Author child element is passed in document order to
                        // AddAuthorViseVersa along with the result's author list.
                        XmlNodeList authorNodes = item.SelectNodes("Author");
                        foreach (XmlNode xmlnode in authorNodes)
                        {
                            WebSearchResult.AddAuthorViseVersa(xmlnode.InnerText, webSearchResult.ListAuthors);

                        }

                        XmlNodeList genreNodes = item.SelectNodes("Genre");
                        foreach (XmlNode xmlnode in genreNodes)
                        {
                            // Genres are appended in document order, and duplicates are kept.
                            webSearchResult.ListGenres.Add(xmlnode.InnerText);

                        }


                        XmlNode node;

                        // A missing element leaves its property at its default value. Several
                        // element names differ from the property names they fill: Binding fills
                        // Paperback and DetailPageURL fills Web_Links.
                        node = item.SelectSingleNode("Binding");
                        if (node != null)
                            webSearchResult.Paperback = node.InnerText;

                        node = item.SelectSingleNode("DetailPageURL");
                        if (node != null)
                            webSearchResult.Web_Links = node.InnerText;

                        node = item.SelectSingleNode("Edition");
                        if (node != null)
                            webSearchResult.Edition = node.InnerText;

                        node = item.SelectSingleNode("ISBN");
                        if (node != null)
                            webSearchResult.ISBN_10 = node.InnerText;

                        node = item.SelectSingleNode("Serie");
                        if (node != null)
                            webSearchResult.Serie = node.InnerText;

                        node = item.SelectSingleNode("FormattedPrice");
                        if (node != null)
                            webSearchResult.Price = node.InnerText;

                        node = item.SelectSingleNode("NumberOfPages");
                        if (node != null)
                            webSearchResult.Pages = node.InnerText;

                        node = item.SelectSingleNode("Height");
                        // += concatenates the element text onto the current Height value instead
                        // of replacing it. The same happens for Length and Width below.
                        if (node != null)
                            webSearchResult.Height += node.InnerText;

                        node = item.SelectSingleNode("Length");
                        if (node != null)
                            webSearchResult.Lenght += node.InnerText;

                        node = item.SelectSingleNode("Width");
                        if (node != null)
                            webSearchResult.Width += node.InnerText;

                        node = item.SelectSingleNode("Weight");
                        if (node != null)
                            webSearchResult.Weight = node.InnerText;

                        node = item.SelectSingleNode("PublicationDate");
                        if (node != null)
                        {
                            string strdate = node.InnerText;
                            // The date is expected as three dash-separated integers: year, month,
                            // day. Text with any other number of parts leaves Date unset. Three
                            // parts that do not convert, or that make no valid date such as month
                            // 13, set Date to DateTime.Now.
                            string[] arrayDate = strdate.Split('-');
                            if (arrayDate.Length == 3)
                            {
                                try
                                {
                                    webSearchResult.Date = new DateTime(Convert.ToInt32(arrayDate[0])
                                     , Convert.ToInt32(arrayDate[1]), Convert.ToInt32(arrayDate[2]));
                                }
                                catch
                                {
                                    webSearchResult.Date = DateTime.Now;
                                }
                            }

                        }

                        node = item.SelectSingleNode("Publisher");
                        if (node != null)
                            webSearchResult.Publisher = node.InnerText;


                        node = item.SelectSingleNode("Title");
                        if (node != null)
                            webSearchResult.Title = node.InnerText;



                        // LargeImage fills FrontCoverUrl, LargeBackImage fills BackCoverUrl below,
                        // and SmallImage fills Thumb.
                        node = item.SelectSingleNode("LargeImage");
                        if (node != null)
                            webSearchResult.FrontCoverUrl = node.InnerText;

                        node = item.SelectSingleNode("Description");
                        if (node != null)
                            webSearchResult.Description = node.InnerText;

                        node = item.SelectSingleNode("ISBN13");
                        if (node != null)
                            webSearchResult.ISBN_13 = node.InnerText;

                        node = item.SelectSingleNode("TOC");
                        if (node != null)
                            webSearchResult.TOC = node.InnerText;


                        node = item.SelectSingleNode("LargeBackImage");
                        if (node != null)
                            webSearchResult.BackCoverUrl = node.InnerText;

                        node = item.SelectSingleNode("SmallImage");
                        if (node != null)
                            webSearchResult.Thumb = node.InnerText;


                        node = item.SelectSingleNode("PublisherImage");
                        if (node != null)
                            webSearchResult.PublisherImage = node.InnerText;

                        // Reached only when every field above was read without throwing.
                        ListWebSearchResult.Add(webSearchResult);
                    }
                    catch { }
                }
            }
            catch (Exception)
            {
                // The exception is dropped, so a failure here leaves the list partly filled and
                // reports nothing to the caller.
            }

        }
    }
}
