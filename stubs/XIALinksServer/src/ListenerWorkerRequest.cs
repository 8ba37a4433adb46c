using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace XIALinksServer
{
	/// <summary>
	/// Hands one HttpListener request to ASP.NET: verb, headers and body in, status, headers and body out.
	/// Virtual paths under ~/App_Data map to the data folder given on the command line.
	/// </summary>
	internal class ListenerWorkerRequest : SimpleWorkerRequest
	{
		private readonly HttpListenerContext _Context;
		private readonly string _DataFolder;
		private readonly byte[] _Body;
		private readonly MemoryStream _Output = new MemoryStream();
		private readonly ManualResetEvent _Ended = new ManualResetEvent(false);

		public ListenerWorkerRequest(HttpListenerContext context, string dataFolder)
			: base(context.Request.Url.LocalPath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), null)
		{
			_Context = context;
			_DataFolder = dataFolder;
			using (MemoryStream body = new MemoryStream())
			{
				context.Request.InputStream.CopyTo(body);
				_Body = body.ToArray();
			}
		}

		/// <summary>Waits until ASP.NET has finished the request and the answer is sent.</summary>
		public void WaitForEnd()
		{
			_Ended.WaitOne();
		}

		#region Request

		public override string GetUriPath() => _Context.Request.Url.LocalPath;
		public override string GetFilePath() => _Context.Request.Url.LocalPath;
		public override string GetFilePathTranslated() => MapPath(GetFilePath());
		public override string GetPathInfo() => string.Empty;
		public override string GetRawUrl() => _Context.Request.RawUrl;
		public override string GetHttpVerbName() => _Context.Request.HttpMethod;
		public override string GetHttpVersion() => "HTTP/" + _Context.Request.ProtocolVersion;
		public override string GetRemoteAddress() => _Context.Request.RemoteEndPoint.Address.ToString();
		public override int GetRemotePort() => _Context.Request.RemoteEndPoint.Port;
		public override string GetLocalAddress() => _Context.Request.LocalEndPoint.Address.ToString();
		public override int GetLocalPort() => _Context.Request.LocalEndPoint.Port;

		public override string GetKnownRequestHeader(int index) => _Context.Request.Headers[GetKnownRequestHeaderName(index)];
		public override string GetUnknownRequestHeader(string name) => _Context.Request.Headers[name];

		public override string[][] GetUnknownRequestHeaders()
		{
			var result = new System.Collections.Generic.List<string[]>();
			foreach (string name in _Context.Request.Headers.AllKeys)
			{
				if (GetKnownRequestHeaderIndex(name) < 0)
				{
					result.Add(new[] { name, _Context.Request.Headers[name] });
				}
			}
			return result.ToArray();
		}

		public override byte[] GetPreloadedEntityBody() => _Body;
		public override int GetPreloadedEntityBodyLength() => _Body.Length;
		public override int GetTotalEntityBodyLength() => _Body.Length;
		public override bool IsEntireEntityBodyIsPreloaded() => true;
		public override int ReadEntityBody(byte[] buffer, int size) => 0;

		public override string MapPath(string virtualPath) => MapPath(virtualPath, _DataFolder);

		/// <summary>Maps a virtual path of the site, with ~/App_Data in the data folder.</summary>
		internal static string MapPath(string virtualPath, string dataFolder)
		{
			// ASP.NET hands "~/x", "/x" or, for "~/x" from the application root, "//x".
			string path = "/" + virtualPath.TrimStart('~', '/');
			const string appData = "/App_Data";
			if (path.StartsWith(appData, StringComparison.OrdinalIgnoreCase) && (path.Length == appData.Length || path[appData.Length] == '/'))
			{
				return Path.Combine(dataFolder, path.Substring(appData.Length).TrimStart('/'));
			}
			return Path.Combine(HttpRuntime.AppDomainAppPath, path.TrimStart('/'));
		}

		#endregion

		#region Response

		public override void SendStatus(int statusCode, string statusDescription)
		{
			_Context.Response.StatusCode = statusCode;
			_Context.Response.StatusDescription = statusDescription;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			// The listener writes the length, encoding and connection headers itself.
			switch (name.ToLowerInvariant())
			{
				case "content-length":
				case "transfer-encoding":
				case "connection":
				case "keep-alive":
				case "server":
				case "date":
					return;
				case "content-type":
					_Context.Response.ContentType = value;
					return;
				default:
					_Context.Response.Headers.Set(name, value);
					return;
			}
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			_Output.Write(data, 0, length);
		}

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (FileStream file = File.OpenRead(filename))
			{
				file.Seek(offset, SeekOrigin.Begin);
				byte[] data = new byte[length];
				int read = file.Read(data, 0, data.Length);
				_Output.Write(data, 0, read);
			}
		}

		public override void SendResponseFromFile(IntPtr handle, long offset, long length)
		{
			throw new NotSupportedException();
		}

		public override void FlushResponse(bool finalFlush)
		{
		}

		public override void EndOfRequest()
		{
			try
			{
				_Context.Response.ContentLength64 = _Output.Length;
				_Output.WriteTo(_Context.Response.OutputStream);
				_Context.Response.Close();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
			}
			finally
			{
				_Ended.Set();
			}
		}

		#endregion
	}
}
