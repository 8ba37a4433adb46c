using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace XIALinksServer
{
	/// <summary>
	/// Lives in the ASP.NET application domain and feeds it the requests an HttpListener on 127.0.0.1 receives.
	/// BasicSignInModule asks every caller for HTTP Basic and signs it in.
	/// </summary>
	public class Host : MarshalByRefObject
	{
		public override object InitializeLifetimeService() => null;

		private readonly HttpListener listener = new HttpListener();
		private volatile bool stopped;

		/// <summary>Serves until Stop is called, then shuts ASP.NET down.</summary>
		public void Run(int port, string dataFolder)
		{
			listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
			listener.Start();
			Console.WriteLine("Listening on http://127.0.0.1:{0}/ with data folder {1}", port, dataFolder);

			while (true)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) when (stopped) { break; }
				ThreadPool.QueueUserWorkItem(state => Process(context, dataFolder));
			}

			// Shutting down flushes the cache: an entry's removal callback saves what it holds (the shortcut usage
			// counts). Mono's shutdown calls none of these callbacks and maps ~/App_Data only within a request, so the
			// entries are removed here first, within a request of the data folder.
			HttpContext.Current = new HttpContext(new DataFolderRequest(dataFolder));
			foreach (string key in HttpRuntime.Cache.Cast<DictionaryEntry>().Select(entry => (string)entry.Key).ToList())
			{
				HttpRuntime.Cache.Remove(key);
			}
			HttpRuntime.UnloadAppDomain();
			Console.WriteLine("Stopped");
		}

		/// <summary>A request of no caller, which maps ~/App_Data to the data folder as the callers' requests do.</summary>
		private class DataFolderRequest : SimpleWorkerRequest
		{
			private readonly string dataFolder;

			public DataFolderRequest(string dataFolder) : base(string.Empty, string.Empty, null)
			{
				this.dataFolder = dataFolder;
			}

			public override string MapPath(string virtualPath) => ListenerWorkerRequest.MapPath(virtualPath, dataFolder);
		}

		/// <summary>Ends Run: the listener takes no more requests.</summary>
		public void Stop()
		{
			stopped = true;
			listener.Close();
		}

		private static void Process(HttpListenerContext context, string dataFolder)
		{
			try
			{
				ListenerWorkerRequest request = new ListenerWorkerRequest(context, dataFolder);
				HttpRuntime.ProcessRequest(request);
				request.WaitForEnd();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				context.Response.StatusCode = 500;
				context.Response.Close();
			}
		}
	}
}
