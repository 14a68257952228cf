using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Elite.Silverlight.Utilities;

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
            Elite.Silverlight.Controls.Dock dock1 = Elite.Silverlight.Controls.DockPanel.GetDock(rect2);
            Elite.Silverlight.Controls.DockPanel.SetDock(rect2, dock1 == Elite.Silverlight.Controls.Dock.Top ? Elite.Silverlight.Controls.Dock.Bottom : Elite.Silverlight.Controls.Dock.Top);

            Elite.Silverlight.Controls.Dock dock2 = Elite.Silverlight.Controls.DockPanel.GetDock(rect3);
            Elite.Silverlight.Controls.DockPanel.SetDock(rect3, dock2 == Elite.Silverlight.Controls.Dock.Top ? Elite.Silverlight.Controls.Dock.Bottom : Elite.Silverlight.Controls.Dock.Top);

            Elite.Silverlight.Controls.Dock dock3 = Elite.Silverlight.Controls.DockPanel.GetDock(rect1);
            Elite.Silverlight.Controls.DockPanel.SetDock(rect1, dock3 == Elite.Silverlight.Controls.Dock.Left ? Elite.Silverlight.Controls.Dock.Right : Elite.Silverlight.Controls.Dock.Left);

            Elite.Silverlight.Controls.Dock dock4 = Elite.Silverlight.Controls.DockPanel.GetDock(fillGrid);
            Elite.Silverlight.Controls.DockPanel.SetDock(fillGrid, dock4 == Elite.Silverlight.Controls.Dock.Left ? Elite.Silverlight.Controls.Dock.Right : Elite.Silverlight.Controls.Dock.Left);
        }
    }
}
