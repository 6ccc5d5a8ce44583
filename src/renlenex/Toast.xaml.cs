/*
 * An in-app notification banner that slides a Message element down from above, holds it for two
 * seconds, then slides it back up. The most recently constructed instance is stored statically so
 * that Info and Hide can be called from anywhere, which means a Toast must already be created
 * before either is used. A sequence counter lets a newer message cancel the older message's
 * slide-out.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace renlenex
{
    /// <summary>
    /// Toast.xaml 的交互逻辑
    /// </summary>
    public partial class Toast : UserControl
    {
        /// <summary>
        /// Overwritten by each constructor call, so the static methods act on the latest Toast
        /// created.
        /// </summary>
        private static Toast Instance { get; set; }
        private int animateSequence = 0;

        public Toast()
        {
            InitializeComponent();
            Instance = this;
        }

        private async void Display(string message)
        {
            // Each call takes a new number, and after the delay only the call still holding the
            // latest number slides out. Example: messages at 0 s and 1 s get 1 and 2. At 2 s the
            // first sees 2 and returns, and the second slides out at 3 s.
            var sequence = ++animateSequence;

            // Passing null removes any running margin animation, so the assignment below takes
            // effect instead of being overridden by the animated value.
            this.Message.BeginAnimation(MarginProperty, null);
            this.Message.Margin = new Thickness(0, -this.Message.Height, 0, 0);
            this.Message.Visibility = Visibility.Visible;
            this.Message.Content = message;

            var inAnim = new ThicknessAnimation
            {
                From = new Thickness(0, -this.Message.Height, 0, 0),
                To = new Thickness(0, 0, 0, 0),
                Duration = TimeSpan.FromMilliseconds(300)
            };
            this.Message.BeginAnimation(MarginProperty, inAnim);

            await Task.Delay(2000);

            //if sequence changed, it's another animation, don't close
            if (sequence != animateSequence) return;

            var outAnim = new ThicknessAnimation
            {
                From = new Thickness(0, 0, 0, 0),
                To = new Thickness(0, -this.Message.Height, 0, 0),
                Duration = TimeSpan.FromMilliseconds(300)
            };
            // The slide-out leaves Message visible with a negative top margin; only Hide collapses
            // it.
            this.Message.BeginAnimation(MarginProperty, outAnim);
        }

        private void Close()
        {
            this.Message.Visibility = Visibility.Collapsed;
        }

        public static void Info(string message)
        {
            Instance.Display(message);
        }

        public static void Hide()
        {
            Instance.Close();
        }
    }
}
