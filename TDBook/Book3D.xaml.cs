/*
 * Shows a book as a rotatable 3D model and lets the user open its cover and flip through preview
 * pages. The spine and front-cover models come from XAML resources, get cover images, and are
 * scaled to the book's size. SetBook is the entry point. It makes the Book the DataContext, resets
 * state and loads the covers. The front-cover loader then calls SetSizeofBook, which stores
 * per-axis scales on the Book for OpenFrontCover and OpenPage to reuse. The PDF, Amazon and Google
 * buttons fill the Book's lstTOC on a background worker behind a modal progress dialog.
 * TocRight_Click and TocLeft_Click then page through that list with three APage models in the
 * Book's LstPages and a Step counter that moves in steps of two.
 */
using SoltaRia.GALRILOR.TDBook.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.IO;
using System.Xml;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Threading;

namespace SoltaRia.GALRILOR.TDBook
{
    public partial class Book3D : UserControl
    {
        /// <summary>
        /// Dependency property behind IsMaximize, defaulting to false. Nothing in this class reads
        /// it; it is only exposed for binding.
        /// </summary>
        public static readonly DependencyProperty IsMaximizeProperty
         = DependencyProperty.Register("IsMaximize",
         typeof(bool), typeof(Book3D),
         new UIPropertyMetadata(false));

        /// <summary>
        /// Dependency property behind SpineBackground, defaulting to a white brush. Its colour is
        /// copied into the spine model's brush in SetBook and btnProperties_Click.
        /// </summary>
        public static readonly DependencyProperty SpineBackgroundProperty
         = DependencyProperty.Register("SpineBackground",
         typeof(SolidColorBrush), typeof(Book3D),
         new UIPropertyMetadata(Brushes.White));

        /// <summary>
        /// Dependency property behind SpineForeground, defaulting to a black brush. It is published
        /// to Application.Current.Properties along with the background.
        /// </summary>
        public static readonly DependencyProperty SpineForegroundProperty
         = DependencyProperty.Register("SpineForeground",
         typeof(SolidColorBrush), typeof(Book3D),
         new UIPropertyMetadata(Brushes.Black));

        /// <summary>
        /// Turns mouse input on m_captureBorder into camera movement. SetupCamera gives it both its
        /// event source and the camera.
        /// </summary>
        private readonly CameraTracker m_tracker = new CameraTracker();
        /// <summary>
        /// Front-cover model taken from the frontcover resource. SetSizeofBook and OpenFrontCover
        /// both replace its Transform, so whichever runs last decides its pose.
        /// </summary>
        private Model3DGroup _FrontCover;
        /// <summary>
        /// Public aliases of the named close and expand buttons, assigned in the constructor so
        /// code outside the control can attach handlers.
        /// </summary>
        public System.Windows.Controls.Button btnClosePublic;
        public System.Windows.Controls.Button btnMaximizePublic;
        /// <summary>
        /// Brush inside the loaded spine model that paints the back cover. Changing its ImageSource
        /// retextures the model in place without reloading the XAML.
        /// </summary>
        private ImageBrush imBackCover;
        /// <summary>
        /// Brush inside the loaded front-cover model. SetFrontCover swaps its ImageSource.
        /// </summary>
        private ImageBrush imFrontCover;
        /// <summary>
        /// Brush painting the spine. Only its Color is changed, so the model keeps using the same
        /// brush instance.
        /// </summary>
        private SolidColorBrush imSpinCover;
        /// <summary>
        /// True when the decoded front-cover image is wider than tall. SetSizeofBook then swaps the
        /// Width and Lenght roles. SetBook resets it to false before each load.
        /// </summary>
        private Boolean IsAlbum;
        /// <summary>
        /// The viewport's default camera, shared with m_tracker so that tracking and SetupCamera
        /// move the same object.
        /// </summary>
        private ProjectionCamera m_camera;

        public Book3D()
        {
            // InitializeComponent must run first because LoadModel and SetupCamera use named
            // elements such as m_model, m_frontcover and m_captureBorder.
            InitializeComponent();
            LoadModel();
            btnMaximizePublic = btnExpand;
            btnClosePublic = btnClose;
        }

        /// <summary>
        /// Get the Panel in which the book is included for maximize purposes
        /// </summary>
        public DockPanel DP
        {
            get
            {
                // Returns the named DockPanel from the control's markup.
                return dp;
            }
        }

        /// <summary>
        /// A DP that holds if the book is maximized
        /// </summary>
        public bool IsMaximize
        {
            get { return (bool)GetValue(IsMaximizeProperty); }
            set { SetValue(IsMaximizeProperty, value); }
        }

        /// <summary>
        /// Spine foreground
        /// </summary>
        public SolidColorBrush SpineForeground
        {
            get { return (SolidColorBrush)GetValue(SpineForegroundProperty); }
            set { SetValue(SpineForegroundProperty, value); }
        }

        /// <summary>
        /// Spine Background
        /// </summary>
        public SolidColorBrush SpineBackground
        {
            get { return (SolidColorBrush)GetValue(SpineBackgroundProperty); }
            set { SetValue(SpineBackgroundProperty, value); }
        }

        /// <summary>
        /// Points the camera at the model's centre from an offset of 2.5 times the model's bounds,
        /// with the Z axis flipped, and hands the camera to the tracker. The fixed position and
        /// directions assigned at the end then replace those computed values, so every call,
        /// including GoHomeClick, leaves the camera at that same fixed view.
        /// </summary>
        private void SetupCamera()
        {
            // The tracker listens to the capture border rather than the viewport for its mouse
            // input.
            m_tracker.EventSource = m_captureBorder;
            Rect3D bounds = m_model.Content.Bounds;
            // Centre of the bounding box: its corner plus half of each extent.
            Point3D lookAtPoint = bounds.Location + new Vector3D(bounds.SizeX / 2, bounds.SizeY / 2, bounds.SizeZ / 2);

            var size = new Vector3D(bounds.SizeX, bounds.SizeY, -bounds.SizeZ);
            var position = size * 2.5;

            Point3D cameraPosition = lookAtPoint - position;
            m_camera = m_defaultCamera;
            m_camera.Position = cameraPosition;
            m_camera.LookDirection = position;
            m_camera.UpDirection = new Vector3D(0, 0, 2);
            m_tracker.Camera = m_camera;

            // These constants override the computed Position, LookDirection and UpDirection above.
            m_camera.Position = new Point3D(21.7680700949163, 18.061225970207, 9.84229851316343);
            m_camera.LookDirection = new Vector3D(-22.4225824019874, -15.5956860697526, -6.05380184121345);
            m_camera.UpDirection = new Vector3D(0.553904567192116, 0.380043228394503, 0.740781259883912);
        }

        /// <summary>
        /// Load Model 3D from XAML (Spine with Back and Spine)
        /// </summary>
        private void LoadModel()
        {
            // Parses the spine/back resource string as XAML into a temporary Viewport3D. Only the
            // named parts are kept: the "tdbook" model group and the spine and back-cover brushes.
            // If the result is not a Viewport3D, or the model is missing, m_model stays empty and
            // the camera is not set up.
            using (StringReader _sr = new StringReader(Properties.Resources.book0904))
            {
                using (XmlReader _xr = XmlReader.Create(_sr))
                {
                    Viewport3D viewPort = XamlReader.Load(_xr) as Viewport3D;
                    if (viewPort != null)
                    {
                        var model = viewPort.FindName("tdbook") as Model3DGroup;
                        imSpinCover = viewPort.FindName("SolidColorBrush_SpineCover") as SolidColorBrush;
                        imBackCover = viewPort.FindName("SPINE_DiffuseMap_BackCover4") as ImageBrush;
                        if (model != null)
                        {
                            m_model.Content = model;
                            // Camera setup needs m_model.Content to be set first, because it reads
                            // the model's bounds.
                            SetupCamera();
                        }
                    }
                }
            }

            // The front cover is loaded from its own resource into a separate visual,
            // m_frontcover. This lets it be transformed and animated independently of the spine
            // model.
            using (StringReader _sr = new StringReader(Properties.Resources.frontcover))
            {
                using (XmlReader _xr = XmlReader.Create(_sr))
                {
                    Viewport3D viewPort = XamlReader.Load(_xr) as Viewport3D;
                    if (viewPort != null)
                    {
                        _FrontCover = viewPort.FindName("FrontCover") as Model3DGroup;
                        imFrontCover = viewPort.FindName("FRONT_DiffuseMap_FrontCover2") as ImageBrush;
                        // The model group is wrapped in a new ModelVisual3D so it can be added to
                        // m_frontcover's children.
                        var mv = new ModelVisual3D();
                        mv.Content = _FrontCover;
                        m_frontcover.Children.Add(mv);
                    }
                }
            }
        }

        /// <summary>
        /// Set Book
        /// </summary>
        /// <param name="b">Book</param>
        public void SetBook(Book b)
        {
            // Loads a book into the control. It clears the status text, applies the spine colours
            // and empties any page models left from a previous book. Then it makes the book the
            // DataContext and loads both covers.
            SetText(string.Empty);
            if (imSpinCover != null)
            {
                // The colour is copied, not the brush, so the brush referenced by the loaded model
                // keeps being the one that renders.
                imSpinCover.Color = SpineBackground.Color;
            }
            // The current spine brushes are published application-wide under these keys.
            // btnProperties_Click writes the same keys.
            Application.Current.Properties["SpineBackground"] = SpineBackground;
            Application.Current.Properties["SpineForeground"] = SpineForeground;

            modelTocPages.Children.Clear();
            // DataContext must be assigned before SetFrontCover and SetBackCover, which read the
            // book back from it.
            this.DataContext = b;
            // Cleared so that the synchronous SetSizeofBook call at the end of SetFrontCover uses
            // portrait proportions until the decoded image says otherwise.
            IsAlbum = false;
            SetFrontCover();
            SetBackCover();
        }

        private void SetBackCover()
        {
            Book b = this.DataContext as Book;
            string backcover = b.BackCover;
            string frontcover = b.FrontCover;
            // A value that is both a local path and an http address is treated as a file only if
            // File.Exists finds it.
            if (!string.IsNullOrEmpty(backcover) && File.Exists(backcover))
            {


                using (var worker = new BackgroundWorker())
                {
                    // Runs on a worker thread. OnLoad caching reads the whole file during EndInit
                    // so the stream can be closed right after. Freeze makes the bitmap usable from
                    // the UI thread that receives it in RunWorkerCompleted.
                    worker.DoWork += (o, e) =>
                    {
                        FileStream fs = null;
                        try
                        {
                            BitmapImage image = null;
                            using (fs = File.Open(backcover, FileMode.Open, FileAccess.Read, FileShare.Read))
                            {
                                image = new BitmapImage();
                                image.BeginInit();
                                image.CacheOption = BitmapCacheOption.OnLoad;
                                image.StreamSource = fs;
                                image.EndInit();
                                image.Freeze();
                            }
                            e.Result = image;
                        }
                        catch
                        {
                            // Any read or decode failure yields null, which the completion handler
                            // turns into an empty back cover.
                            e.Result = null;
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                fs.Close();
                                fs.Dispose();
                            }
                        }
                    };
                    // Runs on the thread that started the worker, which is where imBackCover may
                    // be updated.
                    worker.RunWorkerCompleted += (o, e) =>
                    {
                        BitmapImage image = e.Result as BitmapImage;
                        if (image != null)
                        {
                            imBackCover.ImageSource = image;
                        }
                        else
                        {
                            imBackCover.ImageSource = null;
                        }
                    };
                    worker.RunWorkerAsync();
                }
            }
            else if (!string.IsNullOrEmpty(backcover) && backcover.StartsWith("http://"))
            {
                try
                {
                    BitmapImage _bitmapImage = new BitmapImage();
                    // The download handler is named for the front page but is shared by both
                    // covers; it freezes the bitmap once the download finishes.
                    _bitmapImage.DownloadCompleted += new EventHandler(bitmapImageFrontPage_DownloadCompleted);
                    // DelayCreation postpones decoding until the image is first used; EndInit
                    // starts the download without blocking.
                    _bitmapImage.CreateOptions = BitmapCreateOptions.DelayCreation;
                    _bitmapImage.CacheOption = BitmapCacheOption.Default;
                    _bitmapImage.BeginInit();
                    _bitmapImage.UriSource = new Uri(backcover);
                    _bitmapImage.EndInit();
                    imBackCover.ImageSource = _bitmapImage;
                }
                catch (Exception)
                {
                    // A malformed address makes the Uri constructor throw; the back cover is then
                    // left empty.
                    imBackCover.ImageSource = null;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(frontcover) || !File.Exists(frontcover))
                {
                    imBackCover.ImageSource = null;
                }
            }
        }

        /// <summary>
        /// Chooses the front-cover image the same way SetBackCover does, with a generated 442×600
        /// default from DefaultImage.CreateImage for a missing source or a bad http address. In the
        /// local-file case the completion handler also decides IsAlbum and resizes the book again.
        /// SetSizeofBook runs synchronously at the end as well, so the model is sized at once with
        /// the orientation IsAlbum had when the method was entered.
        /// </summary>
        private void SetFrontCover()
        {
            Book b = this.DataContext as Book;
            string frontcover = b.FrontCover;
            string backcover = b.BackCover;
            if (!string.IsNullOrEmpty(frontcover) && File.Exists(frontcover))
            {
                using (var worker = new BackgroundWorker())
                {
                    worker.DoWork += (o, e) =>
                    {
                        FileStream fs = null;
                        try
                        {
                            BitmapImage image = null;
                            using (fs = File.Open(frontcover, FileMode.Open, FileAccess.Read, FileShare.Read))
                            {
                                image = new BitmapImage();
                                image.BeginInit();
                                image.CacheOption = BitmapCacheOption.OnLoad;
                                image.StreamSource = fs;
                                image.EndInit();
                                image.Freeze();
                            }
                            e.Result = image;
                        }
                        catch
                        {
                            // A file that exists but cannot be read or decoded is replaced by the
                            // generated default cover.
                            e.Result = DefaultImage.CreateImage(442, 600, b);
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                fs.Close();
                                fs.Dispose();
                            }
                        }
                    };
                    worker.RunWorkerCompleted += (o, e) =>
                    {
                        BitmapImage image = e.Result as BitmapImage;
                        if (image != null)
                        {
                            // Landscape detection: for example, a 1200×800 pixel image sets
                            // IsAlbum to true, so SetSizeofBook uses Lenght as width.
                            IsAlbum = image.PixelWidth > image.PixelHeight;
                            imFrontCover.ImageSource = image;
                            // A second sizing pass, now with the orientation of the actual image;
                            // it replaces the transforms set by the synchronous call below.
                            SetSizeofBook(b);
                            // Without a local back-cover file, a back cover is derived from the
                            // front image. This is also why SetBackCover leaves the back image
                            // alone when the front is a local file.
                            if (string.IsNullOrEmpty(backcover) || !File.Exists(backcover))
                            {
                                imBackCover.ImageSource = DefaultImage.CreateBackImage(image);
                            }
                        }
                    };
                    worker.RunWorkerAsync();
                }
            }
            else if (!string.IsNullOrEmpty(frontcover) && frontcover.StartsWith("http://"))
            {
                try
                {
                    BitmapImage _bitmapImage = new BitmapImage();
                    _bitmapImage.DownloadCompleted += new EventHandler(bitmapImageFrontPage_DownloadCompleted);
                    _bitmapImage.CreateOptions = BitmapCreateOptions.DelayCreation;
                    _bitmapImage.CacheOption = BitmapCacheOption.Default;
                    _bitmapImage.BeginInit();
                    _bitmapImage.UriSource = new Uri(frontcover);
                    _bitmapImage.EndInit();
                    imFrontCover.ImageSource = _bitmapImage;
                }
                catch (Exception)
                {
                    imFrontCover.ImageSource = DefaultImage.CreateImage(442, 600, b);
                }
            }
            else
            {
                // Neither a local file nor an http address, including an empty value, gives the
                // generated default cover.
                imFrontCover.ImageSource = DefaultImage.CreateImage(442, 600, b);
            }
            // Runs before any background decode finishes, so the model is sized at once; the
            // worker's completion may size it again.
            SetSizeofBook(b);
        }

        /// <summary>
        /// Freezes a downloaded cover bitmap so it can no longer be modified.
        /// </summary>
        private void bitmapImageFrontPage_DownloadCompleted(object sender, EventArgs e)
        {
            BitmapImage b = sender as BitmapImage;
            if (sender != null)
            {
                b.Freeze();
            }
        }

        /// <summary>
        /// Scales the spine, the whole model and the front cover from the book's dimensions. It
        /// also stores the chosen per-axis scales on the Book (ScaleX, ScaleY, ScaleZ) for
        /// OpenFrontCover and OpenPage. With both Width and Height non-zero, dimensions are divided
        /// by 100 and by reference sizes of 7 (width), 9.1 (lenght) and 1.5689 (height). Otherwise
        /// only the thickness axis is scaled, from the page count.
        /// </summary>
        private void SetSizeofBook(Book b)
        {
            if (b.Width != 0 && b.Height != 0)
            {
                Transform3DGroup modelTransform = new Transform3DGroup();
                ScaleTransform3D modelScale = new ScaleTransform3D();
                double _width = 0;
                double _scaleX = 1;
                double _lenght = 0;
                double _scaleZ = 1;
                double _height = 0;
                double _scaleY = 1;

                try
                {
                    // In album mode Lenght and Width trade places, so the wider side of the cover
                    // drives the width scale.
                    if (!IsAlbum)
                    {
                        _width = (b.Width) / 100;
                        _lenght = b.Lenght / 100;
                        _height = (b.Height) / 100;
                        // Example: Width 1400 gives _width 14 and _scaleX 2.
                        _scaleX = _width / 7;
                    }
                    else
                    {
                        _width = (b.Lenght) / 100;
                        _lenght = b.Width / 100;
                        _height = (b.Height) / 100;
                        _scaleX = _width / 7;
                    }
                }
                catch
                {
                    _width = (b.Width) / 100;
                    _lenght = b.Lenght / 100;
                    _height = (b.Height) / 100;
                    _scaleX = _width / 7;
                }
                _scaleY = _lenght / 9.1;
                // Example: Height 300 gives _height 3 and _scaleZ about 1.912.
                _scaleZ = _height / 1.5689;
                // The model's axes do not match the variable names: its Z gets the lenght scale, Y
                // the width scale and X the height scale.
                modelScale.ScaleZ = _scaleY;
                modelScale.ScaleY = _scaleX;
                modelScale.ScaleX = _scaleZ;

                ScaleTransform3D frontCoverScale = new ScaleTransform3D();
                frontCoverScale.ScaleZ = _scaleY;
                frontCoverScale.ScaleY = _scaleX;
                // The cover's X scale is damped to 0.58 of the height scale, while the value
                // stored on the Book below uses 0.6.
                frontCoverScale.ScaleX = (_scaleZ * 0.58);

                Transform3DGroup spineTransform = new Transform3DGroup();
                ScaleTransform3D spineScale = new ScaleTransform3D();
                // Spine placement is an offset, then a fixed matrix, then the size scale, applied
                // in that order as the children of the group.
                Matrix3D spineMatrix = new Matrix3D(1.00246, 1.19502e-07, 0, 0, -9.7966e-08, .821798, 0, 0, 0, 0, 1, 0, -.746504, -.068, .0123667, 1);
                Matrix3D spineOffset = new Matrix3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, .117842, 2.50453, -2.06309, 1);

                MatrixTransform3D spineOffsetTransform = new MatrixTransform3D(spineOffset);
                MatrixTransform3D spineMatrixTransform = new MatrixTransform3D(spineMatrix);

                spineScale.ScaleZ = _scaleY;
                spineScale.ScaleY = _scaleX;
                spineScale.ScaleX = _scaleZ;

                spineTransform.Children.Add(spineOffsetTransform);
                spineTransform.Children.Add(spineMatrixTransform);
                spineTransform.Children.Add(spineScale);

                BookSpine.Transform = spineTransform;
                _FrontCover.Transform = frontCoverScale;
                modelTransform.Children.Add(modelScale);

                m_model.Transform = modelTransform;

                // Stored with the same axis mapping, so later cover and page transforms reproduce
                // this sizing.
                b.ScaleY = _scaleX;
                b.ScaleZ = _scaleY;
                b.ScaleX = (_scaleZ * 0.6);
            }
            else
            {
                double _thickness = 0;
                double _thicknessScale = 1;
                if (!string.IsNullOrEmpty(b.Pages))
                {
                    try
                    {
                        // Example: Pages "900" gives 900 / 4.5 / 100 = 2 and a scale of about
                        // 1.275, so the cover's X scale is about 0.765.
                        _thickness = Convert.ToDouble(b.Pages) / 4.5 / 100;
                        _thicknessScale = _thickness / 1.5689;
                    }
                    catch { }
                }
                else
                {
                    // With no page count, 650 pages are assumed, giving a thickness of about 1.444
                    // and a scale of about 0.921.
                    _thickness = Convert.ToDouble(650) / 4.5 / 100;
                    _thicknessScale = _thickness / 1.5689;
                }
                Transform3DGroup modelTransform = new Transform3DGroup();
                ScaleTransform3D modelScale = new ScaleTransform3D();
                modelScale.ScaleZ = 1;
                modelScale.ScaleY = 1;
                modelScale.ScaleX = _thicknessScale;
                modelTransform.Children.Add(modelScale);
                m_model.Transform = modelTransform;

                ScaleTransform3D frontCoverScale = new ScaleTransform3D();
                frontCoverScale.ScaleZ = 1;
                frontCoverScale.ScaleY = 1;
                frontCoverScale.ScaleX = (_thicknessScale * 0.6);
                _FrontCover.Transform = frontCoverScale;

                Transform3DGroup spineTransform = new Transform3DGroup();
                ScaleTransform3D spineScale = new ScaleTransform3D();
                Matrix3D spineMatrix = new Matrix3D(1.00246, 1.19502e-07, 0, 0, -9.7966e-08, .821798, 0, 0, 0, 0, 1, 0, -.746504, -.068, .0123667, 1);
                Matrix3D spineOffset = new Matrix3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, .117842, 2.50453, -2.06309, 1);

                MatrixTransform3D spineOffsetTransform = new MatrixTransform3D(spineOffset);
                MatrixTransform3D spineMatrixTransform = new MatrixTransform3D(spineMatrix);

                spineScale.ScaleZ = 1;
                spineScale.ScaleY = 1;
                spineScale.ScaleX = _thicknessScale;

                spineTransform.Children.Add(spineOffsetTransform);
                spineTransform.Children.Add(spineMatrixTransform);
                spineTransform.Children.Add(spineScale);

                BookSpine.Transform = spineTransform;
                b.ScaleY = 1;
                b.ScaleZ = 1;
                // Only the thickness axis is stored as non-unit, with the same 0.6 damping that
                // the cover scale above uses.
                b.ScaleX = _thicknessScale * 0.6;
            }
        }

        /// <summary>
        /// Builds a new transform for the front cover and animates it over one second. The cover
        /// swings between 0 and 175 degrees about the negative Z axis, with small tilts about X and
        /// Y. IsOpen chooses the direction. The result replaces whatever transform SetSizeofBook
        /// set, so the Book's stored scales are reapplied here.
        /// </summary>
        private void OpenFrontCover(bool IsOpen)
        {
            if (_FrontCover == null) return;
            Transform3DGroup coverTransform = new Transform3DGroup();

            // Each rotation starts at 0 and is immediately animated; the animations supply the
            // actual From values.
            RotateTransform3D swingRotation = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, -1), 0));
            DoubleAnimation swingAnimation = new DoubleAnimation();

            RotateTransform3D tiltX = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), 0));
            DoubleAnimation tiltXAnimation = new DoubleAnimation();

            RotateTransform3D tiltY = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), 0));
            DoubleAnimation tiltYAnimation = new DoubleAnimation();
            if (IsOpen)
            {
                swingAnimation.From = 0;
                swingAnimation.To = 175;

                tiltXAnimation.From = 0;
                tiltXAnimation.To = 0.2;

                tiltYAnimation.From = 0;
                tiltYAnimation.To = 0.33;
            }
            else
            {
                swingAnimation.From = 175;
                swingAnimation.To = 0;

                tiltXAnimation.From = 0.2;
                tiltXAnimation.To = 0;

                tiltYAnimation.From = 0.33;
                tiltYAnimation.To = 0;
            }

            tiltXAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(1000));
            tiltX.Rotation.BeginAnimation(AxisAngleRotation3D.AngleProperty, tiltXAnimation);
            coverTransform.Children.Add(tiltX);

            tiltYAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(1000));
            tiltY.Rotation.BeginAnimation(AxisAngleRotation3D.AngleProperty, tiltYAnimation);
            coverTransform.Children.Add(tiltY);

            swingAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(1000));
            swingRotation.Rotation.BeginAnimation(AxisAngleRotation3D.AngleProperty, swingAnimation);
            

            // The size scale is added between the tilts and the swing, so the cover is tilted,
            // then scaled, then swung about the hinge axis.
            Book b = this.DataContext as Book;
            if (b != null)
            {
                ScaleTransform3D coverScale = new ScaleTransform3D();
                coverScale.ScaleZ = b.ScaleZ;
                coverScale.ScaleY = b.ScaleY;
                coverScale.ScaleX = b.ScaleX;
                coverTransform.Children.Add(coverScale);
            }

            
            coverTransform.Children.Add(swingRotation);
            

            _FrontCover.Transform = coverTransform;
           
        }

        /// <summary>
        /// Steps back through the preview. If the middle page lies on the left, it is flipped back.
        /// At Step 2 the first page is flipped back. At Step 0 the cover closes. Otherwise the
        /// three pages are reloaded with earlier entries and the middle page is flipped again. Step
        /// drops by two on each flip. Any exception ends the handler silently.
        /// </summary>
        private void TocLeft_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Book b = this.DataContext as Book;
                if (b == null) return;

                // Nothing to turn while the cover is closed.
                if (!b.IsOpen) return;
                else if (b.LstPages[1].IsLeft)
                {
                    OpenPage(b.LstPages[1], b, 160, 0);
                    b.Step--;
                    b.Step--;
                    return;
                }
                else if (b.Step == 2)
                {
                    OpenPage(b.LstPages[0], b, 160, 0);
                    b.Step--;
                    b.Step--;
                    return;
                }
                else if (b.Step == 0)
                {
                    b.IsOpen = false;
                    OpenFrontCover(b.IsOpen);
                    return;
                }
                else
                {
                    if (b.lstTOC.Count > b.Step)
                    {
                        b.LstPages[2].SetSide1(b.lstTOC[b.Step]);
                    }
                    if (b.lstTOC.Count > b.Step - 1 && b.Step - 1 > 0)
                    {
                        b.LstPages[1].SetSide2(b.lstTOC[b.Step - 1]);
                    }
                    if (b.lstTOC.Count > b.Step - 2 && b.Step - 2 > 0)
                    {
                        b.LstPages[1].SetSide1(b.lstTOC[b.Step - 2]);
                    }
                    if (b.lstTOC.Count > b.Step - 3 && b.Step - 3 > 0)
                    {
                        b.LstPages[0].SetSide2(b.lstTOC[b.Step - 3]);
                    }
                    OpenPage(b.LstPages[1], b, 160, 0);
                    b.Step--;
                    b.Step--;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// When the current book is open, clears its paging state and preview data and reloads it
        /// through SetBook. That closes the pages and reapplies the covers. A closed book is left
        /// as it is.
        /// </summary>
        private void ResetBook()
        {
            Book b = this.DataContext as Book;
            if (b.IsOpen)
            {
                b.Step = 0;
                b.lstTOC.Clear();
                b.IsOpen = false;
                if (b.ListPagesImages != null)
                {
                    b.ListPagesImages.Clear();
                }
                b.BookWithPages = null;
                SetBook(b);
            }
        }

        /// <summary>
        /// Builds a PDF preview for books whose FilePath ends in .pdf and that have a SearchString.
        /// A GSBook renders the first six pages on a worker while a modal progress dialog blocks.
        /// On completion the page count becomes TOC entries "1" to count−1. Example: 10 pages give
        /// entries "1".."9" and the text "Pages: 9". A PDF of six pages or fewer, or any failure,
        /// leaves Result null, so the TOC is untouched, but the dialog still closes.
        /// </summary>
        private void btnAdobe_Click(object sender, RoutedEventArgs rea)
        {
            Book b = this.DataContext as Book;
            ResetBook();

            string filepath = b.FilePath;
            if (b != null && !string.IsNullOrEmpty(b.SearchString) && !string.IsNullOrEmpty(filepath) && Path.GetExtension(filepath).ToLower() == ".pdf")
            {
                UnlimitedProgress progress = new UnlimitedProgress("Preparing PDF Preview", false);
                progress.Owner = GetTopParent(this);
                // The worker is started before ShowDialog, which blocks here until the completion
                // handler sets DialogResult; the using block ends only after that.
                using (var worker = new BackgroundWorker())
                {
                    worker.DoWork += (o, e) =>
                    {
                        try
                        {
                            GSBook gb = new GSBook(filepath);
                            int count = gb.getPageCount();
                            // Only documents with more than six pages get a preview, and exactly
                            // pages 1 to 6 are rendered ahead of time.
                            if (count > 6)
                            {
                                b.ListPagesImages = new List<ImageSource>();
                                b.ListPagesImages.Add(gb.CreatePage(1));
                                b.ListPagesImages.Add(gb.CreatePage(2));
                                b.ListPagesImages.Add(gb.CreatePage(3));
                                b.ListPagesImages.Add(gb.CreatePage(4));
                                b.ListPagesImages.Add(gb.CreatePage(5));
                                b.ListPagesImages.Add(gb.CreatePage(6));
                                b.BookWithPages = gb;
                                e.Result = count;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    };
                    worker.RunWorkerCompleted += (o, e) =>
                    {
                        int count = -1;
                        if (e.Result != null && int.TryParse(e.Result.ToString(), out count))
                        {
                            b.BookType = BookWithPagesType.GsBook;
                            b.lstTOC.Clear();
                            for (int i = 1; i < count; i++)
                            {
                                b.lstTOC.Add(i.ToString());
                            }
                            string s = "0";
                            if (b.lstTOC != null)
                            {
                                s = b.lstTOC.Count.ToString();
                            }
                            SetText(string.Format("PDF Preview, Pages: {0}", s));
                        }
                        progress.DialogResult = true;
                    };
                    worker.RunWorkerAsync();
                    progress.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Builds an Amazon preview from the book's SearchString. The AmazonBook is created on the
        /// worker, and its page list is copied into lstTOC on the UI thread. The status text shows
        /// the resulting page count.
        /// </summary>
        private void btnSearchInside_Click(object sender, RoutedEventArgs rea)
        {
            Book b = this.DataContext as Book;
            ResetBook();

            if (b != null && !string.IsNullOrEmpty(b.SearchString))
            {
                UnlimitedProgress progress = new UnlimitedProgress("Preparing Amazon Preview", false);
                progress.Owner = GetTopParent(this);
                using (var worker = new BackgroundWorker())
                {
                    worker.DoWork += (o, e) =>
                    {
                        // Any exception thrown here ends up in e.Error rather than Result, so the
                        // cast in the completion handler yields null.
                        AmazonBook gb = new AmazonBook(b.SearchString);
                        e.Result = gb;
                    };
                    worker.RunWorkerCompleted += (o, e) =>
                    {
                        var gb = e.Result as AmazonBook;
                        if (gb != null)
                        {
                            b.BookType = BookWithPagesType.AmazonBook;
                            b.lstTOC.Clear();
                            foreach (string v in gb.ListPages.GetValueList())
                            {
                                b.lstTOC.Add(v);
                            }
                            string s = "0";
                            if (b.lstTOC != null)
                            {
                                s = b.lstTOC.Count.ToString();
                            }
                            SetText(string.Format("Amazon Preview, Pages: {0}", s));
                            progress.DialogResult = true;
                        }
                    };
                    worker.RunWorkerAsync();
                    progress.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Builds a Google preview from the book's SearchString. Unlike the Amazon path, the
        /// GoogleBook is kept as BookWithPages so TocRight_Click can call MoveNext on it later. The
        /// status text shows the page count and the preview type.
        /// </summary>
        private void btnGoogle_Click(object sender, RoutedEventArgs ez)
        {
            Book b = this.DataContext as Book;
            ResetBook();

            if (b != null && !string.IsNullOrEmpty(b.SearchString))
            {
                UnlimitedProgress progress = new UnlimitedProgress("Preparing Google Preview", false);
                progress.Owner = GetTopParent(this);
                using (var worker = new BackgroundWorker())
                {
                    worker.DoWork += (o, e) =>
                    {
                        GoogleBook gb = new GoogleBook(b.SearchString);
                        e.Result = gb;
                    };
                    worker.RunWorkerCompleted += (o, e) =>
                    {
                        var gb = e.Result as GoogleBook;
                        if (gb != null)
                        {
                            b.BookType = BookWithPagesType.GoogleBook;
                            // lstTOC is replaced with the Src of each listed page, not filled in
                            // place.
                            b.lstTOC = gb.ListPages.Select(g => g.Src).ToList();
                            b.BookWithPages = gb;
                            string type = string.Empty;
                            switch (gb.GPreview)
                            {
                                case GPreview.Partial:
                                    type = "Partial";
                                    break;
                                case GPreview.Noview:
                                    type = "Noview";
                                    break;
                                case GPreview.Full:
                                    type = "Full";
                                    break;
                            }
                            string s = "0";
                            if (b.lstTOC != null)
                            {
                                s = b.lstTOC.Count.ToString();
                            }
                            SetText(string.Format("Google Preview, Pages: {0}, Type: {1}", s, type));
                            progress.DialogResult = true;
                        }
                    };
                    worker.RunWorkerAsync();
                    progress.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Sets the page-count text from any thread. Off the UI thread the update is queued with
        /// BeginInvoke, so it happens later rather than before this method returns. Exceptions are
        /// swallowed.
        /// </summary>
        private void SetText(string text)
        {
            try
            {
                if (this.CheckAccess())
                {
                    tbPageCount.Text = text;
                }
                else
                {
                    this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new ThreadStart(() =>
                    {
                        tbPageCount.Text = text;
                    }));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Steps forward through the preview. The first click on a closed book only opens the cover
        /// and creates the three page models. Later clicks flip the first page at Step 0, the
        /// second at Step 2, and from Step 4 on reload the pages with later entries and flip the
        /// middle one again. Step rises by two per flip. Any exception ends the handler silently.
        /// </summary>
        private void TocRight_Click(object sender, RoutedEventArgs ez)
        {
            try
            {
                // Read from m_grid; this is the same Book as long as m_grid inherits the control's
                // DataContext set in SetBook.
                Book b = m_grid.DataContext as Book;
                if (b == null) return;

                #region Google
                if (b.BookType == BookWithPagesType.GoogleBook)
                {
                    GoogleBook gb = b.BookWithPages as GoogleBook;
                    if (gb != null)
                    {
                        // For Google previews, each click advances the GoogleBook and rebuilds
                        // lstTOC from its current pages before paging.
                        gb.MoveNext();
                        b.lstTOC = gb.ListPages.Select(g => g.Src).ToList();
                    }
                }
                #endregion

                if (!b.IsOpen)
                {
                    b.IsOpen = true;
                    OpenFrontCover(b.IsOpen);
                    modelTocPages.Children.Clear();
                    // The numeric arguments differ per page (5, 3, 1). The pages are added to the
                    // scene in one order and to LstPages in the reverse, so LstPages[0] is the
                    // page built with 1.
                    APage p0 = new APage(5, b);
                    APage p1 = new APage(3, b);
                    APage p2 = new APage(1, b);
                    modelTocPages.Children.Add(p0);
                    modelTocPages.Children.Add(p1);
                    modelTocPages.Children.Add(p2);
                    b.LstPages.Clear();
                    b.LstPages.Add(p2);
                    b.LstPages.Add(p1);
                    b.LstPages.Add(p0);
                }
                else
                {
                    // An open book without TOC entries does not page.
                    if (b.lstTOC.Count == 0) return;

                    if (b.Step == 0)
                    {
                        // The first page is turned to 162 degrees instead of 160, so OpenPage
                        // leaves its IsLeft false.
                        OpenPage(b.LstPages[0], b, 0, 162);
                        b.Step++;
                        b.Step++;
                    }
                    else if (b.Step == 2)
                    {
                        OpenPage(b.LstPages[1], b, 0, 160);
                        b.Step++;
                        b.Step++;
                    }
                    else if (b.Step >= 4)
                    {
                        // Example at Step 4 with 10 entries: page 1 side 2 gets lstTOC[5], page 0
                        // side 2 gets lstTOC[3], page 1 side 1 gets lstTOC[4], and page 2 side 1
                        // gets lstTOC[6]; Step becomes 6. When lstTOC has no entry at Step + 1,
                        // the end is reached and nothing flips.
                        if (b.lstTOC.Count > b.Step + 1)
                        {
                            b.LstPages[1].SetSide2(b.lstTOC[b.Step + 1]);
                        }
                        else
                        {
                            return;
                        }
                        if (b.lstTOC.Count > b.Step - 1)
                        {
                            b.LstPages[0].SetSide2(b.lstTOC[b.Step - 1]);
                        }
                        if (b.lstTOC.Count > b.Step)
                        {
                            b.LstPages[1].SetSide1(b.lstTOC[b.Step]);
                        }
                        if (b.lstTOC.Count > b.Step + 2)
                        {
                            b.LstPages[2].SetSide1(b.lstTOC[b.Step + 2]);
                        }
                        else
                        {
                            b.LstPages[2].SetSide1(string.Empty);
                        }
                        OpenPage(b.LstPages[1], b, 0, 160);
                        b.Step++;
                        b.Step++;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces a page's transform with a one-second rotation about the negative Z axis,
        /// followed by the Book's stored scale. It then records whether the page now lies on the
        /// left. IsLeft is true only when the target angle is exactly 160, which TocLeft_Click
        /// relies on to choose which page to turn back.
        /// </summary>
        private void OpenPage(APage page, Book book, double angelFrom, double angelTo)
        {
            Transform3DGroup transformGroup = new Transform3DGroup();
            RotateTransform3D rotation = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, -1), 0));
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = angelFrom;
            animation.To = angelTo;
            animation.Duration = new Duration(TimeSpan.FromMilliseconds(1000));
            rotation.Rotation.BeginAnimation(AxisAngleRotation3D.AngleProperty, animation);
            transformGroup.Children.Add(rotation);
            ScaleTransform3D scale = new ScaleTransform3D();
            scale.ScaleZ = book.ScaleZ;
            scale.ScaleY = book.ScaleY;
            scale.ScaleX = book.ScaleX;
            transformGroup.Children.Add(scale);
            page.Transform = transformGroup;
            page.IsLeft = angelTo == 160;
        }

        /// <summary>
        /// Restores the camera to the fixed view by running the camera setup again.
        /// </summary>
        private void GoHomeClick(object sender, RoutedEventArgs e)
        {
            SetupCamera();
        }

        /// <summary>
        /// Copies the current 3D view to the clipboard as a 96 dpi bitmap the size of m_grid. A
        /// gray rectangle is rendered first so the viewport is drawn over a solid background rather
        /// than transparency. Any failure, such as a zero-size grid, is swallowed.
        /// </summary>
        private void btnSnapShot_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int Width = System.Convert.ToInt32(m_grid.ActualWidth);
                int Height = System.Convert.ToInt32(m_grid.ActualHeight);

                RenderTargetBitmap rtb = new RenderTargetBitmap(Width, Height, 96, 96, PixelFormats.Pbgra32);
                
                System.Windows.Shapes.Rectangle rect1 = new System.Windows.Shapes.Rectangle();
                rect1.Width = Width;
                rect1.Height = Height;
                rect1.Fill = Brushes.Gray;
                // The rectangle is never part of the visual tree, so it must be arranged by hand
                // to get a size before it can be rendered.
                rect1.Arrange(new System.Windows.Rect(0, 0, rect1.Width, rect1.Height));
                rtb.Render(rect1);
                rtb.Render(m_viewport);

                Clipboard.SetImage(rtb);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the colour dialog preloaded with the current spine brushes. On confirmation it
        /// applies the chosen brushes to the dependency properties, the spine model's colour and
        /// the application-wide properties, the same places SetBook updates.
        /// </summary>
        private void btnProperties_Click(object sender, RoutedEventArgs e)
        {
            PropertiesWindow _pw = new PropertiesWindow();
            _pw.Owner = GetTopParent(this);
            _pw.colorForeground.CurrentColor = SpineForeground;
            _pw.colorBackround.CurrentColor = SpineBackground;
            if (_pw.ShowDialog().Value)
            {
                SpineForeground = _pw.colorForeground.CurrentColor;
                SpineBackground = _pw.colorBackround.CurrentColor;
                if (imSpinCover != null)
                {
                    imSpinCover.Color = SpineBackground.Color;
                }
                Application.Current.Properties["SpineBackground"] = SpineBackground;
                Application.Current.Properties["SpineForeground"] = SpineForeground;
            }
        }

        /// <summary>
        /// Walks up the logical tree from the control's parent, starting with the parent's own
        /// parent. It stops at the first element whose immediate base class is Window, which means
        /// an instance of a class derived directly from Window.
        /// </summary>
        public Window GetTopParent(System.Windows.Controls.UserControl control)
        {
            DependencyObject parent = control.Parent;
            do
            {
                parent = LogicalTreeHelper.GetParent(parent);
            } while (parent.GetType().BaseType != typeof(Window));
            return parent as Window;
        }
    }
}
