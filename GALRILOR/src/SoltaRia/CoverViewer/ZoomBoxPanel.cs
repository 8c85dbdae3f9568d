/*
 * Shows its one child zoomed and panned by driving a single transform group that every added child
 * takes as its RenderTransform. The wheel changes the scale and moves the translation so that the
 * child's point under the mouse stays put. A left press records the drag start and the translation
 * at that moment, then captures the mouse, and moves set the translation from those two points
 * until the button is released. A double click sets the scale back to 1 and the offset back to 0.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SoltaRia.CoverViewer
{
    /// <summary>
    /// Shows its child zoomed and moved: the mouse wheel zooms about the mouse point, a drag with
    /// the left button moves the child, a double click puts it back.
    /// </summary>
    public class ZoomBoxPanel : Border
    {
        private readonly ScaleTransform scale = new ScaleTransform();
        private readonly TranslateTransform translate = new TranslateTransform();
        /// <summary>
        /// The scale is applied first, then the translation, so the offset is in panel pixels and a
        /// drag moves the child exactly as far as the mouse moves.
        /// </summary>
        private readonly TransformGroup transform = new TransformGroup();
        private Point start;
        private Point origin;

        public ZoomBoxPanel()
        {
            ClipToBounds = true;
            // A transparent background, unlike none, makes the empty area around the child
            // hit-testable, so the wheel and drags work there too.
            Background = Brushes.Transparent;
            transform.Children.Add(scale);
            transform.Children.Add(translate);
        }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            UIElement child = visualAdded as UIElement;
            if (child != null)
            {
                child.RenderTransform = transform;
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            Point p = e.GetPosition(Child);
            // Only the sign of Delta counts, so each notch zooms in or out by 1.2.
            double zoom = e.Delta > 0 ? 1.2 : 1 / 1.2;
            // The point of the child under the mouse stays where it is.
            translate.X += p.X * scale.ScaleX * (1 - zoom);
            translate.Y += p.Y * scale.ScaleY * (1 - zoom);
            scale.ScaleX *= zoom;
            scale.ScaleY *= zoom;
            e.Handled = true;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (e.ClickCount == 2)
            {
                scale.ScaleX = scale.ScaleY = 1;
                translate.X = translate.Y = 0;
                return;
            }
            start = e.GetPosition(this);
            // The move handler adds the distance since the press to this offset instead of summing
            // small steps, so rounding can't build up.
            origin = new Point(translate.X, translate.Y);
            // Capture keeps the moves coming when the mouse leaves the panel and also serves as
            // the drag flag checked in OnMouseMove.
            CaptureMouse();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (IsMouseCaptured)
            {
                Vector moved = e.GetPosition(this) - start;
                translate.X = origin.X + moved.X;
                translate.Y = origin.Y + moved.Y;
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            ReleaseMouseCapture();
        }
    }
}
