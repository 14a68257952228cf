/*
 * Lays each panel out at 800x600 and compares its children's arranged slots with rectangles worked
 * out by hand. It then moves children through their attached properties and checks that the panel
 * lays out again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Shapes;
using Elite.Silverlight.Controls;
using Xunit;

namespace Silverlight.Tests
{
	public class PanelTests
	{
		// lays the panel out at 800x600 and checks where its children were arranged
		private static void AssertSlots(Panel panel, params Rect[] slots)
		{
			panel.Measure(new Size(800, 600));
			panel.Arrange(new Rect(0, 0, 800, 600));
			Assert.Equal(slots, panel.Children.Select(child => LayoutInformation.GetLayoutSlot((FrameworkElement)child))
				.Select(slot => new Rect(Math.Round(slot.X, 6), Math.Round(slot.Y, 6), slot.Width, slot.Height)));
		}

		[Fact]
		public void DockPanelDocksInOrderAndLaysOutAgainWhenSwapped()
		{
			Rectangle rect1 = new Rectangle { Width = 100 }, rect2 = new Rectangle { Height = 80 }, rect3 = new Rectangle { Height = 80 };
			Grid fillGrid = new Grid();
			DockPanel.SetDock(rect2, Dock.Top);
			DockPanel.SetDock(rect3, Dock.Bottom);
			DockPanel panel = new DockPanel { Children = { rect1, rect2, rect3, fillGrid } };
			// rect1 takes the left 100 px, and rect2 an 80-high top strip starting at x=100. rect3
			// takes the bottom strip at y=600-80=520, and the grid fills the remaining 700 by 440.
			AssertSlots(panel, new Rect(0, 0, 100, 600), new Rect(100, 0, 700, 80), new Rect(100, 520, 700, 80), new Rect(100, 80, 700, 440));

			// what Button_Click sets
			DockPanel.SetDock(rect2, Dock.Bottom);
			DockPanel.SetDock(rect3, Dock.Top);
			DockPanel.SetDock(rect1, Dock.Right);
			// The grid is last, so its Dock is ignored and it still fills the rest.
			DockPanel.SetDock(fillGrid, Dock.Right);
			AssertSlots(panel, new Rect(700, 0, 100, 600), new Rect(0, 520, 700, 80), new Rect(0, 0, 700, 80), new Rect(0, 80, 700, 440));
		}

		[Fact]
		public void RadialPanelCentresEachChildAtItsDistanceAlongItsAngle()
		{
			RadialPanel panel = new RadialPanel();
			for (int i = 0; i < 4; i++)
			{
				Ellipse shape = new Ellipse { Width = 20, Height = 20 };
				RadialPanel.SetAngle(shape, i * 90);
				RadialPanel.SetDistance(shape, i * 50);
				panel.Children.Add(shape);
			}
			// The offsets are (0,0), (0,50), (-100,0) and (0,-150) from the corner 390,290 that
			// centres a 20x20 child. X and Y are rounded because cos 90° is not exactly 0.
			AssertSlots(panel, new Rect(390, 290, 20, 20), new Rect(390, 340, 20, 20), new Rect(290, 290, 20, 20), new Rect(390, 140, 20, 20));

			// as slider_ValueChanged moves them
			RadialPanel.SetAngle(panel.Children[1], 180);
			RadialPanel.SetDistance(panel.Children[3], 100);
			AssertSlots(panel, new Rect(390, 290, 20, 20), new Rect(340, 290, 20, 20), new Rect(290, 290, 20, 20), new Rect(390, 190, 20, 20));
		}
	}
}
