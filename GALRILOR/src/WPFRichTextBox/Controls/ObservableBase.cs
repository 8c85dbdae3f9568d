using System.ComponentModel;

namespace SoltaRia.GALRILOR.WPFRichTextBox.Controls
{
    /// <summary>
    /// Base for objects that tell bindings about property changes; ObservableBaseEx adds the
    /// expression form of RaisePropertyChanged.
    /// </summary>
    public abstract class ObservableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
