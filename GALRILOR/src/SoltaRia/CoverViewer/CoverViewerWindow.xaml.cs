/*
 * Shows a cover image in a window, loaded either from a file path or from an ImageSource the
 * caller passes in. Each constructor stores the image, sizes the image control and the window from
 * it, and writes a caption. The image is only put into the control in the activation handler. The
 * mouse-down handler lets the user drag the window with the left button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using SoltaRia.GALRILOR;

namespace SoltaRia.CoverViewer
{
    /// <summary>
    /// Interaction logic for CoverViewerWindow.xaml
    /// </summary>
    public partial class CoverViewerWindow : Window
    {
        private ImageSource cover;
        public CoverViewerWindow(string coverpath)
        {
            InitializeComponent();
            try
            {
                if (string.IsNullOrEmpty(coverpath) || !File.Exists(coverpath))
                {
                    return;
                }
                BitmapImage dibBitmap = new BitmapImage();
                dibBitmap.BeginInit();
                // Reading all bytes first means the file is closed once read, and OnLoad decodes
                // them during EndInit; Freeze makes the bitmap read-only.
                dibBitmap.CacheOption = BitmapCacheOption.OnLoad;
                dibBitmap.StreamSource = new MemoryStream(File.ReadAllBytes(coverpath));
                dibBitmap.EndInit();
                dibBitmap.Freeze();
                this.imgCover.Width = dibBitmap.PixelWidth;
                this.imgCover.Height = dibBitmap.PixelHeight;
                this.cover = dibBitmap;
                // Starting at the opposite extremes lets the first screen replace all four values,
                // giving the union of all screen bounds; only the vertical span is used below.
                int dX = int.MaxValue;
                int dY = int.MaxValue;
                int dR = int.MinValue;
                int dB = int.MinValue;
                foreach (var sn in System.Windows.Forms.Screen.AllScreens)
                {
                    var b = sn.Bounds;
                    dX = Math.Min(dX, b.X);
                    dY = Math.Min(dY, b.Y);
                    dR = Math.Max(dR, b.Right);
                    dB = Math.Max(dB, b.Bottom);
                }
                int sh = dB - dY;
                // For a 1200-pixel-high image on a 1080-pixel desktop, 1250 exceeds 1080, so the
                // height becomes 1030 and the width keeps its default.
                if ((imgCover.Height + 50) > sh)
                {
                    this.Height = sh - 50;
                }
                else
                {
                    this.Height = imgCover.Height + 50;
                    this.Width = imgCover.Width + 50;
                }
                this.Title = coverpath;
                this.txtCover.Text = string.Format("{0} ({1} X {2})", System.IO.Path.GetFileName(coverpath),imgCover.Width,imgCover.Height);
                    }
            catch (Exception ex)
            {
                // Any read or decode failure only shows its message, and the window opens without
                // an image.
                this.txtCover.Text = ex.Message;
            }
        }
        public CoverViewerWindow(ImageSource bitmap)
        {
            InitializeComponent();
            if (bitmap == null)
            {
                return;
            }
            // ImageSource sizes are in device-independent units and are rounded to whole values
            // here.
            this.imgCover.Width = System.Math.Round(bitmap.Width, 0);
            this.imgCover.Height = System.Math.Round(bitmap.Height, 0);
            this.cover = bitmap;
            this.Height = imgCover.Height + 50;
            this.Width = imgCover.Width + 50;
            this.Title = string.Empty;
            this.txtCover.Text = string.Format("{0} ({1} X {2})", string.Empty, imgCover.Width, imgCover.Height);
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // This runs on every activation, so the source is assigned again each time.
            this.imgCover.Source = this.cover;
        }

        private void grd_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }
    }
}
