/*
 * Sends mouse-up events from the clickable element to a MouseClickManager, which raises either a
 * Click or a DoubleClick event. Each handler writes which kind of click happened and plays the
 * shake animation.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Elite.Silverlight.Utilities;

namespace Silverlight
{
    public partial class MouseClickManagerSample : UserControl
    {
        private MouseClickManager manager;

        public MouseClickManagerSample()
        {
            InitializeComponent();

            // The manager has to exist before the mouse-up handler runs, because that handler uses
            // the field.
            manager = new MouseClickManager(clickable, 300);
            // adding events 
            manager.Click += new MouseButtonEventHandler(manager_Click);
            manager.DoubleClick += new MouseButtonEventHandler(manager_DoubleClick);
        }

        private void manager_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            result.Text = "You have double clicked!";
            // Both handlers start the same storyboard. Only the message differs.
            shake.Begin();
        }

        private void manager_Click(object sender, MouseButtonEventArgs e)
        {
            result.Text = "You have single clicked!";
            shake.Begin();
        }

        private void clickable_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Every left-button release is passed on, and the manager decides which event follows.
            manager.HandleClick(sender, e);
        }
    }
}
