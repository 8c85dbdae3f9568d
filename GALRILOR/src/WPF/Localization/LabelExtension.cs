using System.Windows.Controls;

namespace SoltaRia.GALRILOR.WPF.Localization
{
    /// <summary>
    /// The label the localized windows place before their fields; its Content is one of the
    /// Resources strings.
    /// </summary>
    public class LabelExtension : Label
    {
    }
}
