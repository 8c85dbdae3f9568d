namespace SoltaRia.GALRILOR.TDBook
{
    /// <summary>
    /// Where the preview pages of a Book come from: a PDF rendered by GSBook, Amazon's search
    /// inside (AmazonBook) or Google's preview (GoogleBook).
    /// </summary>
    public enum BookWithPagesType
    {
        GsBook,
        AmazonBook,
        GoogleBook
    }
}
