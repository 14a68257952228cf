/*
 * Starts App the way the plug-in would, through the stub's Application.Start with a .xap address
 * and initParams. It then checks which page becomes the RootVisual, and that DataSource fills
 * Items while a ProxySite serves the .xap's host.
 */
using System;
using System.Threading;
using HostingSite;
using Xunit;

namespace Silverlight.Tests
{
	// one class, since both set Application.Current
	public class AppTests
	{
		[Fact]
		public void StartPageOfTheInitParamsBecomesTheRootVisual()
		{
			App app = new App();
			app.Start(new Uri("http://localhost:8080/ClientBin/Silverlight.xap"), "StartPage=Silverlight.DockPanelSample");
			Assert.IsType<DockPanelSample>(app.RootVisual);
		}

		[Fact]
		public void DataSourceLoadsTheFeedThroughTheHostingSitesProxy()
		{
			using (ProxySite site = new ProxySite())
			{
				new App().Start(new Uri(site.Address, "ClientBin/Silverlight.xap"), "StartPage=Silverlight.DockPanelSample");
				DataSource source = new DataSource();
				source.Load();
				Assert.True(SpinWait.SpinUntil(() => source.Items.Count == 3, 10000));
				Assert.Equal("Docking with DockPanel", source.Items[0].Title.Text);
			}
		}
	}
}
