/*
 * Reads a plugin DLL that must sit in Search_Dll beside the test binaries. It checks that
 * UpdatePlugin takes the name from the file name, gives a separate site text, and reports the
 * assembly's version and the file's length.
 */
using System;
using System.IO;
using System.Reflection;
using SoltaRia.GALRILOR;
using Xunit;

namespace GALRILOR.Tests
{
    // The update of the search plugins lists the local plugins of Search_Dll through UpdatePlugin.
    public class UpdatePluginTests
    {
        [Fact]
        public void ReadsNameSiteAndVersionFromAPluginOfSearchDll()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Search_Dll", "Bol_com.dll");

            var plugin = new UpdatePlugin(path);

            Assert.Equal("Bol_com", plugin.Name);
            Assert.Equal("Bol_com.dll", plugin.FileName);
            Assert.Equal("Bol.com", plugin.Site);
            Assert.Equal(AssemblyName.GetAssemblyName(path).Version, plugin.Version);
            Assert.Equal(new FileInfo(path).Length, (long)plugin.Lenght);
        }
    }
}
