/*
 * A two-step password recovery panel that is shown and hidden by toggling its own visibility. Open
 * resets it to step one and restores the captcha button label. The next-step button and the back
 * control switch between Step1 and Step2. The captcha button sends the phone number to
 * ViewModel.Instance.RetrivalCaptcha and shows any thrown exception's message through Toast.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace renlenex
{
    /// <summary>
    /// RetrievalPasswordDialog.xaml 的交互逻辑
    /// </summary>
    public partial class RetrievalPasswordDialog : UserControl
    {
        /// <summary>
        /// Matches any run of non-digit characters, and is used to reject typed input.
        /// </summary>
        private static readonly Regex REGEX_PHONENUMBER = new Regex("[^0-9]+");

        public RetrievalPasswordDialog()
        {
            InitializeComponent();
        }

        public void Open()
        {
            this.Visibility = Visibility.Visible;
            this.Step1.Visibility = Visibility.Visible;
            this.Step2.Visibility = Visibility.Collapsed;
            // Restores the label that a successful captcha request replaces.
            this.ButtonCaptcha.Content = "获取验证码";
        }


        /// <summary>
        /// Only switches panels; nothing is sent here.
        /// </summary>
        private void ButtonNextStep_Click(object sender, RoutedEventArgs e)
        {
            this.Step1.Visibility = Visibility.Collapsed;
            this.Step2.Visibility = Visibility.Visible;
        }

        private void Step2Back_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Step1.Visibility = Visibility.Visible;
            this.Step2.Visibility = Visibility.Collapsed;
        }

        private void ButtonClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        private async void ButtonCaptcha_Click(object sender, RoutedEventArgs e)
        {
            var phoneNumber = PhoneNumber.Text;
            try
            {
                 // The label changes only if the awaited request completes without throwing. On
                 // failure it keeps its previous text and the error message appears as a toast.
                 await ViewModel.Instance.RetrivalCaptcha(phoneNumber);
                ButtonCaptcha.Content = "60秒后可重发";
            }
            catch (Exception ex)
            {

                Toast.Info(ex.Message);
            }
        }

        /// <summary>
        /// 输入方法
        /// </summary>
        private void PlaceholderTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled drops the input. Example: "5" is accepted, while "5a" is rejected as
            // a whole because it contains a non-digit.
            e.Handled = REGEX_PHONENUMBER.IsMatch(e.Text);
        }
    }
}
