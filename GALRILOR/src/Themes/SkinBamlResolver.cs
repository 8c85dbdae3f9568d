/*
 * Loads a skin assembly by name and collects the compiled XAML (.baml) entries from the .resources
 * files embedded in it, either every such entry or only the one whose name is given. Each manifest
 * resource held in the assembly itself is opened with a ResourceReader, and resources that are not
 * in .resources format are skipped. The class derives from MarshalByRefObject, so callers in
 * another application domain use it by reference.
 */
namespace SoltaRia.GALRILOR.Themes
{
    using System.IO;
    using System.Reflection;
    using System.Collections.Generic;
    using System.Resources;
    using System.Collections;
    using System;

    /// <summary>
    /// Handles resolving theme skin references in an add-in.
    /// </summary>
    public class SkinBamlResolver : MarshalByRefObject, ISkinBamlResolver
    {
        #region ISkinBamlResolver Members

        /// <summary>
        /// An empty resource name makes IsRelevantResource accept every .baml entry.
        /// </summary>
        List<Stream> ISkinBamlResolver.GetSkinBamlStreams(AssemblyName skinAssemblyName)
        {
            // The cast is needed because explicit interface members can only be called through the
            // interface.
            ISkinBamlResolver resolver = this as ISkinBamlResolver;
            return resolver.GetSkinBamlStreams(skinAssemblyName, string.Empty);
        }

        List<Stream> ISkinBamlResolver.GetSkinBamlStreams(AssemblyName skinAssemblyName, string bamlResourceName)
        {
            List<Stream> streams = new List<Stream>();

            // A failure to load the assembly is not caught here and reaches the caller.
            Assembly skinAssembly = Assembly.Load(skinAssemblyName);

            //Obtain the names of all the resources present in this assembly
            string[] resourceNames = skinAssembly.GetManifestResourceNames();

            Stream stream = null;
            ResourceReader reader = null;
            //Iterate through all the resources included in the assembly.
            foreach (string resourceName in resourceNames)
            {
                ManifestResourceInfo info = skinAssembly.GetManifestResourceInfo(resourceName);
                //Read only the resources that are contained in this assembly
                if (info.ResourceLocation != ResourceLocation.ContainedInAnotherAssembly)
                {
                    // Every embedded manifest resource is read as a .resources file; any other
                    // kind of embedded resource makes the ResourceReader constructor throw and is skipped.
                    stream = skinAssembly.GetManifestResourceStream(resourceName);
                    try
                    {
                        reader = new ResourceReader(stream);
                    }
                    catch (ArgumentException)
                    {
                        // The stream may be null, and then only the reader constructor failed.
                        if (stream != null)
                        {
                            stream.Close();
                        }
                        continue;
                    }
                    catch (BadImageFormatException)
                    {
                        stream.Close();
                        continue;
                    }
                    try
                    {
                        foreach (DictionaryEntry entry in reader)
                        {
                            // Only entries that pass IsRelevantResource are kept; the loop adds
                            // every match it finds, not just the first.
                            if (this.IsRelevantResource(entry, bamlResourceName))
                            {
                                streams.Add(entry.Value as Stream);
                            }
                        }
                    }
                    finally
                    {
                        // Closes the reader even when reading an entry throws.
                        reader.Close();
                    }
                    reader = null;
                }
            }

            // The list is empty when no resource matches.
            return streams;
        }

        /// <summary>
        /// Matches on a case-insensitive ".baml" extension and a Stream value, plus the name when
        /// one is given. For example, key "themes/blue.baml" matches the name "Themes/Blue.baml",
        /// while "themes/blue.xaml" never matches. A null key gives a null extension and is
        /// rejected.
        /// </summary>
        private bool IsRelevantResource(DictionaryEntry entry, string resourceName)
        {
            string key = entry.Key as string;
            string extension = Path.GetExtension(key);
            if (string.Compare(extension, ".baml", true) == 0)
            {
                return (entry.Value is Stream) &&
                       (string.IsNullOrEmpty(resourceName) || string.Compare(resourceName, key, true) == 0);
            }
            return false;
        }

        #endregion
    }
}
