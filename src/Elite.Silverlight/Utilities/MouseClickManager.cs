/*
 * Tells single clicks from double clicks with one timer. A first click is stored and starts the
 * timer. A second click before the tick stops the timer and raises DoubleClick. Otherwise the tick
 * raises Click with the stored sender and arguments.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Elite.Silverlight.Utilities
{
	/// <summary>Raises DoubleClick for a click within the timeout of the one before, else Click once it has passed.</summary>
	public class MouseClickManager
	{
		private readonly DispatcherTimer timer = new DispatcherTimer();
		private bool clicked;
		private object sender;
		private MouseButtonEventArgs args;

		public MouseClickManager(UIElement control, int timeout)
		{
			this.timer.Interval = TimeSpan.FromMilliseconds(timeout);
			this.timer.Tick += this.timer_Tick;
		}

		public event MouseButtonEventHandler Click;

		public event MouseButtonEventHandler DoubleClick;

		public void HandleClick(object sender, MouseButtonEventArgs e)
		{
			// Stopping first lets a click after a double click start a fresh wait.
			this.timer.Stop();
			if (this.clicked)
			{
				this.clicked = false;
				if (this.DoubleClick != null)
				{
					this.DoubleClick(sender, e);
				}
			}
			else
			{
				this.clicked = true;
				this.sender = sender;
				this.args = e;
				this.timer.Start();
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			this.timer.Stop();
			this.clicked = false;
			if (this.Click != null)
			{
				this.Click(this.sender, this.args);
			}
		}
	}
}
