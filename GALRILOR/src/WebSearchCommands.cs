namespace SoltaRia.GALRILOR
{
    using System.Windows.Input;
    /// <summary>
    /// The routed UI command of the web-search and import windows: ISBNExistsCommand, raised with an
    /// ISBN as its parameter, asks the window to show the books that already have that ISBN.
    /// </summary>
    public class WebSearchCommands
    {
        static RoutedUICommand isbnExistsCommand;
        public static RoutedUICommand ISBNExistsCommand
        {
            get { return isbnExistsCommand; }
        }

        static WebSearchCommands()
        {
            InputGestureCollection isbnExistsInputGestures = new InputGestureCollection();
            isbnExistsCommand = new RoutedUICommand("ISBNExists", "ISBNExists", typeof(WebSearchCommands), isbnExistsInputGestures);
        }
    }
}
