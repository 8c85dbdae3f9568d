/*
 * Enumerations that narrow an image search by colour, file type, size and image kind. Each one has
 * All as member 0, so All is its default value.
 */
namespace SoltaRia.GALRILOR.GPictureSearch
{
    public enum SearchImageColor
    {
        All,
        Mono,
        Grayscale,
        Color
    }

    public enum SearchImageFileType
    {
        All,
        Jpg,
        Png,
        Gif,
        Bmp
    }

    public enum SearchImageSize
    {
        All,
        Icon,
        Small,
        Medium,
        Large,
        XLarge,
        XXLarge,
        Huge
    }

    public enum SearchImageType
    {
        All,
        Face,
        News,
        Photo,
        Clipart
    }
}
