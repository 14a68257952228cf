/*
 * Loads the page named by the "StartPage" init parameter. It resolves that string to a type,
 * creates an instance and shows it as the application's root visual.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Silverlight
{
	public partial class App : Application
	{

		public App()
		{
			this.Startup += this.Application_Startup;
			this.Exit += this.Application_Exit;
			this.UnhandledException += this.Application_UnhandledException;

			this.InitializeComponent();
		}

		private void Application_Startup(object sender, StartupEventArgs e)
		{
            string start = e.InitParams["StartPage"];

            // If the name does not resolve, type is null and CreateInstance throws. A type that is
            // not a UserControl leaves RootVisual null.
            Type type = Type.GetType(start);
            UserControl instance = Activator.CreateInstance(type) as UserControl;

            this.RootVisual = instance;
		}

		private void Application_Exit(object sender, EventArgs e)
		{

		}

		private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
		{

		}
	}
}
