// Stand-in for the site that hosts the application, on 127.0.0.1: /proxy.axd?url=U answers with the feed kept in
// feeds/<U's host>/<U's path>.xml beside this file, since the blogs' own servers can't be had here; else 404.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace HostingSite
{
	public sealed class ProxySite : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();

		public ProxySite()
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Address = new Uri("http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/");
			free.Stop();
			listener.Prefixes.Add(Address.ToString());
			listener.Start();
			Task.Run(Serve);
		}

		public Uri Address { get; }

		private async Task Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context = await listener.GetContextAsync();
				string file = context.Request.Url.AbsolutePath == "/proxy.axd" && Uri.TryCreate(context.Request.QueryString["url"], UriKind.Absolute, out Uri url)
					? Path.Combine(AppContext.BaseDirectory, "feeds", url.Host, url.AbsolutePath.Trim('/') + ".xml") : "";
				if (File.Exists(file))
				{
					await context.Response.OutputStream.WriteAsync(File.ReadAllBytes(file));
				}
				else
				{
					context.Response.StatusCode = 404;
				}
				context.Response.Close();
			}
		}

		public void Dispose() => listener.Close();
	}
}
