/*
 * Shows a list of books as a 3D wall of cover tiles and lets the user scroll it, zoom it and open
 * one book from it. Book ids sit in lstBooks_Id, and the tile in column col and row row shows
 * entry col*rows+row, where rows is the stored row-count setting. Tiles are ModelUIElement3D quads
 * inside the container, which the contTrans translation slides along X. contTrans_Changed builds
 * tiles in batches of CREATE_COLUMNS columns as the view nears either built edge and prunes
 * columns that lie far behind. Slider, drag and wheel input become camera moves and storyboards on
 * contTrans and contAngle; clicking a tile enlarges it, centres it and swaps in a face with the
 * cover, title and authors. CreateView must load the ids before any tiles exist, and the LOCK and
 * LOCK_SETMAX flags stop scrolling events while a reset or a centring animation runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;

namespace SoltaRia.GALRILOR
{
    public partial class WPF3DWall : UserControl
    {
        /// <summary>
        /// Unit size of the grid: every tile is 2*MODEL_OFFSET wide, so column col starts at X =
        /// 2*col and row row at Y = -2*row. The halving in contTrans_Changed, Refresh and
        /// ResetModel turns Bounds.X back into a column index, and that only works while this value
        /// is 1.
        /// </summary>
        private const double MODEL_OFFSET = 1.0;
        /// <summary>
        /// Wall width in X units: whole columns times two, using integer division. For example, 25
        /// books in 3 rows give 25/3 = 8 columns, so the value is 16. Animate and AnimateItemCenter
        /// clamp the scroll target against it.
        /// </summary>
        private int MAX_ITEMSCOUNT;
        /// <summary>
        /// Number of columns added per batch by CreateRightColumn and CreateLeftColumn. Times the
        /// row count, it is also the number of tiles that the Remove methods always leave in place.
        /// </summary>
        private int CREATE_COLUMNS = 10;
        /// <summary>
        /// Camera Z at rest. ResetModel, daMove_Completed and slideRows_ValueChanged return the
        /// camera to this depth, while ViewModel moves it in to 3.0.
        /// </summary>
        private double MAIN_ZOOM = 12.0;
        /// <summary>
        /// Camera X at rest, and the contTrans offset that puts column 0 in front of the camera. It
        /// is also the lowest column value that Animate and AnimateItemCenter accept, after
        /// negation.
        /// </summary>
        private int OFFSET_CAMERA_X = 12;

        /// <summary>
        /// Book ids in display order, filled by CreateView or Refresh(dv). Tile (col, row) shows
        /// the entry at zero-based index col*rows + row. With 3 rows, the tile at column 2, row 1
        /// shows the eighth id, at index 7.
        /// </summary>
        private List<int> lstBooks_Id = new List<int>();

        /// <summary>
        /// Id of the tile last opened by ViewModel, or -1 before any tile is opened. It is set
        /// before the Set3DBook command runs, and RemoveModel uses it to drop the id from the list.
        /// </summary>
        public int CurrentSelectedBook_Id = -1;
        /// <summary>
        /// Set by AnimateItemCenter and cleared when its storyboard completes or when ResetModel
        /// runs. While it is set, Animate returns at once, so slider movement cannot pull the
        /// centred tile away.
        /// </summary>
        private bool LOCK = false;
        /// <summary>
        /// False after the slider value rises and true after it falls. It picks the sign of the
        /// tilt in the animations, and it picks which side contTrans_Changed may extend.
        /// </summary>
        private bool direction;
        /// <summary>
        /// Set by CreateView while it resets the wall and cleared in daMove_Completed. While it is
        /// set, slideImages_ValueChanged and contTrans_Changed ignore their events, so resetting
        /// the slider to 0 does not start a scroll.
        /// </summary>
        private bool LOCK_SETMAX;


        /// <summary>
        /// Write-only property that animates the camera to depth Z = value over 1.9 s. It keeps the
        /// camera's current X and sets Y from the row count, so the rows stay vertically centred.
        /// </summary>
        public double CameraPosition
        {
            set
            {
                // Simplifies to 2 - rows; with 3 rows the camera Y is -1, and with 4 rows it is
                // -2.
                double row_offset = 2 - ((double)Properties.Settings.Default.WPF3DWall_rowscount * MODEL_OFFSET * 2) / 2;
                Point3D pos = new Point3D(camera.Position.X, row_offset, value);
                Point3DAnimation moveAN = new Point3DAnimation(pos, new Duration(TimeSpan.FromSeconds(1.9)));
                moveAN.AccelerationRatio = 0.15;
                moveAN.DecelerationRatio = 0.8;
                camera.BeginAnimation(PerspectiveCamera.PositionProperty, moveAN);
                // The local value is set to the same target, so the base value already matches the
                // end of the animation.
                camera.Position = pos;
            }
        }

        /// <summary>
        /// Last mouse point in viewport coordinates. OnMouseDown sets it on a press and OnMouseMove
        /// sets it on every move, so each drag step measures only the distance since the previous
        /// event.
        /// </summary>
        public Point m_previousPosition2D;
        /// <summary>
        /// Last column requested by Animate or AnimateItemCenter, after clamping.
        /// </summary>
        public int CurrentColumn;

        public WPF3DWall()
        {
            try
            {
                // Any exception from loading the markup is caught and dropped, and construction
                // goes on with the lines below.
                this.InitializeComponent();
            }
            catch (Exception)
            {
            }

            // The rows slider starts from the stored row count, which is the value every layout
            // calculation in this control reads.
            slideRows.Value = (double)Properties.Settings.Default.WPF3DWall_rowscount;

            mainGrid.Cursor = Cursors.Hand;
        }


        /// <summary>
        /// Runs when the 0.01 s OffsetX animation started in CreateView finishes. Clearing the lock
        /// first re-enables scroll handling. The camera then returns to its rest point, and the
        /// container, which CreateView emptied, receives its first batch of columns from
        /// CreateRightColumn.
        /// </summary>
        void daMove_Completed(object sender, EventArgs e)
        {
            LOCK_SETMAX = false;

            double row_offset = 2 - ((double)Properties.Settings.Default.WPF3DWall_rowscount * MODEL_OFFSET * 2) / 2;
            Point3D posInit2 = new Point3D(OFFSET_CAMERA_X, row_offset, MAIN_ZOOM);
            Point3DAnimation posAn2 = new Point3DAnimation(posInit2, new Duration(TimeSpan.FromSeconds(1.9)));
            posAn2.AccelerationRatio = 0.15;
            posAn2.DecelerationRatio = 0.8;
            camera.BeginAnimation(PerspectiveCamera.PositionProperty, posAn2);
            camera.Position = posInit2;

            CreateRightColumn();
        }

        // Form Slider Setting

        private void slideRows_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Recomputes the limits from the stored setting rather than from e.NewValue. For
            // example, 30 books in 5 rows give 6 columns: MAX_ITEMSCOUNT is 12 and the slider
            // maximum is 6.
            MAX_ITEMSCOUNT = lstBooks_Id.Count / Properties.Settings.Default.WPF3DWall_rowscount * 2;
            pb.Maximum = slideImages.Maximum
            = lstBooks_Id.Count / Properties.Settings.Default.WPF3DWall_rowscount;
            // Rebuilds the same span of columns, so the tiles in the new bottom row get the taller
            // quad with a reflection.
            this.Refresh();

            double row_offset = 2 - ((double)Properties.Settings.Default.WPF3DWall_rowscount * MODEL_OFFSET * 2) / 2;
            Point3D posInit2 = new Point3D(OFFSET_CAMERA_X, row_offset, MAIN_ZOOM);
            Point3DAnimation posAn2 = new Point3DAnimation(posInit2, new Duration(TimeSpan.FromSeconds(1.9)));
            posAn2.AccelerationRatio = 0.15;
            posAn2.DecelerationRatio = 0.8;
            camera.BeginAnimation(PerspectiveCamera.PositionProperty, posAn2);
            camera.Position = posInit2;

            // Persists the settings so the row count is kept for the next session.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Builds one tile as a two-triangle quad whose front material is the thumbnail brush and
        /// whose back is black. The quad is placed by CreateGroup's transforms. The tile is
        /// returned unattached, and callers add it to the container.
        /// </summary>
        private ModelUIElement3D CreateModel(int row, int col)
        {
            ModelUIElement3D mod = null;

            // 1. Create Mesh3D collection!
            Int32Collection meshIndices = new Int32Collection(new int[] { 0, 1, 2, 2, 3, 0 });

            // Maps the top of the brush (v = 0) to vertices 2 and 3 at the upper edge of the quad
            // and the bottom of the brush (v = 1) to vertices 0 and 1, so images are not upside
            // down.
            PointCollection textCoords = new PointCollection();
            textCoords.Add(new Point(0, MODEL_OFFSET));
            textCoords.Add(new Point(MODEL_OFFSET, MODEL_OFFSET));
            textCoords.Add(new Point(1, 0));
            textCoords.Add(new Point(0, 0));
            textCoords.Freeze();

            Point3DCollection points = new Point3DCollection();

            // The bottom row gets a quad twice as tall, reaching 2 units below its origin. Its
            // brush from GetVisualBrush is a 15 by 30 panel, so the reflection fills the lower
            // half without stretching.
            if (row == Properties.Settings.Default.WPF3DWall_rowscount - 1)
            {
                points.Add(new Point3D(0, -(MODEL_OFFSET * 2), MODEL_OFFSET - MODEL_OFFSET));
                points.Add(new Point3D(MODEL_OFFSET * 2, -(MODEL_OFFSET * 2), MODEL_OFFSET - MODEL_OFFSET));
                points.Add(new Point3D(MODEL_OFFSET * 2, MODEL_OFFSET * 2, MODEL_OFFSET - MODEL_OFFSET));
                points.Add(new Point3D(0, MODEL_OFFSET * 2, MODEL_OFFSET - MODEL_OFFSET));
            }
            else
            {
                // Every other row is a 2 by 2 square from (0,0) to (2,2), lying at Z = 0.
                points.Add(new Point3D(0, MODEL_OFFSET - MODEL_OFFSET, MODEL_OFFSET - MODEL_OFFSET));
                points.Add(new Point3D(MODEL_OFFSET * 2, MODEL_OFFSET - MODEL_OFFSET, MODEL_OFFSET - MODEL_OFFSET));
                points.Add(new Point3D(MODEL_OFFSET * 2, MODEL_OFFSET * 2, MODEL_OFFSET - MODEL_OFFSET));
                points.Add(new Point3D(0, MODEL_OFFSET * 2, MODEL_OFFSET - MODEL_OFFSET));
            }
            points.Freeze();

            MeshGeometry3D mesh = new MeshGeometry3D();
            meshIndices.Freeze(); mesh.TriangleIndices = meshIndices;
            textCoords.Freeze(); mesh.TextureCoordinates = textCoords;
            points.Freeze(); mesh.Positions = points;


            // 2. Create the material for the front side of 3D Model.
            VisualBrush ib = GetVisualBrush(null, col, row);
            // Front face shows the thumbnail, plus a reflection on the bottom row. ResetModel and
            // ViewModel later replace this material in place.
            DiffuseMaterial frontMaterial = new DiffuseMaterial
            {
                Brush = ib
            };


            // 3. Material for the back of the model
            DiffuseMaterial backMaterial = new DiffuseMaterial
            {
                Brush = Brushes.Black
            };

            // 4. Configuring Transformations
            Transform3DGroup group = CreateGroup(row, col);

            // 5. Create a GeometryModel3D
            GeometryModel3D myGeometryModel = new GeometryModel3D();
            mesh.Freeze(); myGeometryModel.Geometry = mesh;
            myGeometryModel.Material = frontMaterial;
            RenderOptions.SetCachingHint(frontMaterial, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(frontMaterial, BitmapScalingMode.LowQuality);

            // Black back material, so a tile turned away from the camera draws as a solid dark
            // shape.
            myGeometryModel.BackMaterial = backMaterial;
            RenderOptions.SetCachingHint(backMaterial, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(backMaterial, BitmapScalingMode.LowQuality);

            // This group must keep the translation at index 0 and hold exactly three children.
            // ViewModel reads the row and column from index 0 and appends its own transforms at
            // indices 3 and 4.
            myGeometryModel.Transform = group;

            mod = new ModelUIElement3D();
            mod.Model = myGeometryModel;

            RenderOptions.SetCachingHint(mod, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(mod, BitmapScalingMode.LowQuality);
            // Tiles are hit-test visible, so clicks reach them through
            // VisualTreeHelper.HitTest in OnMouseLeftButtonDown.
            mod.IsHitTestVisible = true;

            return mod;
        }

        /// <summary>
        /// Builds the plain thumbnail face for a tile at (col, row). For the bottom row, the face
        /// is the cover border stacked over its mirrored reflection. For other rows, it is the
        /// border alone.
        /// </summary>
        private VisualBrush GetVisualBrush(BitmapImage image, int col, int row)
        {
            VisualBrush vbrush = null;

            // The bottom-row test must match the one in CreateModel, so the taller brush lands on
            // the taller quad.
            if (row == Properties.Settings.Default.WPF3DWall_rowscount - 1)
            {
                StackPanel stPanel = new StackPanel();
                stPanel.Width = MODEL_OFFSET * 15;
                stPanel.Height = MODEL_OFFSET * 30;
                stPanel.Orientation = Orientation.Vertical;

                Border bord = CreateBorder(col, row);

                stPanel.Children.Add(bord);
                stPanel.Children.Add(CreateBorderReflection(bord, col, row));

                RenderOptions.SetCachingHint(stPanel, CachingHint.Cache);
                RenderOptions.SetBitmapScalingMode(stPanel, BitmapScalingMode.LowQuality);

                vbrush = new VisualBrush(stPanel);
            }
            else
            {
                vbrush = new VisualBrush(CreateBorder(col, row));
            }

            RenderOptions.SetCachingHint(vbrush, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(vbrush, BitmapScalingMode.LowQuality);
            // The cached rendering of the brush is reused while its on-screen scale stays between
            // 1 and 4 times the cached size, and it is regenerated outside that range.
            RenderOptions.SetCacheInvalidationThresholdMaximum(vbrush, 4.0);
            RenderOptions.SetCacheInvalidationThresholdMinimum(vbrush, 1.0);
            return vbrush;
        }

        /// <summary>
        /// Builds the 14 by 14 framed image for one tile. The image comes from GetImagefromDB and
        /// may still be loading when this returns.
        /// </summary>
        private Border CreateBorder(int col, int row)
        {
            Border border = new Border()
            {
                Width = MODEL_OFFSET * 15,
                Height = MODEL_OFFSET * 15,
                BorderThickness = new Thickness(MODEL_OFFSET / 2, MODEL_OFFSET / 10, MODEL_OFFSET / 2, MODEL_OFFSET / 10),
                BorderBrush = Brushes.Transparent,
            };

            Border border1 = new Border()
            {
                Margin = new Thickness(MODEL_OFFSET / 2, MODEL_OFFSET / 2, MODEL_OFFSET / 2, MODEL_OFFSET / 2),
                BorderThickness = new Thickness(MODEL_OFFSET / 2, MODEL_OFFSET / 10, MODEL_OFFSET / 2, MODEL_OFFSET / 10),
                BorderBrush = Brushes.Transparent,
            };
            // These overwrite the 15 set in the initializer. CreateBorderReflection copies
            // whatever size is here, so the cover and its reflection stay equal.
            border.Width = MODEL_OFFSET * 14;
            border.Height = MODEL_OFFSET * 14;

            // Returns null when col*rows + row lies past the end of lstBooks_Id.
            System.Windows.Controls.Image Img = GetImagefromDB(null, col, row);

            if (Img != null)
            {
                border1.Child = Img;
            }
            else
            {
                // Hiding the inner frame leaves the unused tiles at the end of the last column
                // blank.
                border1.Visibility = Visibility.Hidden;
            }

            border.Child = border1;
            RenderOptions.SetCachingHint(border1, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(border1, BitmapScalingMode.LowQuality);

            RenderOptions.SetCachingHint(border, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(border, BitmapScalingMode.LowQuality);

            i_cb++;
            return border;
        }

        /// <summary>
        /// Builds a faded, upside-down copy of bord that is the same size as bord, to sit below it
        /// in a bottom-row tile.
        /// </summary>
        private Border CreateBorderReflection(FrameworkElement bord, int col, int row)
        {
            Border border = new Border()
            {
                Width = bord.Width,
                Height = bord.Height,
                BorderThickness = new Thickness(0.1),
                BorderBrush = Brushes.Transparent,
            };

            Rectangle rect = new Rectangle();
            ScaleTransform scaleTransform = new ScaleTransform(1, 1);
            // Shifts the rectangle down by one unit. The scale of 1 by 1 leaves its size
            // unchanged.
            TranslateTransform translateTransform = new TranslateTransform(0, 1);

            TransformGroup tGroup = new TransformGroup();
            tGroup.Children.Add(scaleTransform);
            tGroup.Children.Add(translateTransform);
            rect.RenderTransform = tGroup;

            VisualBrush visbrush = new VisualBrush(bord);
            visbrush.Opacity = 0.7;
            visbrush.Stretch = Stretch.UniformToFill;

            // In relative brush coordinates, the scale maps y to -y and the translation adds 1,
            // giving y' = 1 - y. The top of the cover therefore appears at the bottom of the
            // reflection, and the cover's lower edge meets its reflection.
            ScaleTransform relScaleTransform = new ScaleTransform(1, -1);
            TranslateTransform relTranslateTransform = new TranslateTransform(0, 1);

            TransformGroup relTGroup = new TransformGroup();
            relScaleTransform.Freeze();
            relTranslateTransform.Freeze();
            relTGroup.Children.Add(relScaleTransform);
            relTGroup.Children.Add(relTranslateTransform);
            visbrush.RelativeTransform = relTGroup;

            // Vertical mask: nearly opaque at the top, about one-fifth alpha at 40% of the height,
            // and fully transparent from 60% down. The reflection fades out before it reaches its
            // lower edge.
            LinearGradientBrush opacityMask = new LinearGradientBrush();
            opacityMask.StartPoint = new Point(0.7, 0);
            opacityMask.EndPoint = new Point(0.7, 1);
            GradientStop one = new GradientStop((Color)ColorConverter.ConvertFromString("#F0000000"), 0);
            GradientStop two = new GradientStop((Color)ColorConverter.ConvertFromString("#33000000"), 0.4);
            GradientStop three = new GradientStop((Color)ColorConverter.ConvertFromString("#00000000"), 0.6);
            one.Freeze(); two.Freeze(); three.Freeze();
            opacityMask.GradientStops.Add(one);
            opacityMask.GradientStops.Add(two);
            opacityMask.GradientStops.Add(three);
            opacityMask.Freeze();
            rect.OpacityMask = opacityMask;

            RenderOptions.SetCachingHint(visbrush, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(visbrush, BitmapScalingMode.NearestNeighbor);

            rect.Fill = visbrush;
            RenderOptions.SetCachingHint(rect, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(rect, BitmapScalingMode.NearestNeighbor);

            border.Child = rect;
            RenderOptions.SetCachingHint(border, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(border, BitmapScalingMode.NearestNeighbor);

            return border;
        }

        /// <summary>
        /// Builds the face shown on an opened tile: an Itemcontrol with the cover image, title and
        /// authors. On the bottom row, a reflection of that control is stacked under it.
        /// </summary>
        private VisualBrush GetVisualBrushItem(BitmapImage image, int col, int row, GALRILORBook aembook)
        {
            VisualBrush vbrush = null;
            SoltaRia.GALRILOR.Itemcontrol itemc = new SoltaRia.GALRILOR.Itemcontrol();

            if (row == Properties.Settings.Default.WPF3DWall_rowscount - 1)
            {
                StackPanel stPanel = new StackPanel();
                // Both dimensions come from 10*MODEL_OFFSET + 60: a 70-unit-wide panel that is
                // twice as tall for the bottom row.
                stPanel.Width = (MODEL_OFFSET * 10) + 60;
                stPanel.Height = ((MODEL_OFFSET * 10) + 60) * 2;
                stPanel.Orientation = Orientation.Vertical;

                itemc.imageItem.Source = image;

                stPanel.Children.Add(itemc);
                stPanel.Children.Add(CreateBorderReflection(itemc, col, row));

                RenderOptions.SetCachingHint(stPanel, CachingHint.Cache);
                RenderOptions.SetBitmapScalingMode(stPanel, BitmapScalingMode.NearestNeighbor);

                vbrush = new VisualBrush(stPanel);
            }
            else
            {
                itemc.imageItem.Source = image;
                vbrush = new VisualBrush(itemc);
            }

            // Title and authors are set after the reflection is built. The reflection's
            // VisualBrush draws the live control, so it still shows these texts.
            itemc.txtTitle.Text = aembook.Title;
            itemc.txtAuthors.Text = aembook.AuthorsToString();

            RenderOptions.SetCachingHint(itemc, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(itemc, BitmapScalingMode.NearestNeighbor);

            RenderOptions.SetCachingHint(vbrush, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(vbrush, BitmapScalingMode.NearestNeighbor);

            return vbrush;
        }

        /// <summary>
        /// Builds a horizontally mirrored Itemcontrol face with gridProp hidden. The mirror uses a
        /// -1 X scale on the whole panel for the bottom row, and on the control alone for other
        /// rows.
        /// </summary>
        private VisualBrush GetVisualBrushItemBack(BitmapImage image, int col, int row)
        {
            VisualBrush vbrush = null;

            if (row == Properties.Settings.Default.WPF3DWall_rowscount - 1)
            {
                StackPanel stPanel = new StackPanel();
                stPanel.Width = (MODEL_OFFSET * 10) + 60;
                stPanel.Height = ((MODEL_OFFSET * 10) + 60) * 2;
                stPanel.Orientation = Orientation.Vertical;

                Itemcontrol itemc = new Itemcontrol();
                itemc.gridProp.Visibility = Visibility.Hidden;
                itemc.imageItem.Source = image;
                ScaleTransform scaleTransform = new ScaleTransform(-1, 1);
                stPanel.RenderTransform = scaleTransform;

                stPanel.Children.Add(itemc);
                stPanel.Children.Add(CreateBorderReflection(itemc, col, row));

                RenderOptions.SetCachingHint(itemc, CachingHint.Cache);
                RenderOptions.SetBitmapScalingMode(itemc, BitmapScalingMode.NearestNeighbor);

                RenderOptions.SetCachingHint(stPanel, CachingHint.Cache);
                RenderOptions.SetBitmapScalingMode(stPanel, BitmapScalingMode.NearestNeighbor);

                vbrush = new VisualBrush(stPanel);
            }
            else
            {
                Itemcontrol itemc = new Itemcontrol();
                itemc.gridProp.Visibility = Visibility.Hidden;
                itemc.imageItem.Source = image;
                ScaleTransform scaleTransform = new ScaleTransform(-1, 1);
                itemc.RenderTransform = scaleTransform;

                vbrush = new VisualBrush(itemc);

                RenderOptions.SetCachingHint(itemc, CachingHint.Cache);
                RenderOptions.SetBitmapScalingMode(itemc, BitmapScalingMode.NearestNeighbor);
            }

            RenderOptions.SetCachingHint(vbrush, CachingHint.Cache);
            RenderOptions.SetBitmapScalingMode(vbrush, BitmapScalingMode.NearestNeighbor);

            return vbrush;
        }

        /// <summary>
        /// Places a tile by translating it to (2*col, -2*row, 0). For example, row 2 and column 5
        /// give the offset (10, -4, 0). The unit scale and the zero-degree rotation leave the
        /// geometry unchanged.
        /// </summary>
        private Transform3DGroup CreateGroup(int row, int col)
        {
            Transform3DGroup transform3DGroup = new Transform3DGroup();

            TranslateTransform3D translateTransform = new TranslateTransform3D()
            {
                OffsetX = col * MODEL_OFFSET * 2,
                OffsetY = row * -MODEL_OFFSET * 2,
                OffsetZ = 0
            };

            ScaleTransform3D scaleTransform = new ScaleTransform3D()
            {
                ScaleX = MODEL_OFFSET,
                ScaleY = MODEL_OFFSET,
                ScaleZ = MODEL_OFFSET,
            };

            // Zero-angle rotation about Y. It occupies index 2 so that the transforms ViewModel
            // adds land at indices 3 and 4.
            RotateTransform3D rotateTransform = new RotateTransform3D()
            {
                Rotation = new AxisAngleRotation3D()
                {
                    Angle = 0,
                    Axis = new Vector3D(0, 1, 0)
                },
            };

            // The translation and scale are frozen because they are only read later. ViewModel
            // never animates them; it adds new transforms instead.
            translateTransform.Freeze();
            scaleTransform.Freeze();

            transform3DGroup.Children.Add(translateTransform);
            transform3DGroup.Children.Add(scaleTransform);
            transform3DGroup.Children.Add(rotateTransform);

            return transform3DGroup;
        }

        /// <summary>
        /// Jog control: while the button is held, each mouse move adds a fifth of sliderNav's
        /// offset from zero to the position slider. A value of 10 moves the wall forward by 2 per
        /// move event, and negative values move it back.
        /// </summary>
        private void sliderNav_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {

                pb.Value = slideImages.Value = slideImages.Value + (sliderNav.Value / 5);
            }
        }

        private void sliderNav_LostMouseCapture(object sender, MouseEventArgs e)
        {
            Duration duration = new Duration(new TimeSpan(0, 0, 0, 0, 500));
            // FillBehavior.Stop releases the value when the 0.5 s return animation ends. The local
            // value of 0 set next is what then remains.
            DoubleAnimation doubleanimation = new DoubleAnimation(sliderNav.Value, 0.0, duration, FillBehavior.Stop);

            sliderNav.BeginAnimation(RangeBase.ValueProperty, doubleanimation);
            sliderNav.Value = 0;
        }

        /// <summary>
        /// Turns a position-slider change into a scroll of the wall. It records the direction,
        /// works out the target column and starts Animate.
        /// </summary>
        private void slideImages_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (LOCK_SETMAX) return;

            pb.Value = slideImages.Value;
            // Each column is 2 X units wide, so slider value 5 targets X = 10.
            double col = slideImages.Value * 2.0;

            if (e.NewValue > e.OldValue)
            {
                direction = false;
            }
            else
            {
                direction = true;
            }

            // At 0, subtracting OFFSET_CAMERA_X gives -12. Animate negates this into an OffsetX of
            // 12, which brings column 0, at X 0 to 2, in front of the camera at X = 12.
            if (e.NewValue == 0)
            {
                col -= OFFSET_CAMERA_X;
            }

            // The speed argument is the step size times 100. A step from 5 to 6 passes 100, which
            // Animate turns into 250 and then caps at a 30-degree tilt.
            Animate((int)System.Math.Round(col), direction, (e.NewValue - e.OldValue) * 100);

            GALRILORCommands.GetWallPosition.Execute(null, this);
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            // Records the press point so the first drag step in OnMouseMove measures from where
            // the button went down.
            m_previousPosition2D = e.GetPosition(vp);
        }

        private void slideZoom_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The zoom slider's value becomes the camera Z.
            this.CameraPosition = e.NewValue;
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            // Reacts only when the wheel event starts on the grid or on a tile, so the wheel over
            // other controls does not zoom.
            if (e.OriginalSource is Grid || e.OriginalSource is ModelUIElement3D)
            {
                // Integer division: one standard notch of 120 gives 4, so the camera Z drops by 4
                // and moves closer for each notch rolled forward.
                double zDelta = e.Delta / 30;
                this.slideZoom.Value = this.slideZoom.Value + System.Math.Round(-zDelta);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (e.OriginalSource is Grid || e.OriginalSource is ModelUIElement3D)
            {
                Point position = e.GetPosition(vp);

                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    this.Cursor = Cursors.Hand;
                    Vector delta = position - m_previousPosition2D;

                    // Dragging 40 pixels to the right lowers the slider by 2, so the wall follows
                    // the pointer. Through slideImages_ValueChanged, this also triggers Animate.
                    this.slideImages.Value = this.slideImages.Value - delta.X / 20;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
                // Updated even when no button is pressed, so a drag that starts later does not
                // jump by the distance moved before it.
                m_previousPosition2D = position;
            }
        }

        /// <summary>
        /// Selects a tile by hit-testing the viewport at the click point. A click on the open tile
        /// closes it. A click on another tile closes the open one and opens the new one. A click
        /// that hits no mesh closes any open tile.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            Point m_position = e.GetPosition(this.vp);
            HitTestResult result = VisualTreeHelper.HitTest(this.vp, m_position);

            if (result is RayMeshGeometry3DHitTestResult)
            {
                RayMeshGeometry3DHitTestResult rmhr = result as RayMeshGeometry3DHitTestResult;

                if (rmhr.VisualHit is ModelUIElement3D)
                {
                    ModelUIElement3D modelHit = rmhr.VisualHit as ModelUIElement3D;

                    // The same tile clicked twice counts as a toggle: it is shrunk back and the
                    // selection is cleared.
                    if (modelHit == previusModel)
                    {
                        this.ResetModel();
                        previusModel = null;
                        return;
                    }

                    this.ResetModel();

                    if (modelHit != null) this.ViewModel(modelHit);
                }
            }
            else if (previusModel != null)
            {
                // Reached only when the ray hit no mesh, meaning a click on empty space.
                this.ResetModel();
            }
        }

        /// <summary>
        /// The tile currently opened by ViewModel, or null. ResetModel uses it to shrink that tile
        /// back.
        /// </summary>
        private ModelUIElement3D previusModel = null;
        private double modelCurrentHeight = 0.0;

        /// <summary>
        /// Runs whenever contTrans changes. It keeps built tiles ahead of the view and drops
        /// distant ones. The numbers are in column units: max_ is one past the rightmost built
        /// column and min_ is the leftmost built column plus one.
        /// </summary>
        private void contTrans_Changed(object sender, EventArgs e)
        {
            if (LOCK_SETMAX) return;


            int max_ = (int)GetMaxRightBoundsX() + 2;
            max_ /= 2;

            int min_ = (int)this.GetLeftMinBoundsX() + 2;
            min_ /= 2;

            // Simplifies to (12 - OffsetX)/2 + 0.5, roughly the column in front of the camera. For
            // example, an OffsetX of -20 gives 16.5.
            double val_ = ((OFFSET_CAMERA_X - contTrans.OffsetX) / 2) - 0.5 + 1.0;

            // Within 12 columns of the left edge while moving left, ten more columns are built on
            // the left. Within 12 of the right edge while moving right, ten are built on the
            // right.
            if (val_ - 12 <= min_)
            {
                if (direction)
                {
                    this.CreateLeftColumn();
                }
            }
            else if (val_ + 12 >= max_ && direction == false)
            {
                CreateRightColumn();
            };

            // Pruning: more than 30 built columns behind the view on either side causes one batch
            // to be removed. Suppose columns 0 to 69 are built and val_ is 16.5. Then max_ is 70,
            // and 70 - 16.5 > 30, so RemoveRightColumns runs.
            if (val_ - min_ > 30)
            {
                this.RemoveLeftColumns();
            }

            if (max_ - val_ > 30)
            {
                this.RemoveRightColumns();
            }
        }

        /// <summary>
        /// Replaces the wall's contents with the books in dv. It empties the tiles, sets the slider
        /// limits, resets position and selection, and lets daMove_Completed build the first batch
        /// once the offset animation ends.
        /// </summary>
        public void CreateView(System.Data.DataView dv)
        {
            this.lstBooks_Id.Clear();

            foreach (System.Data.DataRowView dr in dv)
            {
                // Every row of the view must be a DataSet1.BooksRow, since the cast result is
                // dereferenced at once.
                lstBooks_Id.Add((dr.Row as DataSet1.BooksRow).Book_Id);
            }

            this.container.Children.Clear();
            // Set before the slider is reset to 0, so that change is ignored instead of starting a
            // scroll.
            LOCK_SETMAX = true;

            MAX_ITEMSCOUNT = lstBooks_Id.Count / Properties.Settings.Default.WPF3DWall_rowscount * 2;
            pb.Maximum = slideImages.Maximum = lstBooks_Id.Count / Properties.Settings.Default.WPF3DWall_rowscount;
            this.pb.Value = this.slideImages.Value = 0;
            CurrentColumn = 0;
            {
                // A near-instant animation of OffsetX to 0. Its Completed event is what clears
                // LOCK_SETMAX and builds tiles, so the order of these steps is fixed.
                DoubleAnimation contTransAnimV = new DoubleAnimation(0, new Duration(TimeSpan.FromSeconds(0.01)));
                contTransAnimV.Completed += new EventHandler(daMove_Completed);
                contTrans.BeginAnimation(TranslateTransform3D.OffsetXProperty, contTransAnimV);

                this.ResetModel();
            };
        }

        /// <summary>
        /// Shrinks the open tile back to normal size, restores its thumbnail face, returns the
        /// camera to rest depth and slides the toolbars to Y = 40. Any exception in these steps is
        /// swallowed.
        /// </summary>
        private void ResetModel()
        {
            // Clearing LOCK lets slider scrolling drive Animate again.
            LOCK = false;

            this.CameraPosition = MAIN_ZOOM;

            try
            {
                if (previusModel != null)
                {

                    Transform3DGroup g = previusModel.Model.Transform as Transform3DGroup;

                    // Five children means ViewModel has already appended its translate (index 3)
                    // and scale (index 4). A tile with only three children was never opened and is
                    // left alone.
                    if ((g != null) && (g.Children.Count == 5))
                    {
                        DoubleAnimation doubleAnimation = new DoubleAnimation(1, new Duration(TimeSpan.FromSeconds(0.5)));
                        DoubleAnimation doubleAnimationY = new DoubleAnimation(1, new Duration(TimeSpan.FromSeconds(0.5)));
                        DoubleAnimation doubleAnimation2 = new DoubleAnimation(0, new Duration(TimeSpan.FromSeconds(0.5)));
                        int row = 0, col = 0;

                        var translatet = g.Children[0] as TranslateTransform3D;

                        if (translatet != null)
                        {
                            // Recovers the grid position from the placement offset. Offsets of
                            // (14, -4) give row 4/2 = 2 and column 14/2 = 7.
                            row = Math.Abs((int)translatet.OffsetY) / 2;
                        }

                        if (translatet != null)
                        {
                            col = Math.Abs((int)translatet.OffsetX / 2);
                        }

                        ScaleTransform3D scTr = g.Children[4] as ScaleTransform3D;
                        TranslateTransform3D trTr = g.Children[3] as TranslateTransform3D;
                        scTr.ScaleZ = 1;
                        // The scale centre is the middle of the 2-unit tile, matching the centre
                        // ViewModel used, so the tile shrinks back in place.
                        scTr.CenterX = previusModel.Model.Bounds.X + MODEL_OFFSET;
                        scTr.CenterY = previusModel.Model.Bounds.Y + MODEL_OFFSET;

                        // For the bottom row, the centre moves up 1.5 units into the cover half of
                        // the taller quad.
                        if (row == Properties.Settings.Default.WPF3DWall_rowscount - 1)
                            scTr.CenterY += MODEL_OFFSET * 1.5;

                        trTr.BeginAnimation(TranslateTransform3D.OffsetZProperty, doubleAnimation2);
                        scTr.BeginAnimation(ScaleTransform3D.ScaleXProperty, doubleAnimation);
                        scTr.BeginAnimation(ScaleTransform3D.ScaleYProperty, doubleAnimationY);

                        GeometryModel3D geometryModel = previusModel.Model as GeometryModel3D;
                        // Puts back the thumbnail face, replacing the cover, title and author face
                        // that ViewModel set.
                        geometryModel.Material = new DiffuseMaterial(GetVisualBrush(null, col, row));
                    };
                };

                // Moves the toolbars to Y = 40. AnimateItemCenter moves them to -50 when a tile
                // opens.
                DoubleAnimation xbr = new DoubleAnimation(40, new Duration(TimeSpan.FromSeconds(1.0)));
                xbr.DecelerationRatio = 0.2;
                this.ttToolBars.BeginAnimation(TranslateTransform.YProperty, xbr);
            }
            catch { }

        }

        /// <summary>
        /// Opens tile m. It enlarges the tile 1.2 times and moves it 0.5 toward the camera, centres
        /// the wall on it, moves the camera close, and publishes the book id. It then replaces the
        /// face with the cover, title and authors, loaded from a local file, a web address or the
        /// stored thumbnail.
        /// </summary>
        private void ViewModel(ModelUIElement3D m)
        {
            Transform3DGroup g = m.Model.Transform as Transform3DGroup;

            if (g != null)
            {
                var transt = g.Children[0] as TranslateTransform3D;
                double row = 0, col = 0;

                if (transt != null)
                {
                    // Kept as twice the row index; later tests and the index calculation divide it
                    // by 2.
                    row = Math.Abs((int)transt.OffsetY);
                }

                if (transt != null)
                {
                    col = Math.Abs((int)transt.OffsetX / 2);
                }

                // One-based list index. With 3 rows, a tile at column 7 with OffsetY -4 gives 21 +
                // 2 + 1 = 24, meaning lstBooks_Id[23].
                int i_b = (int)(((col) * Properties.Settings.Default.WPF3DWall_rowscount)) + (int)(row / 2) + 1;

                double sx = 1.2;
                double sy = 1.2;

                TranslateTransform3D trTr = null;
                ScaleTransform3D scTr = null;

                // scaleTransIndex = 4
                // translTransIndex = 3
                // rotateTransIndex = 2

                if (g.Children.Count == 3)
                {
                    // On the first opening, the tile has only its three base transforms, so a
                    // fresh translate and scale are made here and appended below.
                    trTr = new TranslateTransform3D();
                    scTr = new ScaleTransform3D();
                }
                else
                {
                    trTr = g.Children[3] as TranslateTransform3D;
                    scTr = g.Children[4] as ScaleTransform3D;
                };

                scTr.ScaleZ = 1;
                scTr.CenterX = m.Model.Bounds.X + MODEL_OFFSET;
                // The scale centre is the middle of the tile, so it grows evenly around its
                // centre.
                scTr.CenterY = m.Model.Bounds.Y + MODEL_OFFSET;

                // Bottom-row quads are twice as tall, so the centre moves 1.5 units up toward the
                // cover half.
                if (row / 2 == Properties.Settings.Default.WPF3DWall_rowscount - 1)
                    scTr.CenterY += MODEL_OFFSET * 1.5;

                DoubleAnimation doubleAnimation = new DoubleAnimation(sx, new Duration(TimeSpan.FromSeconds(0.5)));
                DoubleAnimation doubleAnimationY = new DoubleAnimation(sy, new Duration(TimeSpan.FromSeconds(0.5)));
                DoubleAnimation doubleAnimation2 = new DoubleAnimation(0.5, new Duration(TimeSpan.FromSeconds(0.5)));
                doubleAnimation.Freeze();
                doubleAnimationY.Freeze();
                doubleAnimation2.Freeze();

                trTr.BeginAnimation(TranslateTransform3D.OffsetZProperty, doubleAnimation2);
                scTr.BeginAnimation(ScaleTransform3D.ScaleXProperty, doubleAnimation);
                scTr.BeginAnimation(ScaleTransform3D.ScaleYProperty, doubleAnimationY);


                if (g.Children.Count == 3)
                {
                    // The order of appending puts the translation at index 3 and the scale at
                    // index 4, the positions ResetModel reads.
                    g.Children.Add(trTr);
                    g.Children.Add(scTr);
                }

                previusModel = m;

                // Places the tile's centre at the camera X. With Bounds.X = 30, this gives 31 - 12
                // = 19, so OffsetX becomes -19 and the centre lands at 31 - 19 = 12.
                double ocol = (int)Math.Round((m.Model.Bounds.X + MODEL_OFFSET) - OFFSET_CAMERA_X);
                AnimateItemCenter((int)ocol, direction, 20.0);

                // Moves the camera to depth 3 in front of the tile, at the height of the tile's
                // top after scaling.
                Point3D posInit = new Point3D(camera.Position.X, (m.Model.Bounds.Y + MODEL_OFFSET * sy), 3.0);

                if (row / 2 == Properties.Settings.Default.WPF3DWall_rowscount - 1)
                {
                    // A separate height is used for the bottom row. With 3 rows the offset is
                    // 0.25, and a tile with Bounds.Y = -6 gives (-6 + 1.2)/2 - 0.25 = -2.65.
                    double cameraRow_Offset = Properties.Settings.Default.WPF3DWall_rowscount - 2.75;
                    double range = (m.Model.Bounds.Y + MODEL_OFFSET * sy) / 2 - cameraRow_Offset;
                    posInit = new Point3D(camera.Position.X, range, 3.0);
                }

                Point3DAnimation posAn = new Point3DAnimation(posInit, new Duration(TimeSpan.FromSeconds(2.0)));
                posAn.AccelerationRatio = 0.15;
                posAn.DecelerationRatio = 0.8;
                posAn.Freeze();
                camera.BeginAnimation(PerspectiveCamera.PositionProperty, posAn);

                // Tiles past the end of the list are enlarged but get no book details.
                if (i_b <= lstBooks_Id.Count)
                {
                    System.ComponentModel.BackgroundWorker worker = null;

                    {
                        int id_book = lstBooks_Id[i_b - 1];

                        GetParametersBookReport aembook = new GetParametersBookReport(id_book);

                        // The id is stored before the command runs, so the command's handlers can
                        // read CurrentSelectedBook_Id from this control.
                        this.CurrentSelectedBook_Id = id_book;
                        GALRILORCommands.Set3DBook.Execute(null, this);
                        string frontCoverLocation = aembook.FrontCover;

                        // Local cover file: it is decoded on a background thread, and the face is
                        // replaced on the UI thread when the worker completes.
                        if (!string.IsNullOrEmpty(frontCoverLocation) && System.IO.File.Exists(frontCoverLocation))
                        {
                            using (worker = new System.ComponentModel.BackgroundWorker())
                            {
                                worker.DoWork += (object o, System.ComponentModel.DoWorkEventArgs e) =>
                                {
                                    BitmapImage bim = new BitmapImage();

                                    using (System.IO.FileStream file = System.IO.File.Open(frontCoverLocation, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                                    {
                                        bim.BeginInit();
                                        // OnLoad reads the whole image during EndInit, so the
                                        // image stays usable after the file stream closes.
                                        bim.CacheOption = BitmapCacheOption.OnLoad;

                                        bim.StreamSource = file;

                                        bim.EndInit();
                                        // Freezing lets the bitmap, created on the worker thread,
                                        // be used on the UI thread.
                                        bim.Freeze();

                                        file.Flush();
                                        file.Dispose();
                                    }

                                    e.Result = bim;
                                };

                                // Runs on the UI thread. On a read error, the tile keeps its
                                // enlarged thumbnail face.
                                worker.RunWorkerCompleted += (object o, System.ComponentModel.RunWorkerCompletedEventArgs e) =>
                                {
                                    if (e.Error == null && e.Result != null)
                                    {
                                        GeometryModel3D geometryModel = m.Model as GeometryModel3D;
                                        VisualBrush vbrush = GetVisualBrushItem(e.Result as BitmapImage, (int)col, (int)(row / 2), aembook);
                                        geometryModel.Material = new DiffuseMaterial(vbrush);
                                    }
                                };

                                worker.RunWorkerAsync(frontCoverLocation);
                            }
                        }
                        else if (!string.IsNullOrEmpty(frontCoverLocation) && frontCoverLocation.StartsWith("http://"))
                        {

                            // Web address: WPF downloads the image itself, and the face is
                            // replaced immediately. Errors here leave the tile's current face
                            // unchanged.
                            try
                            {
                                BitmapImage bim = new BitmapImage();
                                bim.CreateOptions = BitmapCreateOptions.DelayCreation;
                                bim.CacheOption = BitmapCacheOption.Default;

                                bim.BeginInit();
                                bim.UriSource = new Uri(frontCoverLocation);
                                bim.EndInit();
                                if (bim.CanFreeze) bim.Freeze();

                                GeometryModel3D geometryModel = m.Model as GeometryModel3D;
                                VisualBrush vbrush = GetVisualBrushItem(bim, (int)col, (int)(row / 2), aembook);
                                geometryModel.Material = new DiffuseMaterial(vbrush);
                            }
                            catch (Exception ee)
                            {
                                string error = string.Format("Error! GALRILOR3DBook - {0}", ee.Message);
                            }
                        }
                        else
                        {
                            try
                            {
                                GeometryModel3D geometryModel = m.Model as GeometryModel3D;

                                int book_id = lstBooks_Id[i_b - 1];

                                BitmapImage bim = new BitmapImage();
                                bim.BeginInit();

                                System.IO.MemoryStream mm = null;

                                // Neither a usable file nor a web address: the stored thumbnail
                                // bytes are used, or the built-in nocover image when the book has
                                // none.
                                if (aembook.Thumb != null)
                                    mm = new System.IO.MemoryStream(aembook.Thumb);
                                else
                                    mm = new System.IO.MemoryStream(Properties.Resources.nocover);

                                bim.StreamSource = mm;
                                bim.EndInit();
                                bim.Freeze();

                                VisualBrush vbrush = GetVisualBrushItem(bim, (int)col, (int)(row / 2), aembook);
                                geometryModel.Material = new DiffuseMaterial(vbrush);

                            }
                            catch (Exception)
                            {
                            }
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the open tile from the wall and its id from the list, then recalculates the
        /// slider limits. With no tile open, it only resets the camera and toolbars.
        /// </summary>
        public void RemoveModel()
        {
            if (this.previusModel != null)
            {
                this.container.Children.Remove(previusModel);


                lstBooks_Id.Remove(this.CurrentSelectedBook_Id);

                MAX_ITEMSCOUNT = lstBooks_Id.Count / Properties.Settings.Default.WPF3DWall_rowscount * 2;
                pb.Maximum = slideImages.Maximum = lstBooks_Id.Count / Properties.Settings.Default.WPF3DWall_rowscount;

                this.previusModel = null;
            }

            ResetModel();
        }

        /// <summary>
        /// Scrolls the wall so X = col lines up with the camera. Over 2 s, it tilts the wall by up
        /// to 30 degrees toward the direction of travel, then eases the tilt back to 0. It does
        /// nothing while a tile is centred.
        /// </summary>
        private void Animate(int col, bool direction, double vectorX)
        {
            if (LOCK) return;

            int offcol = col;
            offcol = offcol * -1;

            CurrentColumn = col;

            // Lower clamp: a col below -12 still yields OffsetX = 12, keeping column 0 in front of
            // the camera.
            if (CurrentColumn < -OFFSET_CAMERA_X)
            {
                CurrentColumn = -OFFSET_CAMERA_X;
                offcol = -OFFSET_CAMERA_X * -1;
            }

            // Upper clamp. With MAX_ITEMSCOUNT = 16, the largest col is 16 - 12 - 2 = 2.
            int max = this.MAX_ITEMSCOUNT - OFFSET_CAMERA_X - 2;

            if (CurrentColumn > max)
            {
                CurrentColumn = max;
                offcol = max * -1;
            };

            Storyboard sb = new Storyboard();
            ParallelTimeline t1 = new ParallelTimeline();

            //VectorX direction
            t1.BeginTime = TimeSpan.FromSeconds(0);
            t1.Duration = TimeSpan.FromSeconds(5);

            // The tilt grows with scroll speed. A speed of 4 gives 10 degrees; 100 gives 250,
            // capped at 30. Moving back (direction true) tilts the other way.
            double newspeedAngle = Math.Abs(vectorX * 2.5);

            if (newspeedAngle > 30)
            {
                newspeedAngle = 30;
            }

            double angdirValue = (direction) ? -(newspeedAngle) : newspeedAngle;

            DoubleAnimation m1 = new DoubleAnimation(offcol, new Duration(TimeSpan.FromSeconds(2.5)));
            m1.DecelerationRatio = 0.8;
            Storyboard.SetTargetName(m1, "contTrans");
            Storyboard.SetTargetProperty(m1, new PropertyPath(TranslateTransform3D.OffsetXProperty));

            DoubleAnimation m2 = new DoubleAnimation(angdirValue, new Duration(TimeSpan.FromSeconds(2)));
            m2.DecelerationRatio = 0.4;
            m2.AccelerationRatio = 0.6;
            Storyboard.SetTargetName(m2, "contAngle");
            Storyboard.SetTargetProperty(m2, new PropertyPath(AxisAngleRotation3D.AngleProperty));

            DoubleAnimation m3 = new DoubleAnimation(0.0, new Duration(TimeSpan.FromSeconds(4)));
            m3.DecelerationRatio = 0.9;
            m3.AccelerationRatio = 0.1;
            // The return to 0 starts 1 s in (2 s - 1 s), while the tilt is still building, and
            // takes 4 s.
            m3.BeginTime = m2.Duration.TimeSpan - TimeSpan.FromSeconds(1);
            Storyboard.SetTargetName(m3, "contAngle");
            Storyboard.SetTargetProperty(m3, new PropertyPath(AxisAngleRotation3D.AngleProperty));

            int othercolumn = 14;

            // The wall tilts around X = 14, near the columns in front of the camera.
            rotateAngle.CenterX = othercolumn;
            m1.Freeze();
            m2.Freeze();
            m3.Freeze();

            t1.Children.Add(m1);
            t1.Children.Add(m2);
            t1.Children.Add(m3);

            sb.Children.Add(t1);

            // Beginning the storyboard against this control resolves the target names contTrans
            // and contAngle in its name scope.
            sb.Begin(this);
        }

        /// <summary>
        /// Like Animate, but it centres an opened tile. It sets LOCK until the storyboard
        /// completes, allows two more columns to the right, runs for 2 s and also slides the
        /// toolbars to Y = -50.
        /// </summary>
        private void AnimateItemCenter(int col, bool direction, double vectorX)
        {
            LOCK = true;

            int offcol = col;
            offcol = offcol * -1;

            CurrentColumn = col;

            if (CurrentColumn < -OFFSET_CAMERA_X)
            {
                CurrentColumn = -OFFSET_CAMERA_X;
                offcol = -OFFSET_CAMERA_X * -1;
            }

            // No -2 margin here, so a tile in the last columns can still be brought to the centre.
            int max = this.MAX_ITEMSCOUNT - OFFSET_CAMERA_X;

            if (CurrentColumn > max)
            {
                CurrentColumn = max;
                offcol = max * -1;
            };

            Storyboard sb = new Storyboard();
            sb.Completed += new EventHandler(storyboard_Completed);
            ParallelTimeline t1 = new ParallelTimeline();

            //VectorX direction
            t1.BeginTime = TimeSpan.FromSeconds(0);
            t1.Duration = TimeSpan.FromSeconds(2);

            // ViewModel passes 20, giving 38 degrees before the cap, so an opening always tilts by
            // the full 30.
            double newspeedAngle = Math.Abs(vectorX * 1.9);

            if (newspeedAngle > 30)
            {
                newspeedAngle = 30;
            }

            double angdirValue = (direction) ? -(newspeedAngle) : newspeedAngle;

            DoubleAnimation m1 = new DoubleAnimation(offcol, new Duration(TimeSpan.FromSeconds(2)));
            m1.DecelerationRatio = 0.8;
            Storyboard.SetTargetName(m1, "contTrans");
            Storyboard.SetTargetProperty(m1, new PropertyPath(TranslateTransform3D.OffsetXProperty));

            DoubleAnimation m2 = new DoubleAnimation(angdirValue, new Duration(TimeSpan.FromSeconds(1)));
            m2.DecelerationRatio = 0.4;
            m2.AccelerationRatio = 0.6;
            Storyboard.SetTargetName(m2, "contAngle");
            Storyboard.SetTargetProperty(m2, new PropertyPath(AxisAngleRotation3D.AngleProperty));

            DoubleAnimation m3 = new DoubleAnimation(0.0, new Duration(TimeSpan.FromSeconds(1)));
            m3.DecelerationRatio = 0.9;
            m3.AccelerationRatio = 0.1;
            // The first tilt lasts 1 s, so this begin time is 0 and both angle animations start
            // together.
            m3.BeginTime = m2.Duration.TimeSpan - TimeSpan.FromSeconds(1);
            Storyboard.SetTargetName(m3, "contAngle");
            Storyboard.SetTargetProperty(m3, new PropertyPath(AxisAngleRotation3D.AngleProperty));

            int othercolumn = 14;

            rotateAngle.CenterX = othercolumn;
            DoubleAnimation m4 = new DoubleAnimation(-50.0, new Duration(TimeSpan.FromSeconds(2.0)));
            m4.DecelerationRatio = 0.8;
            Storyboard.SetTargetName(m4, "ttToolBars");
            Storyboard.SetTargetProperty(m4, new PropertyPath(TranslateTransform.YProperty));

            m1.Freeze();
            m2.Freeze();
            m3.Freeze();
            m4.Freeze();

            t1.Children.Add(m4);
            t1.Children.Add(m1);
            t1.Children.Add(m2);
            t1.Children.Add(m3);

            sb.Children.Add(t1);

            sb.Begin(this);
        }

        /// <summary>
        /// Clears the lock when the centring storyboard ends, allowing slider scrolling again.
        /// </summary>
        private void storyboard_Completed(object sender, EventArgs e)
        {
            LOCK = false;
        }

        /// <summary>
        /// Adds columns to the right of the rightmost built tile. An empty wall gets its first
        /// batch starting at column 0.
        /// </summary>
        private void CreateRightColumn()
        {
            int addm = 0;
            double _up = Math.Round(GetMaxRightBoundsX(), 0);
            // One past the rightmost column: a tile at Bounds.X = 18 (column 9) gives (18 + 2)/2 =
            // 10.
            addm = (int)_up + 2;
            addm /= 2;
            int max = 0;

            if (this.container.Children.Count == 0)
            {
                // The first batch is larger: 10 + 20*rows columns, which is 70 for 3 rows.
                max = CREATE_COLUMNS + 20 * Properties.Settings.Default.WPF3DWall_rowscount;
                addm = 0;
            }
            else
            {
                max = addm + CREATE_COLUMNS;
            };

            for (int j = addm; j < max; j++)
            {
                if (j >= 0)
                {
                    int i_b = j * Properties.Settings.Default.WPF3DWall_rowscount;
                    // A column is built only when its first index does not pass the list length.
                    // For 25 books in 3 rows, column 8 (index 24) is built and column 9 (index 27)
                    // is not. The two unused tiles in column 8 come out blank through
                    // CreateBorder.
                    if (i_b <= lstBooks_Id.Count)
                    {
                        for (int ir = 0; ir < Properties.Settings.Default.WPF3DWall_rowscount; ir++)
                        {
                            ModelUIElement3D me = this.CreateModel(ir, j);

                            // Appends at the end. The order of children does not matter elsewhere,
                            // since columns are found by Bounds.X.
                            container.Children.Insert(this.container.Children.Count, me);
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Adds up to CREATE_COLUMNS columns to the left of the leftmost built tile, stopping at
        /// column 0. With the leftmost tile at Bounds.X = 30 (column 15), columns 14 down to 5 are
        /// built.
        /// </summary>
        private void CreateLeftColumn()
        {
            int addm = 0;
            addm = (int)Math.Round(GetLeftMinBoundsX() / 2, 0);
            for (int j = addm - 1; j >= addm - CREATE_COLUMNS; j--)
            {
                if (j >= 0)
                {
                    for (int ir = 0; ir < Properties.Settings.Default.WPF3DWall_rowscount; ir++)
                    {
                        ModelUIElement3D me = this.CreateModel(ir, j);

                        // Inserting at the front keeps newly built left columns ahead of the
                        // existing tiles in the collection.
                        container.Children.Insert(0, me);
                    }
                }
            };
        }

        /// <summary>
        /// Removes up to CREATE_COLUMNS*rows tiles, one per pass, each time taking a tile with the
        /// smallest Bounds.X. The minimum is recomputed each pass, so whole columns go from the
        /// left in order.
        /// </summary>
        private void RemoveLeftColumns()
        {
            for (int j = 0; j < CREATE_COLUMNS * Properties.Settings.Default.WPF3DWall_rowscount; j++)
            {
                double minX = this.container.Children.Cast<Visual3D>().Select<Visual3D, double>(mod => (mod as ModelUIElement3D).Model.Bounds.X).Min();
                var mods = this.container.Children.Cast<Visual3D>().Where(mod => (mod as ModelUIElement3D).Model.Bounds.X == minX).Select<Visual3D, ModelUIElement3D>(mod => mod as ModelUIElement3D);
                int ind = this.container.Children.IndexOf(mods.First());
                mods = null;
                // Stops removing once only CREATE_COLUMNS*rows tiles remain, so the wall is never
                // emptied.
                if ((this.container.Children.Count > CREATE_COLUMNS * Properties.Settings.Default.WPF3DWall_rowscount))
                {
                    this.container.Children.RemoveAt(ind);
                }
            };
        }

        /// <summary>
        /// Mirror of RemoveLeftColumns for the right edge. The count is checked before the query,
        /// so nothing is computed once the floor is reached.
        /// </summary>
        private void RemoveRightColumns()
        {
            for (int j = 0; j < CREATE_COLUMNS * Properties.Settings.Default.WPF3DWall_rowscount; j++)
            {
                if ((this.container.Children.Count > CREATE_COLUMNS * Properties.Settings.Default.WPF3DWall_rowscount))
                {
                    double maxX = this.container.Children.Cast<Visual3D>().Select<Visual3D, double>(mod => (mod as ModelUIElement3D).Model.Bounds.X).Max();
                    var mods = this.container.Children.Cast<Visual3D>().Where(mod => (mod as ModelUIElement3D).Model.Bounds.X == maxX).Select<Visual3D, ModelUIElement3D>(mod => mod as ModelUIElement3D);
                    int ind = this.container.Children.IndexOf(mods.First());
                    mods = null;
                    this.container.Children.RemoveAt(ind);
                }
            };
        }

        /// <summary>
        /// Returns the largest Bounds.X among the tiles, or 0 when the container is empty.
        /// </summary>
        private double GetMaxRightBoundsX()
        {
            double maxLeftRight = 0;

            if (this.container.Children.Count != 0)
            {
                double maxcolumn = this.container.Children.Cast<Visual3D>().Select<Visual3D, double>
                    (mod => (mod as ModelUIElement3D).Model.Bounds.X).Max();
                IEnumerable<ModelUIElement3D> models = this.container.Children.Cast<Visual3D>()
                .Where<Visual3D>(mod => (mod as ModelUIElement3D).Model.Bounds.X == maxcolumn)
                .Select<Visual3D, ModelUIElement3D>(mod => mod as ModelUIElement3D);

                maxLeftRight = models.First().Model.Bounds.X;
            };

            return maxLeftRight;
        }

        /// <summary>
        /// Returns the smallest Bounds.X among the tiles, or 0 when the container is empty.
        /// </summary>
        private double GetLeftMinBoundsX()
        {
            double minLeftRight = 0;

            if (this.container.Children.Count != 0)
            {
                double mincolumn = this.container.Children.Cast<Visual3D>().Select<Visual3D, double>
                    (mod => (mod as ModelUIElement3D).Model.Bounds.X).Min();
                IEnumerable<ModelUIElement3D> models = this.container.Children.Cast<Visual3D>()
                .Where<Visual3D>(mod => (mod as ModelUIElement3D).Model.Bounds.X == mincolumn)
                .Select<Visual3D, ModelUIElement3D>(mod => mod as ModelUIElement3D);


                minLeftRight = models.First().Model.Bounds.X;
            };

            return minLeftRight;
        }

        /// <summary>
        /// Reloads the ids from dv and rebuilds the tiles over the columns already built, so their
        /// faces reflect the new list without moving the view.
        /// </summary>
        public void Refresh(System.Data.DataView dv)
        {
            this.lstBooks_Id.Clear();

            foreach (System.Data.DataRowView dr in dv)
            {
                lstBooks_Id.Add((dr.Row as DataSet1.BooksRow).Book_Id);
            }

            MAX_ITEMSCOUNT = lstBooks_Id.Count / Properties.Settings.Default.WPF3DWall_rowscount * 2;
            pb.Maximum = slideImages.Maximum = lstBooks_Id.Count / Properties.Settings.Default.WPF3DWall_rowscount;

            // The span is read before clearing. Tiles from X = 6 to X = 24 give min_ = 4 and max_
            // = 13, so columns 3 to 12 are rebuilt. On an empty wall, both values are 1 and only
            // column 0 is built.
            int max_ = (int)GetMaxRightBoundsX() + 2;
            max_ /= 2;

            int min_ = (int)this.GetLeftMinBoundsX() + 2;
            min_ /= 2;

            // All tiles are rebuilt, including any opened tile, which comes back at normal size.
            this.container.Children.Clear();
            for (int j = 0; j < Properties.Settings.Default.WPF3DWall_rowscount; j++)
            {
                for (int ini = min_ - 1; ini < max_; ini++)
                {
                    if (ini >= 0)
                    {
                        ModelUIElement3D mod = this.CreateModel(j, ini);

                        container.Children.Insert(this.container.Children.Count, mod);
                    }
                }
            };
        }

        /// <summary>
        /// Rebuilds the current span of columns from the current list, for example after the row
        /// count changes. The range arithmetic matches Refresh(dv).
        /// </summary>
        public void Refresh()
        {
            int max_ = (int)GetMaxRightBoundsX() + 2;
            max_ /= 2;

            int min_ = (int)this.GetLeftMinBoundsX() + 2;
            min_ /= 2;

            this.container.Children.Clear();
            for (int j = 0; j < Properties.Settings.Default.WPF3DWall_rowscount; j++)
            {
                for (int ini = min_ - 1; ini < max_; ini++)
                {
                    if (ini >= 0)
                    {
                        ModelUIElement3D mod = this.CreateModel(j, ini);
                        container.Children.Insert(this.container.Children.Count, mod);
                    }
                }
            };
        }

        /// <summary>
        /// Returns the front cover location for a book id given as text, or an empty string when
        /// the text is not an integer.
        /// </summary>
        public string GetFrontCoverPath(string book_id)
        {
            int id_book = -1;

            if (int.TryParse(book_id, out id_book))
            {
                GetParametersBookReport armb = new GetParametersBookReport(id_book);
                return armb.FrontCover;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the back cover location, with the same parsing rule as GetFrontCoverPath.
        /// </summary>
        public string GetBackCoverPath(string book_id)
        {
            int id_book = -1;

            if (int.TryParse(book_id, out id_book))
            {
                GetParametersBookReport armb = new GetParametersBookReport(id_book);
                return armb.BackCover;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the Image for tile (col, row), or null past the end of the list. When no bitmap
        /// is passed, the Image is returned empty and filled once a background query for the book's
        /// thumbnail finishes.
        /// </summary>
        private Image GetImagefromDB(BitmapImage bitmapimage, int col, int row)
        {
            Image image = null;

            int dict_i = 0;
            // One-based index. Column 2, row 1 with 3 rows gives 2*3 + 1 + 1 = 8.
            dict_i = col * Properties.Settings.Default.WPF3DWall_rowscount + row + 1;

            if (dict_i <= lstBooks_Id.Count)
            {
                int book_id = lstBooks_Id[dict_i - 1];

                // Created now and returned at once, so the tile can be placed while its picture is
                // still loading.
                image = new Image();

                if (bitmapimage == null)
                {
                    System.ComponentModel.BackgroundWorker workerLoad = new System.ComponentModel.BackgroundWorker();
                    workerLoad.DoWork += (object o, System.ComponentModel.DoWorkEventArgs e) =>
                    {
                        BitmapImage br = new BitmapImage();

                        br.BeginInit();

                        byte[] thumbs = null;

                        // Each worker opens its own connection, as App.adapterBooks.Connection is
                        // used on the UI thread at the same time; with SequentialAccess, columns
                        // must be read in order.
                        using (System.Data.OleDb.OleDbConnection connection
                        = new System.Data.OleDb.OleDbConnection(App.CONNECTION_STRING.ToString()))
                        using (System.Data.OleDb.OleDbCommand command
                        = new System.Data.OleDb.OleDbCommand(
                            "SELECT Book_Id, Thumbs FROM Books WHERE Book_Id = ?",
                        connection))
                        {
                            connection.Open();
                            // OleDb binds parameters by position to the ?, so the name given here
                            // is not used for matching.
                            command.Parameters.AddWithValue("@Book_Id", (int)e.Argument);

                            using (System.Data.OleDb.OleDbDataReader reader
                                = command.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                            {
                                // With at most one matching row, thumbs ends up holding that row's
                                // bytes, or null when the id has no row.
                                while (reader.Read())
                                {
                                    thumbs = reader.GetValue(1) as byte[];
                                }
                            }
                        }

                        // A missing or zero-length thumbnail falls back to the built-in nocover
                        // image.
                        if (thumbs == null || (thumbs.Length == 0))
                        {
                            thumbs = Properties.Resources.nocover;
                        }

                        br.CacheOption = BitmapCacheOption.Default;

                        br.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
                        br.StreamSource = new System.IO.MemoryStream(thumbs);

                        br.EndInit();
                        // Freezing lets the bitmap built on the worker thread be assigned on the
                        // UI thread in RunWorkerCompleted.
                        br.Freeze();

                        e.Result = br;
                    };

                    // Runs on the UI thread. If the worker failed, reading e.Result throws, the
                    // exception is swallowed and the tile stays blank.
                    workerLoad.RunWorkerCompleted += (object o, System.ComponentModel.RunWorkerCompletedEventArgs e) =>
                    {
                        try
                        {
                            image.BeginInit();
                            image.Source = e.Result as BitmapImage;
                            image.IsHitTestVisible = false;
                            image.EndInit();
                        }
                        catch (Exception)
                        {
                        }
                    };

                    workerLoad.RunWorkerAsync(book_id);
                }
                else
                {
                    // A caller-supplied bitmap is assigned directly, with no database query.
                    image.BeginInit();
                    image.Source = bitmapimage;
                    image.IsHitTestVisible = false;
                    image.EndInit();
                };

                RenderOptions.SetCachingHint(image, CachingHint.Cache);
                RenderOptions.SetBitmapScalingMode(image, BitmapScalingMode.LowQuality);
            }

            return image;
        }

        private int i_cb = 0;
    }
}
