using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CALSANEX.XIA.Links.Client.Model;
using Xunit;

namespace CALSANEX.XIA.Links.Client.Support.Tests
{
	public class ServerConnectionTests
	{
		private const string ClientAccessNamespace = "https://linksvendor.example/xialinks/XiaLinksWebService";

		[Fact]
		public async Task ConnectClientAccess_ConnectsWhenTheServerAnswers()
		{
			Dictionary<string, string> results = new Dictionary<string, string>
			{
				{ "GET_AuthenticatedUserName", "CORP\\alice" },
				{ "GET_MinimumClientVersionXml", new CALSANEX.Support.SerializableVersion(1, 0).ToXml() },
				{ "DO_IncrementShortcutUsageCount", null },
			};
			using (SoapResponder server = new SoapResponder(ClientAccessNamespace, results))
			{
				try
				{
					ServerConnection.ConnectClientAccess(new ServerConnectionSettings { Url = server.Url });

					Assert.True(ServerConnection.IsClientAccessConnected);
					Assert.Equal(server.Url, ServerConnection.ClientAccessUrl);
					Assert.Equal("CORP\\alice", ServerConnection.ClientAccess.GET_AuthenticatedUserName());
					Assert.Contains(ClientAccessNamespace + "/GET_AuthenticatedUserName", server.Actions);
					await ServerConnection.ClientAccess.DO_IncrementShortcutUsageCountAsync(Guid.NewGuid(), Guid.NewGuid());
					Assert.Contains(ClientAccessNamespace + "/DO_IncrementShortcutUsageCount", server.Actions);
				}
				finally
				{
					ServerConnection.Disconnect();
				}
			}
		}

		/// <summary>
		/// Answers SOAP 1.1 requests whose SOAPAction is the namespace and an operation it knows, as an ASMX service does
		/// (a null result answers a void operation).
		/// </summary>
		private sealed class SoapResponder : IDisposable
		{
			private readonly HttpListener listener = new HttpListener();
			private readonly string serviceNamespace;
			private readonly Dictionary<string, string> results;

			public SoapResponder(string serviceNamespace, Dictionary<string, string> results)
			{
				this.serviceNamespace = serviceNamespace;
				this.results = results;
				TcpListener portFinder = new TcpListener(IPAddress.Loopback, 0);
				portFinder.Start();
				int port = ((IPEndPoint)portFinder.LocalEndpoint).Port;
				portFinder.Stop();
				this.Url = string.Format("http://127.0.0.1:{0}/xialinks", port);
				this.listener.Prefixes.Add(this.Url + "/");
				this.listener.Start();
				new Thread(this.Serve) { IsBackground = true }.Start();
			}

			public string Url { get; private set; }

			public List<string> Actions { get; } = new List<string>();

			private void Serve()
			{
				while (this.listener.IsListening)
				{
					HttpListenerContext context;
					try { context = this.listener.GetContext(); }
					catch (Exception) { return; }

					string action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
					lock (this.Actions) { this.Actions.Add(action); }
					string operation = action.StartsWith(this.serviceNamespace + "/") ? action.Substring(this.serviceNamespace.Length + 1) : string.Empty;
					string body = !this.results.ContainsKey(operation) ? null
						: this.results[operation] == null ? string.Format("<{0}Response xmlns=\"{1}\"/>", operation, this.serviceNamespace)
						: string.Format("<{0}Response xmlns=\"{1}\"><{0}Result>{2}</{0}Result></{0}Response>", operation, this.serviceNamespace, SecurityElement.Escape(this.results[operation]));
					body = body ?? "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown action</faultstring></soap:Fault>";
					byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
					context.Response.StatusCode = this.results.ContainsKey(operation) ? 200 : 500;
					context.Response.ContentType = "text/xml; charset=utf-8";
					context.Response.OutputStream.Write(reply, 0, reply.Length);
					context.Response.Close();
				}
			}

			public void Dispose()
			{
				this.listener.Close();
			}
		}
	}
}
