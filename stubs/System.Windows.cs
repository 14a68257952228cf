// Stand-in for the Silverlight runtime (the browser plug-in's System.Windows), which can't be had here: just the
// members that the application, its generated XAML code and Elite.Silverlight call, in Silverlight's own names.
// No XAML parser, binding engine or renderer: the .xaml files are not loaded and nothing is drawn.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Windows
{
	public delegate void StartupEventHandler(object sender, StartupEventArgs e);
	public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

	public class Application
	{
		public Application() => Current = this;

		public static Application Current { get; private set; }

		public SilverlightHost Host { get; } = new SilverlightHost();

		public UIElement RootVisual { get; set; }

		public event StartupEventHandler Startup;

		public event EventHandler Exit;

		public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

		// No XAML engine: nothing is loaded.
		public static void LoadComponent(object component, Uri resourceLocator) { }

		// What the plug-in does at start: the .xap's address, then Startup with the page's initParams ("key=value,...").
		public void Start(Uri xap, string initParams)
		{
			Host.Source = xap;
			StartupEventArgs args = new StartupEventArgs();
			foreach (string pair in initParams.Split(','))
			{
				string[] parts = pair.Split('=', 2);
				args.InitParams[parts[0].Trim()] = parts[1].Trim();
			}
			Startup?.Invoke(this, args);
		}
	}

	public class SilverlightHost { public Uri Source { get; internal set; } }
	public class StartupEventArgs : EventArgs { public IDictionary<string, string> InitParams { get; } = new Dictionary<string, string>(); }
	public class ApplicationUnhandledExceptionEventArgs : EventArgs { }
	public class RoutedEventArgs : EventArgs { }
	public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs { }
	public class ResourceDictionary : Dictionary<object, object> { }
	public class DataTemplate : DependencyObject { }

	public class DependencyProperty
	{
		internal PropertyMetadata Metadata;

		public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata) =>
			new DependencyProperty { Metadata = typeMetadata };

		public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata) =>
			Register(name, propertyType, ownerType, defaultMetadata);
	}

	public class PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
	{
		public object DefaultValue { get; } = defaultValue;

		internal PropertyChangedCallback Callback = propertyChangedCallback;
	}

	public class DependencyPropertyChangedEventArgs(object oldValue, object newValue) : EventArgs
	{
		public object OldValue { get; } = oldValue;

		public object NewValue { get; } = newValue;
	}

	public class DependencyObject
	{
		private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

		public object GetValue(DependencyProperty dp) => values.TryGetValue(dp, out object value) ? value : dp.Metadata.DefaultValue;

		/// <summary>
		/// Any value is stored without a type check here, whereas Silverlight throws
		/// ArgumentException for a value of the wrong type.
		/// </summary>
		public void SetValue(DependencyProperty dp, object value)
		{
			object old = GetValue(dp);
			values[dp] = value;
			if (!Equals(old, value))
			{
				dp.Metadata.Callback?.Invoke(this, new DependencyPropertyChangedEventArgs(old, value));
			}
		}
	}

	public record struct Size(double Width, double Height);
	public record struct Rect(double X, double Y, double Width, double Height);
	public record struct Point(double X, double Y);

	// As in Silverlight, Measure and Arrange do nothing unless invalidated or given another size.
	public class UIElement : DependencyObject
	{
		private bool measureValid, arrangeValid;
		private Size available;
		internal Rect Slot;

		public Size DesiredSize { get; private set; }

		public void Measure(Size availableSize)
		{
			if (!measureValid || availableSize != available)
			{
				(available, measureValid) = (availableSize, true);
				DesiredSize = MeasureCore(availableSize);
			}
		}

		public void Arrange(Rect finalRect)
		{
			if (!arrangeValid || finalRect != Slot)
			{
				(Slot, arrangeValid) = (finalRect, true);
				ArrangeCore(finalRect);
			}
		}

		/// <summary>
		/// Only the flags are cleared and nothing lays the element out again, whereas Silverlight
		/// schedules a layout pass; callers here must call Measure and Arrange themselves.
		/// </summary>
		public void InvalidateMeasure() => measureValid = arrangeValid = false;

		public void InvalidateArrange() => arrangeValid = false;

		internal virtual Size MeasureCore(Size availableSize) => default;

		internal virtual void ArrangeCore(Rect finalRect) { }
	}

	public class FrameworkElement : UIElement
	{
		public double Width { get; set; } = double.NaN;

		public double Height { get; set; } = double.NaN;

		public DependencyObject Parent { get; internal set; }

		public ResourceDictionary Resources { get; } = new ResourceDictionary();

		protected virtual Size MeasureOverride(Size availableSize) => default;

		protected virtual Size ArrangeOverride(Size finalSize) => finalSize;

		internal override Size MeasureCore(Size availableSize)
		{
			Size size = MeasureOverride(new Size(double.IsNaN(Width) ? availableSize.Width : Width, double.IsNaN(Height) ? availableSize.Height : Height));
			return new Size(double.IsNaN(Width) ? size.Width : Width, double.IsNaN(Height) ? size.Height : Height);
		}

		internal override void ArrangeCore(Rect finalRect) => ArrangeOverride(new Size(finalRect.Width, finalRect.Height));
	}
}

namespace System.Windows.Controls
{
	public class Panel : FrameworkElement
	{
		public Panel() => Children = new UIElementCollection(this);

		public UIElementCollection Children { get; }
	}

	/// <summary>
	/// Only insertion sets Parent here: a removed child keeps its Parent and a child of another
	/// panel is accepted. Silverlight clears Parent on removal and throws for an element that
	/// already has a parent.
	/// </summary>
	public class UIElementCollection(Panel owner) : Collection<UIElement>
	{
		protected override void InsertItem(int index, UIElement item)
		{
			((FrameworkElement)item).Parent = owner;
			base.InsertItem(index, item);
		}
	}
}

namespace System.Windows.Controls.Primitives
{
	public static class LayoutInformation { public static Rect GetLayoutSlot(FrameworkElement element) => element.Slot; }
}
