using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Draws a plain cover for a book that has none: a framed page with the title in the middle.
    /// </summary>
    public static class DefaultImage
    {
        public static ImageSource CreateImage(int width, int height, string title)
        {
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawRectangle(Brushes.WhiteSmoke, new Pen(Brushes.Gray, 2), new Rect(1, 1, width - 2, height - 2));
                FormattedText text = new FormattedText(title ?? string.Empty, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight,
                    new Typeface("Segoe UI"), 16, Brushes.DimGray);
                text.MaxTextWidth = width - 20;
                text.MaxTextHeight = height - 20;
                text.TextAlignment = TextAlignment.Center;
                dc.DrawText(text, new Point(10, (height - text.Height) / 2));
            }
            RenderTargetBitmap bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            bitmap.Freeze();
            return bitmap;
        }
    }
}
