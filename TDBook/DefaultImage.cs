using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Drawing = System.Drawing;

namespace SoltaRia.GALRILOR.TDBook
{
    /// <summary>
    /// Covers for a book that has no picture, here and in the program's views. Drawn with GDI+, so
    /// they can be made on a worker thread; the results are frozen.
    /// </summary>
    public static class DefaultImage
    {
        /// <summary>
        /// A plain front cover: the title and subtitle at the top, the authors at the bottom.
        /// </summary>
        public static BitmapImage CreateImage(int width, int height, Book b)
        {
            return CreateImage(width, height, b.Title + "\n\n" + b.Subtitle, string.Join(", ", b.ListAuthors));
        }

        /// <summary>
        /// A plain front cover with only the title.
        /// </summary>
        public static BitmapImage CreateImage(int width, int height, string title)
        {
            return CreateImage(width, height, title ?? string.Empty, string.Empty);
        }

        private static BitmapImage CreateImage(int width, int height, string top, string bottom)
        {
            using (Drawing.Bitmap bitmap = new Drawing.Bitmap(width, height))
            using (Drawing.Graphics g = Drawing.Graphics.FromImage(bitmap))
            using (Drawing.Font big = new Drawing.Font("Arial", width / 14f, Drawing.FontStyle.Bold))
            using (Drawing.Font small = new Drawing.Font("Arial", width / 24f))
            using (Drawing.StringFormat center = new Drawing.StringFormat() { Alignment = Drawing.StringAlignment.Center })
            {
                g.Clear(Drawing.Color.FromArgb(40, 60, 100));
                g.TextRenderingHint = Drawing.Text.TextRenderingHint.AntiAlias;
                g.DrawString(top, big, Drawing.Brushes.White, new Drawing.RectangleF(width / 12f, height / 8f, width * 5 / 6f, height / 2f), center);
                g.DrawString(bottom, small, Drawing.Brushes.White, new Drawing.RectangleF(width / 12f, height * 3 / 4f, width * 5 / 6f, height / 5f), center);
                MemoryStream stream = new MemoryStream();
                bitmap.Save(stream, Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }

        /// <summary>
        /// A back cover made from the front one: the same picture in grey.
        /// </summary>
        public static ImageSource CreateBackImage(BitmapSource front)
        {
            FormatConvertedBitmap back = new FormatConvertedBitmap(front, PixelFormats.Gray8, null, 0);
            back.Freeze();
            return back;
        }
    }
}
