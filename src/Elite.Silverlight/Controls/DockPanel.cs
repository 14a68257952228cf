/*
 * Measures and arranges children as edge strips taken in turn from a shrinking free area, the side
 * of each set by the attached Dock property. MeasureOverride adds the strips up to find the size
 * the panel wants. ArrangeOverride cuts the same strips from the final size by tracking how much
 * of each edge is already used. Changing Dock, or RadialPanel's Angle or Distance, runs
 * InvalidateParentMeasure so that the panel measures again.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Elite.Silverlight.Controls
{
	/// <summary>Docks its children in their order, each in the space left by those before; the last fills the rest.</summary>
	public class DockPanel : Panel
	{
		public static readonly DependencyProperty DockProperty =
			DependencyProperty.RegisterAttached("Dock", typeof(Dock), typeof(DockPanel), new PropertyMetadata(Dock.Left, InvalidateParentMeasure));

		public static Dock GetDock(UIElement element)
		{
			return (Dock)element.GetValue(DockProperty);
		}

		public static void SetDock(UIElement element, Dock value)
		{
			element.SetValue(DockProperty, value);
		}

		// a child's Dock, or its place in a RadialPanel, changed: its panel lays out again
		internal static void InvalidateParentMeasure(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			FrameworkElement element = d as FrameworkElement;
			// Only a FrameworkElement has a Parent, and an element not yet in a panel has none, so
			// in both cases nothing is invalidated.
			UIElement panel = element != null ? element.Parent as UIElement : null;
			if (panel != null)
			{
				panel.InvalidateMeasure();
			}
		}

		protected override Size MeasureOverride(Size availableSize)
		{
			double usedWidth = 0, usedHeight = 0, width = 0, height = 0;
			foreach (UIElement child in this.Children)
			{
				child.Measure(new Size(Math.Max(0, availableSize.Width - usedWidth), Math.Max(0, availableSize.Height - usedHeight)));
				Size desired = child.DesiredSize;
				if (GetDock(child) == Dock.Left || GetDock(child) == Dock.Right)
				{
					// A side strip's height stacks on the top and bottom strips counted so far: an
					// 80-high top child followed by a 100-high left child needs 180.
					height = Math.Max(height, usedHeight + desired.Height);
					usedWidth += desired.Width;
				}
				else
				{
					width = Math.Max(width, usedWidth + desired.Width);
					usedHeight += desired.Height;
				}
			}
			return new Size(Math.Max(width, usedWidth), Math.Max(height, usedHeight));
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			double left = 0, top = 0, right = 0, bottom = 0;
			for (int i = 0; i < this.Children.Count; i++)
			{
				UIElement child = this.Children[i];
				Rect slot = new Rect(left, top, Math.Max(0, finalSize.Width - left - right), Math.Max(0, finalSize.Height - top - bottom));
				// The last child keeps the whole remaining slot, whatever its Dock says.
				if (i < this.Children.Count - 1)
				{
					double width = Math.Min(child.DesiredSize.Width, slot.Width);
					double height = Math.Min(child.DesiredSize.Height, slot.Height);
					switch (GetDock(child))
					{
						case Dock.Left:
							slot.Width = width;
							left += width;
							break;
						case Dock.Right:
							// With 800 wide, 100 used on the left and a 100-wide child, X moves to
							// 100+700-100=700.
							slot.X += slot.Width - width;
							slot.Width = width;
							right += width;
							break;
						case Dock.Top:
							slot.Height = height;
							top += height;
							break;
						case Dock.Bottom:
							slot.Y += slot.Height - height;
							slot.Height = height;
							bottom += height;
							break;
					}
				}
				child.Arrange(slot);
			}
			return finalSize;
		}
	}
}
