/*
 * Lets the user pick one of two course categories or go back: the buttons only raise events,
 * Select with SaimsClassicalMedicine or WesternMedicine and Relogin for back, and leave navigation
 * and filtering to the subscribers.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Common;

namespace renlenex
{
    /// <summary>
    /// PageSelectCategory.xaml 的交互逻辑
    /// </summary>
    public partial class PageSelectCategory : Page
    {
        public event EventHandler Relogin;
        public event EventHandler<CourseCategory> Select;

        public PageSelectCategory()
        {
            InitializeComponent();
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            Relogin?.Invoke(this, EventArgs.Empty);
        }

        private void Category_1_Click(object sender, RoutedEventArgs e)
        {
            Select?.Invoke(this, CourseCategory.SaimsClassicalMedicine);
        }

        private void Category_2_Click(object sender, RoutedEventArgs e)
        {
            Select?.Invoke(this, CourseCategory.WesternMedicine);
        }
    }
}
