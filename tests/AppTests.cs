using System;
using Xunit;

namespace Silverlight.Tests
{
	public class AppTests
	{
		[Fact]
		public void StartPageOfTheInitParamsBecomesTheRootVisual()
		{
			App app = new App();
			app.Start(new Uri("http://localhost:8080/ClientBin/Silverlight.xap"), "StartPage=Silverlight.DockPanelSample");
			Assert.IsType<DockPanelSample>(app.RootVisual);
		}
	}
}
