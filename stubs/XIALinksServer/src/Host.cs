using System;
using System.Net;
using System.Threading;
using System.Web;

namespace XIALinksServer
{
	/// <summary>
	/// Lives in the ASP.NET application domain and feeds it the requests an HttpListener on 127.0.0.1 receives.
	/// BasicSignInModule asks every caller for HTTP Basic and signs it in.
	/// </summary>
	public class Host : MarshalByRefObject
	{
		public override object InitializeLifetimeService() => null;

		/// <summary>Serves until the process ends.</summary>
		public void Run(int port, string dataFolder)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
			listener.Start();
			Console.WriteLine("Listening on http://127.0.0.1:{0}/ with data folder {1}", port, dataFolder);

			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(state => Process(context, dataFolder));
			}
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
