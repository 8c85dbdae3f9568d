/*
 * Defines three routed UI commands: BookExists, FrontExists and BackExists. The static constructor
 * creates each one once with an empty gesture collection, so none has a keyboard shortcut, and
 * WebSearchCommands is given as the owner type of each. The read-only properties return those same
 * instances, so every command binding refers to one shared object.
 */
namespace SoltaRia.GALRILOR
{
    using System.Windows.Input;
    public class ScanCommands
    {
        static RoutedUICommand bookExistsCommand;
        public static RoutedUICommand BookExists
        {
            get { return bookExistsCommand; }
        }

        static RoutedUICommand frontExistsCommand;
        public static RoutedUICommand FrontExists
        {
            get { return frontExistsCommand; }
        }

        static RoutedUICommand backExistsCommand;
        public static RoutedUICommand BackExists
        {
            get { return backExistsCommand; }
        }

        static ScanCommands()
        {
            InputGestureCollection bookExistsInputGestures = new InputGestureCollection();
            bookExistsCommand = new RoutedUICommand("BookExists", "BookExists", typeof(WebSearchCommands), bookExistsInputGestures);

            InputGestureCollection frontExistsInputGestures = new InputGestureCollection();
            frontExistsCommand = new RoutedUICommand("FrontExists", "FrontExists", typeof(WebSearchCommands), frontExistsInputGestures);

            InputGestureCollection backExistsInputGestures = new InputGestureCollection();
            backExistsCommand = new RoutedUICommand("BackExists", "BackExists", typeof(WebSearchCommands), backExistsInputGestures);
        }
    }
}
