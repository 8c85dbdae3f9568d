/*
 * Template selectors for scan file rows that pick a cell template by looking up a resource key
 * from the ContentPresenter hosting the cell. Each choice has a thumbnail and a plain variant,
 * chosen by a user setting read on every call. One selector always uses the book-state templates;
 * the other maps the file's ScanFileState to one of four template pairs. Any other item, container
 * or state returns null.
 */
using System.Windows.Controls;
using SoltaRia.GALRILOR.Scan;
using System.Windows;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Ignores the file's state and always shows book-state templates, with or without a thumbnail.
    /// </summary>
    public class RetrieveISBNStateDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// When overridden in a derived class, returns a <see cref="T:System.Windows.DataTemplate"></see> based on custom logic.
        /// </summary>
        /// <param name="item">The data object for which to select the template.</param>
        /// <param name="container">The data-bound object.</param>
        /// <returns>
        /// Returns a <see cref="T:System.Windows.DataTemplate"></see> or null. The default value is null.
        /// </returns>
        public override DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            // Only ScanFile items get a template; the container must also be a ContentPresenter,
            // since FindResource is called on it.
            if (item != null && item is ScanFile)
            {
                ContentPresenter cp = container as ContentPresenter;

                // Read on every call, so a changed setting takes effect the next time templates
                // are selected.
                bool visiblethumb = Properties.Settings.Default.TableView_RetrieveISBN_IsThumbnail;

                if (visiblethumb)
                {
                    if (cp != null)
                    {
                        // FindResource searches up the element tree and application resources and
                        // throws if the key is missing.
                        return cp.FindResource("IsBookStateThumbCellTemplate") as DataTemplate;
                    }
                }
                else
                {
                    if (cp != null)
                    {
                        return cp.FindResource("IsBookStateCellTemplate") as DataTemplate;
                    }
                }
            }
            return null;
        }
    }

    public class StateDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// When overridden in a derived class, returns a <see cref="T:System.Windows.DataTemplate"></see> based on custom logic.
        /// </summary>
        /// <param name="item">The data object for which to select the template.</param>
        /// <param name="container">The data-bound object.</param>
        /// <returns>
        /// Returns a <see cref="T:System.Windows.DataTemplate"></see> or null. The default value is null.
        /// </returns>
        public override DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            if (item != null && item is ScanFile)
            {
                ScanFile scanFile = item as ScanFile;

                ContentPresenter cp = container as ContentPresenter;

                // Uses a separate setting from the ISBN selector, so the two views toggle
                // thumbnails independently.
                bool visiblethumb = Properties.Settings.Default.ScanWindow_IsVisibleThumbs;

                // Each of the four states maps to its own key pair, e.g. BackCover with thumbnails
                // on gives IsBackStateThumbCellTemplate.
                switch (scanFile.ScanFileState)
                {
                    case FileState.File:
                        if (visiblethumb)
                        {
                            if (cp != null)
                            {
                                return cp.FindResource("IsFileStateThumbCellTemplate") as DataTemplate;
                            }
                        }
                        else
                        {
                            if (cp != null)
                            {
                                return cp.FindResource("IsFileStateCellTemplate") as DataTemplate;
                            }
                        }
                        break;
                    case FileState.Book:
                        if (visiblethumb)
                        {
                            if (cp != null)
                            {
                                return cp.FindResource("IsBookStateThumbCellTemplate") as DataTemplate;
                            }
                        }
                        else
                        {
                            if (cp != null)
                            {
                                return cp.FindResource("IsBookStateCellTemplate") as DataTemplate;
                            }
                        }
                        break;
                    case FileState.FrontCover:
                        if (visiblethumb)
                        {
                            if (cp != null)
                            {
                                return cp.FindResource("IsFrontStateThumbCellTemplate") as DataTemplate;
                            }
                        }
                        else
                        {
                            if (cp != null)
                            {
                                return cp.FindResource("IsFrontStateCellTemplate") as DataTemplate;
                            }
                        }
                        break;
                    case FileState.BackCover:
                        if (visiblethumb)
                        {
                            if (cp != null)
                            {
                                return cp.FindResource("IsBackStateThumbCellTemplate") as DataTemplate;
                            }
                        }
                        else
                        {
                            if (cp != null)
                            {
                                return cp.FindResource("IsBackStateCellTemplate") as DataTemplate;
                            }
                        }
                        break;
                    // A state outside these four gets no template and reaches the null return.
                    default:
                        break;
                }
            }
            return null;
        }
    }
}
