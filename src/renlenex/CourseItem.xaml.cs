/*
 * Tile for one course that shows its fields through bindings and raises Click when its border is
 * pressed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace renlenex
{
	public partial class CourseItem : Viewbox
	{
		public event EventHandler Click;

		/// <summary>
		/// 手术类型
		/// </summary>
		public string CourseType { get; private set; }
		/// <summary>
		/// 手术代码
		/// </summary>
		public string CourseCode { get; private set; }
		/// <summary>
		/// 手术名字
		/// </summary>
		public string CourseName { get; private set; }
		/// <summary>
		/// 封面图片
		/// </summary>
		public string CoverImage { get; private set; }
		/// <summary>
		/// 课程信息
		/// </summary>
		public Common.Course Info { get; private set; }


		public CourseItem(Common.Course info)
		{
			this.Info = info;
			this.CourseType = "手术类型";
			this.CourseCode = info.Code;
			this.CourseName = info.Name;
			// The course's cover path is appended to the resource server address as plain text,
			// with no separator added between them.
			this.CoverImage = ViewModel.Instance.ResourceServerAddress + this.Info.CoverImage;
			this.InitializeComponent();
			// Bindings in the XAML resolve against this control's own properties.
			this.DataContext = this;
		}

		private void Border_MouseDown(object sender, MouseButtonEventArgs e)
		{
			Click?.Invoke(this, EventArgs.Empty);
		}
	}
}
