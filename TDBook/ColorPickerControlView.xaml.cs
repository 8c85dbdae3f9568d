/*
 * Keeps the CurrentColor brush and the three sliders in step both ways: setting CurrentColor moves
 * the sliders, and moving any slider builds a new brush from all three values. The updating flag
 * stops the slider events raised while the property handler moves them from writing CurrentColor
 * back midway, when only red or green holds its new value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Picks a colour with red, green and blue sliders; CurrentColor is the chosen brush.
    /// </summary>
    public partial class ColorPickerControlView : UserControl
    {
        public static readonly DependencyProperty CurrentColorProperty
         = DependencyProperty.Register("CurrentColor",
         typeof(SolidColorBrush), typeof(ColorPickerControlView),
         new UIPropertyMetadata(Brushes.Black, OnCurrentColorChanged));

        private bool updating;

        public ColorPickerControlView()
        {
            InitializeComponent();
        }

        public SolidColorBrush CurrentColor
        {
            get { return (SolidColorBrush)GetValue(CurrentColorProperty); }
            set { SetValue(CurrentColorProperty, value); }
        }

        private static void OnCurrentColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColorPickerControlView picker = (ColorPickerControlView)d;
            Color color = ((SolidColorBrush)e.NewValue).Color;
            picker.updating = true;
            picker.slRed.Value = color.R;
            picker.slGreen.Value = color.G;
            picker.slBlue.Value = color.B;
            picker.updating = false;
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Skips calls made while slBlue is still null, such as slider changes raised before
            // InitializeComponent has assigned all three sliders.
            if (!updating && slBlue != null)
            {
                // The casts truncate, so a slider at 127.8 gives a channel value of 127.
                CurrentColor = new SolidColorBrush(Color.FromRgb((byte)slRed.Value, (byte)slGreen.Value, (byte)slBlue.Value));
            }
        }
    }
}
