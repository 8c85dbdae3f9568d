using System;
using System.Windows;

namespace SoltaRia.GALRILOR.Themes
{
    /// <summary>
    /// A skin held as a resource dictionary compiled into the program (dictUri relative to it,
    /// e.g. "Themes/ExpressionDark.xaml"). Load merges it into the application resources, Unload
    /// takes it out again.
    /// </summary>
    public class ReferencedAssemblySkin : Skin
    {
        private readonly Uri dictUri;
        private ResourceDictionary dictionary;

        public ReferencedAssemblySkin(string name, Uri dictUri)
            : base(name)
        {
            this.dictUri = dictUri;
        }

        public override void Load()
        {
            if (dictionary == null)
            {
                dictionary = (ResourceDictionary)Application.LoadComponent(dictUri);
            }
            Application.Current.Resources.MergedDictionaries.Add(dictionary);
        }

        public override void Unload()
        {
            if (dictionary != null)
            {
                Application.Current.Resources.MergedDictionaries.Remove(dictionary);
            }
        }
    }
}
