/*
 * Runs a search through a catalogue plugin loaded by reflection. GetSearchedResults first looks
 * for an already-loaded assembly whose name matches the plugin file name, and otherwise loads the
 * file's bytes. It then builds the type named "{name}.{name}", constructs it with the search text
 * and calls its public ReturnData method. The returned XmlDocument is wrapped in a one-item list.
 * On any failure the list comes back empty, and errors other than a thread abort are also shown to
 * the user in a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace SoltaRia.GALRILOR
{
    ///<summary>Class for getting search results through catalogue plugins.</summary>
    public class GetSearchResults
    {
        #region Methods

        /// <summary>Managed Search method using a catalogue plugin.</summary>
        /// <param name="strSearchText">Article / ISBN Number to be searched</param>
        /// <param name="pluginFullPath">The Catalogue's Plugin address in full bits</param>
        /// <returns>List of XmlDocument</returns>
        public static List<XmlDocument> GetSearchedResults(string strSearchText, string pluginFullPath)
        {
                List<XmlDocument> resultXMLDocument = new List<XmlDocument>();
                try
                {
                    // Matching against loaded assemblies first lets repeated searches with the
                    // same plugin reuse one copy instead of loading a new assembly from bytes each
                    // time.
                    Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

                    String pluginName = Path.GetFileNameWithoutExtension(pluginFullPath);


                    var asm = (from a in assemblies
                               where a.GetName().Name == pluginName
                               select a).FirstOrDefault();

                    if (asm == null)
                    {
                        byte[] pluginBytes = File.ReadAllBytes(pluginFullPath);
                        asm = Assembly.Load(pluginBytes);
                    }
                    // For a plugin file "Amazon.dll" this yields "Amazon.Amazon", so the plugin
                    // class must have the same name as its namespace and file.
                    string plugientClassName = string.Format("{0}.{0}", pluginName);

                    // The lookup ignores case and returns null instead of throwing when the type
                    // is missing; a null makes the next GetConstructor call throw, which the
                    // general handler below reports.
                    Type plugin = asm.GetType(plugientClassName, false, true);

                    ConstructorInfo constructor;
                    object[] constructorParameters;

                    // This comparison is case-sensitive, unlike the type lookup, so only
                    // "Amazon.Amazon" gets the (string, bool) constructor, and only while the
                    // setting is on, which means the bool passed is always true.
                    if (Properties.Settings.Default.prop_b_AmazonJumbo && plugientClassName == "Amazon.Amazon")
                    {
                        constructor = plugin.GetConstructor(new System.Type[] { typeof(string), typeof(bool) });
                        constructorParameters = new object[2];
                        constructorParameters[0] = strSearchText;
                        constructorParameters[1] = Properties.Settings.Default.prop_b_AmazonJumbo;
                    }
                    else
                    {
                        constructor = plugin.GetConstructor(new System.Type[] { typeof(string) });
                        constructorParameters = new object[1];
                        constructorParameters[0] = strSearchText;
                    }

                    object pluginInstance = constructor.Invoke(constructorParameters);

                    // DeclaredOnly means ReturnData must be declared on the plugin class itself; a
                    // method it only inherits is not found.
                    MethodInfo method = plugin.GetMethod("ReturnData", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                    // A ReturnData result that is not an XmlDocument throws on this cast and is
                    // reported by the general handler.
                    resultXMLDocument.Add((XmlDocument)method.Invoke(pluginInstance, null));
                    return resultXMLDocument;

                }
                catch (System.Threading.ThreadAbortException)
                {
                    // An aborted search thread gets the empty list without any message box being
                    // shown.
                    return resultXMLDocument;
                }

                catch (Exception ex)
                {
                    // The caller sees failures only as an empty list, the same result as after a
                    // thread abort.
                    MessageBox.Show(ex.Message, StringResources.GALRILOR_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return resultXMLDocument;
                }
        }

        #endregion

    }
}
