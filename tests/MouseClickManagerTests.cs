/*
 * Drives MouseClickManager with a 300 ms timeout. One click raises Click only after the timeout,
 * with the same arguments. Two clicks at once raise one DoubleClick and no further Click.
 */
using System.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using Elite.Silverlight.Utilities;
using Xunit;

namespace Silverlight.Tests
{
	public class MouseClickManagerTests
	{
		[Fact]
		public void LoneClickRaisesClickAfterTheTimeoutAndTwoWithinItDoubleClick()
		{
			MouseClickManager manager = new MouseClickManager(new Border(), 300);
			MouseButtonEventArgs clicked = null, e = new MouseButtonEventArgs();
			int clicks = 0, doubleClicks = 0;
			manager.Click += (sender, args) => { clicked = args; clicks++; };
			manager.DoubleClick += (sender, args) => doubleClicks++;

			manager.HandleClick(this, e);
			Thread.Sleep(100);
			Assert.Equal(0, clicks);
			Assert.True(SpinWait.SpinUntil(() => clicks == 1, 5000));
			Assert.Equal(0, doubleClicks);
			Assert.Same(e, clicked);

			manager.HandleClick(this, e);
			manager.HandleClick(this, e);
			// 600 ms is twice the timeout, so any stray Click would have arrived by now.
			Thread.Sleep(600);
			Assert.Equal((1, 1), (clicks, doubleClicks));
		}
	}
}
