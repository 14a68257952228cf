/*
 * Sides to which DockPanel docks a child; Left is its default.
 */
namespace Elite.Silverlight.Controls
{
	public enum Dock
	{
		Left,
		Top,
		Right,
		Bottom
	}
}
