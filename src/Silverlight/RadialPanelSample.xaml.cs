/*
 * Lays out 100 ellipses on a RadialPanel along a spiral, each with its own angle and distance.
 * Moving any slider recomputes those values for all children in their current order.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using Elite.Silverlight.Controls;

namespace Silverlight
{
    public partial class RadialPanelSample : UserControl
    {
        public RadialPanelSample()
        {
            InitializeComponent();

            double angle = sAngle.Value;
            double dist = 0;
            // The angle starts at sAngle and grows by sStep, while the distance starts at 0 and
            // grows by sDistance. With sAngle 0, sStep 10 and sDistance 2, the ellipse at i = 3
            // gets angle 30 and distance 6.
            for (int i = 0; i < 100; i++) 
            { 
                var shape = new Ellipse() { Width = 20, Height = 20, 
                                            Fill = new SolidColorBrush(Colors.Magenta),
                                            Stroke = new SolidColorBrush(Colors.Black) };
                RadialPanel.SetAngle(shape, angle);
                RadialPanel.SetDistance(shape, dist);

                panel.Children.Add(shape);
                angle += sStep.Value;
                dist += sDistance.Value;
            }
        }

        /// <summary>
        /// Recomputes the constructor's sequence, so positions depend only on the slider values and
        /// each child's index in panel.Children.
        /// </summary>
        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            double angle = sAngle.Value;
            double dist = 0;
            // Every child is updated, not only the ellipses, and the first child always gets
            // distance 0.
            foreach(var shape in panel.Children)
            {
                RadialPanel.SetAngle(shape, angle);
                RadialPanel.SetDistance(shape, dist);
                angle += sStep.Value;
                dist += sDistance.Value;
            }
        }
    }
}
