// Stand-in for the Silverlight runtime (see System.Windows.cs): the elements, media, input and timer types.
namespace System.Windows.Controls
{
	public class UserControl : FrameworkElement { }
	public class Grid : Panel { }
	public class Border : FrameworkElement { }
	public class RadioButton : FrameworkElement { }
	public class TextChangedEventArgs : RoutedEventArgs { }
	public class TextBlock : FrameworkElement { public string Text { get; set; } }
	public class TextBox : FrameworkElement { public string Text { get; set; } }
	public class Slider : FrameworkElement { public double Value { get; set; } }
}

namespace System.Windows.Shapes
{
	public class Shape : FrameworkElement
	{
		/// <summary>
		/// Fill and Stroke are plain properties in this stub, whereas Silverlight backs them with
		/// FillProperty and StrokeProperty so they can be bound.
		/// </summary>
		public Media.Brush Fill { get; set; }
		public Media.Brush Stroke { get; set; }
	}

	public class Rectangle : Shape { }
	public class Ellipse : Shape { }
}

namespace System.Windows.Media
{
	public record struct Color(byte A, byte R, byte G, byte B);

	public static class Colors
	{
		public static Color Black => new Color(255, 0, 0, 0);
		public static Color Magenta => new Color(255, 255, 0, 255);
	}

	public class Brush : DependencyObject { }
	public class SolidColorBrush(Color color) : Brush { public Color Color { get; set; } = color; }
}

namespace System.Windows.Media.Animation
{
	/// <summary>
	/// Begin does nothing in this stub, whereas Silverlight starts the storyboard's animations.
	/// </summary>
	public class Storyboard : DependencyObject { public void Begin() { } }
}

namespace System.Windows.Input
{
	public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
	public class MouseButtonEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Data
{
	public interface IValueConverter
	{
		object Convert(object value, Type targetType, object parameter, Globalization.CultureInfo culture);

		object ConvertBack(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
	}
}

namespace System.Windows.Threading
{
	// Raises Tick every Interval until stopped, on a thread-pool thread rather than the plug-in's UI thread.
	public class DispatcherTimer
	{
		private System.Threading.Timer timer;

		public TimeSpan Interval { get; set; }

		public event EventHandler Tick;

		public void Start()
		{
			Stop();
			timer = new System.Threading.Timer(timer_Callback);
			timer.Change(Interval, Interval);
		}

		public void Stop()
		{
			timer?.Dispose();
			timer = null;
		}

		// the state is the timer: one stopped since is dropped
		private void timer_Callback(object state)
		{
			if (state == timer)
			{
				Tick?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
