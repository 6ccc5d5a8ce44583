/*
 * Lists, as clickable CourseItem tiles, the courses in ViewModel.Instance.Courses whose Category
 * equals CourseCategoryFilter, and forwards a tile click through CourseClick with that tile's
 * course. The list is read once in the constructor, so later changes to Courses or to the filter
 * do not reach an existing page. Relogin, Back and CourseClick are raised for the host to act on.
 */
using Common;
using System;
using System.CodeDom;
using System.Net.Http;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace renlenex
{
    /// <summary>
    /// PageSelectCourse.xaml 的交互逻辑
    /// </summary>
    public partial class PageSelectCourse : Page
    {
        private MainWindow mainWindow;
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public event EventHandler Relogin;
        public event EventHandler Back;
        public event EventCourseClickHandler CourseClick;

        public PageSelectCourse(MainWindow mainWindow)
        {
            InitializeComponent();
            var courses = ViewModel.Instance.Courses;
            foreach (var item in courses)
            {
                // Matching courses are added in list order, so the grid order follows
                // ViewModel.Courses.
                if (item.Category == ViewModel.Instance.CourseCategoryFilter)
                {
                    AppendCourseItem(item);
                }
            }

            this.mainWindow = mainWindow;

            if (ViewModel.Instance.LoginType == LoginType.Guest) {
                this.ButtonRelogin.Visibility = Visibility.Hidden;
            }
        }

        ~PageSelectCourse()
        {
        }

        private void AppendCourseItem(Common.Course info)
        {
            var item = new CourseItem(info);
            item.Click += Item_Click;
            this.UniformGrid.Children.Add(item);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            var item = (CourseItem)sender;
            CourseClick?.Invoke(item.Info);
        }

        private void ShutdownButton_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Util.ExitApp();
        }

        private void ButtonRelogin_Click(object sender, RoutedEventArgs e)
        {
            // The device is logged out before Relogin is raised, so subscribers see the session
            // already ended.
            ViewModel.Instance.LogoutDevice();
            Relogin?.Invoke(this, EventArgs.Empty);
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            Back?.Invoke(this, EventArgs.Empty);
        }
    }
}
