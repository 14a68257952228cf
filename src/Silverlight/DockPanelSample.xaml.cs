/*
 * Each click swaps the docking sides of four children of a DockPanel, so the layout mirrors itself
 * on every press.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Elite.Silverlight.Controls;

namespace Silverlight
{
    public partial class DockPanelSample : UserControl
    {
        public DockPanelSample()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Each toggle reads the current side. Top flips to Bottom and anything else to Top,
            // and likewise Left to Right and anything else to Left.
            DockPanel.SetDock(rect2, DockPanel.GetDock(rect2) == Dock.Top ? Dock.Bottom : Dock.Top);

            DockPanel.SetDock(rect3, DockPanel.GetDock(rect3) == Dock.Top ? Dock.Bottom : Dock.Top);

            DockPanel.SetDock(rect1, DockPanel.GetDock(rect1) == Dock.Left ? Dock.Right : Dock.Left);

            DockPanel.SetDock(fillGrid, DockPanel.GetDock(fillGrid) == Dock.Left ? Dock.Right : Dock.Left);
        }
    }
}
