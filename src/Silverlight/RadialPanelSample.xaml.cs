using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;

namespace Silverlight
{
    public partial class RadialPanelSample : UserControl
    {
        public RadialPanelSample()
        {
            InitializeComponent();

            double angle = sAngle.Value;
            double dist = 0;
            for (int i = 0; i < 100; i++) 
            { 
                var shape = new Ellipse() { Width = 20, Height = 20, 
                                            Fill = new SolidColorBrush(Colors.Magenta),
                                            Stroke = new SolidColorBrush(Colors.Black) };
                Elite.Silverlight.Controls.RadialPanel.SetAngle(shape, angle);
                Elite.Silverlight.Controls.RadialPanel.SetDistance(shape, dist);

                panel.Children.Add(shape);
                angle += 15;
                dist += sDistance.Value;
            }
        }

        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            double angle = sAngle.Value;
            double dist = 0;
            foreach(var shape in panel.Children)
            {
                Elite.Silverlight.Controls.RadialPanel.SetAngle(shape, angle);
                Elite.Silverlight.Controls.RadialPanel.SetDistance(shape, dist);
                angle += sStep.Value;
                dist += sDistance.Value;
            }
        }
    }
}
