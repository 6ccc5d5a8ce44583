/*
 * A TextBox that shows gray hint text while it is empty, by painting a TextBlock into its
 * Background through a VisualBrush and dropping that brush once text is present. The TextBlock's
 * text is bound to the Placeholder dependency property, so changing Placeholder updates the hint.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace renlenex
{
    public class PlaceholderTextBox : TextBox
    {
        /// <summary>
        /// The default hint is used when no Placeholder is set, and AffectsRender requests a redraw
        /// whenever the value changes.
        /// </summary>
        public static readonly DependencyProperty PlaceholderProperty = DependencyProperty.Register(
        "Placeholder", typeof(string), typeof(PlaceholderTextBox), new FrameworkPropertyMetadata("Please enter here", FrameworkPropertyMetadataOptions.AffectsRender));

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        private readonly TextBlock _placeholderTextBlock = new TextBlock();
        private readonly VisualBrush _placeholderVisualBrush = new VisualBrush();

        public PlaceholderTextBox()
        {
            // Binding to this control as the source keeps the hint text in step with Placeholder
            // after construction.
            Binding bd = new Binding()
            {
                Source = this,
                Path = new PropertyPath("Placeholder")
            };
            _placeholderTextBlock.SetBinding(TextBlock.TextProperty, bd);
            _placeholderTextBlock.FontStyle = FontStyles.Normal;
            _placeholderTextBlock.FontSize = 12;
            _placeholderTextBlock.Foreground = new SolidColorBrush(Colors.Gray);
            _placeholderVisualBrush.AlignmentX = AlignmentX.Left;
            // With Stretch None and left alignment, the hint keeps its natural size at the left
            // edge instead of being scaled to fill the box.
            _placeholderVisualBrush.Stretch = Stretch.None;
            _placeholderVisualBrush.Visual = _placeholderTextBlock;
            this.Background = _placeholderVisualBrush;
            this.TextChanged += PlaceholderTextBox_TextChanged;
        }

        private void PlaceholderTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // This runs on every text change, so deleting back to empty restores the hint. While
            // text is present, the background is null.
            if (string.IsNullOrEmpty(this.Text))
                this.Background = _placeholderVisualBrush;
            else
                this.Background = null;
        }
    }
}
