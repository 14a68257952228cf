/*
 * Places each child so that its centre sits at an offset from the panel's centre, set by two
 * attached properties: Distance in pixels and Angle in degrees. Because screen Y grows downward,
 * 90 degrees points down. Measuring gives each child unlimited room and sizes the panel so that
 * every offset, mirrored about the centre, still fits. Arranging centres each child at its desired
 * size, then shifts it by its offset. Changing either property makes the parent measure again.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Elite.Silverlight.Controls
{
	/// <summary>Centres each child at its Distance (pixels) from the panel's centre, along its Angle (degrees).</summary>
	public class RadialPanel : Panel
	{
		public static readonly DependencyProperty AngleProperty =
			DependencyProperty.RegisterAttached("Angle", typeof(double), typeof(RadialPanel), new PropertyMetadata(0.0, DockPanel.InvalidateParentMeasure));

		public static readonly DependencyProperty DistanceProperty =
			DependencyProperty.RegisterAttached("Distance", typeof(double), typeof(RadialPanel), new PropertyMetadata(0.0, DockPanel.InvalidateParentMeasure));

		public static double GetAngle(UIElement element)
		{
			return (double)element.GetValue(AngleProperty);
		}

		public static void SetAngle(UIElement element, double value)
		{
			element.SetValue(AngleProperty, value);
		}

		public static double GetDistance(UIElement element)
		{
			return (double)element.GetValue(DistanceProperty);
		}

		public static void SetDistance(UIElement element, double value)
		{
			element.SetValue(DistanceProperty, value);
		}

		private static Point GetOffset(UIElement element)
		{
			// Degrees become radians, so 90 gives π/2 and an offset of about (0, Distance).
			double angle = GetAngle(element) * Math.PI / 180;
			return new Point(GetDistance(element) * Math.Cos(angle), GetDistance(element) * Math.Sin(angle));
		}

		protected override Size MeasureOverride(Size availableSize)
		{
			double width = 0, height = 0;
			foreach (UIElement child in this.Children)
			{
				child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				Point offset = GetOffset(child);
				// The offset counts twice because the panel grows evenly about its centre: a
				// 20-wide child 100 px to the left needs 220.
				width = Math.Max(width, 2 * Math.Abs(offset.X) + child.DesiredSize.Width);
				height = Math.Max(height, 2 * Math.Abs(offset.Y) + child.DesiredSize.Height);
			}
			return new Size(width, height);
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			foreach (UIElement child in this.Children)
			{
				Point offset = GetOffset(child);
				Size size = child.DesiredSize;
				child.Arrange(new Rect((finalSize.Width - size.Width) / 2 + offset.X, (finalSize.Height - size.Height) / 2 + offset.Y, size.Width, size.Height));
			}
			return finalSize;
		}
	}
}
