using System.Collections.Generic;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// The root of the XML export: the books, each one written by XmlSerializer as a
    /// GALRILORBookXML element inside the ListGPBXML root.
    /// </summary>
    public class ListGPBXML : List<GALRILORBookXML>
    {
    }
}
