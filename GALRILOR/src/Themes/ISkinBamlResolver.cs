/*
 * Contract for fetching the BAML resource streams held in a skin assembly, with an overload that
 * also takes a resource name.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;

namespace SoltaRia.GALRILOR.Themes
{
    public interface ISkinBamlResolver
    {
        List<Stream> GetSkinBamlStreams(AssemblyName skinAssemblyName);
        List<Stream> GetSkinBamlStreams(AssemblyName skinAssemblyName, string resourceName);
    }
}
