using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;

namespace SoltaRia.GALRILOR.TDBook
{
    /// <summary>
    /// One leaf of the open book, lying on the pages block and hinged on the spine like the front
    /// cover. Side 1 faces up while the leaf is on the right, side 2 shows once it is turned to the
    /// left. Leaf n starts with lstTOC entries n - 1 and n; a side without an entry is blank paper.
    /// </summary>
    public class APage : ModelVisual3D
    {
        private readonly Book book;
        private readonly DiffuseMaterial side1 = new DiffuseMaterial(Brushes.White);
        private readonly DiffuseMaterial side2 = new DiffuseMaterial(Brushes.White);

        public APage(int page, Book b)
        {
            book = b;
            // The lower the number, the higher the leaf lies on the block (leaf 1 is on top).
            double x = (6 - page) * 0.005;
            Point3DCollection positions = new Point3DCollection(new Point3D[] { new Point3D(x, 0, 0.1), new Point3D(x, 6.95, 0.1), new Point3D(x, 6.95, 9), new Point3D(x, 0, 9) });
            Model3DGroup leaf = new Model3DGroup();
            leaf.Children.Add(new GeometryModel3D(new MeshGeometry3D() { Positions = positions, TextureCoordinates = PointCollection.Parse("0,1 1,1 1,0 0,0"), TriangleIndices = Int32Collection.Parse("0 1 2 0 2 3") }, side1));
            leaf.Children.Add(new GeometryModel3D(new MeshGeometry3D() { Positions = positions, TextureCoordinates = PointCollection.Parse("1,1 0,1 0,0 1,0"), TriangleIndices = Int32Collection.Parse("0 2 1 0 3 2") }, side2));
            Content = leaf;
            Transform = new ScaleTransform3D(b.ScaleY, b.ScaleY, b.ScaleZ);
            SetSide1(b.lstTOC.Count > page - 1 ? b.lstTOC[page - 1] : string.Empty);
            SetSide2(b.lstTOC.Count > page ? b.lstTOC[page] : string.Empty);
        }

        /// <summary>
        /// True while the leaf is turned to the left.
        /// </summary>
        public bool IsLeft { get; set; }

        public void SetSide1(string side)
        {
            side1.Brush = PageBrush(side);
        }

        public void SetSide2(string side)
        {
            side2.Brush = PageBrush(side);
        }

        /// <summary>
        /// A PDF page is named by its number (rendered by the book's GSBook unless already among
        /// ListPagesImages); Amazon and Google pages by their image URL.
        /// </summary>
        private Brush PageBrush(string side)
        {
            ImageSource image = null;
            try
            {
                if (string.IsNullOrEmpty(side))
                {
                    return Brushes.White;
                }
                if (book.BookType == BookWithPagesType.GsBook)
                {
                    int number = Convert.ToInt32(side);
                    GSBook gs = book.BookWithPages as GSBook;
                    if (book.ListPagesImages != null && number <= book.ListPagesImages.Count)
                    {
                        image = book.ListPagesImages[number - 1];
                    }
                    else if (gs != null)
                    {
                        image = gs.CreatePage(number);
                    }
                }
                else
                {
                    image = new BitmapImage(new Uri(side));
                }
            }
            catch (Exception)
            {
            }
            if (image == null)
            {
                return Brushes.White;
            }
            return new ImageBrush(image);
        }
    }
}
