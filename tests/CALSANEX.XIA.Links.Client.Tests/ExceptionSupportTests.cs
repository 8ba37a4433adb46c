using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CALSANEX.Support;
using Xunit;

namespace CALSANEX.XIA.Links.Client.Tests
{
	/// <summary>
	/// The startup form asks for credentials only when a failed connection carries an HTTP 401, which
	/// ExceptionSupport reads from the WebException somewhere in the exception's inner chain.
	/// </summary>
	public class ExceptionSupportTests
	{
		/// <summary>
		/// Requests a page from a local listener that answers with the given status and returns the
		/// WebException the request throws.
		/// </summary>
		private static WebException RequestFailingWith(HttpStatusCode status)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			using (HttpListener listener = new HttpListener())
			{
				listener.Prefixes.Add($"http://127.0.0.1:{port}/");
				listener.Start();
				Task serve = listener.GetContextAsync().ContinueWith(t =>
				{
					t.Result.Response.StatusCode = (int)status;
					t.Result.Response.Close();
				});

				try
				{
					WebRequest.Create($"http://127.0.0.1:{port}/").GetResponse().Close();
				}
				catch (WebException ex)
				{
					serve.Wait(5000);
					return ex;
				}
			}
			throw new InvalidOperationException("The request did not fail.");
		}

		[Fact]
		public void ReadsTheStatusCodeOfAWebExceptionInTheInnerChain()
		{
			Exception exception = new InvalidOperationException("connect failed", RequestFailingWith(HttpStatusCode.Unauthorized));

			Assert.True(ExceptionSupport.HasHttpStatusCode(exception));
			Assert.Equal(HttpStatusCode.Unauthorized, ExceptionSupport.GetHttpStatusCode(exception));
			Assert.True(ExceptionSupport.HasHttpStatusCode(exception, HttpStatusCode.Unauthorized));
			Assert.False(ExceptionSupport.HasHttpStatusCode(exception, HttpStatusCode.NotFound));
		}

		[Fact]
		public void HasNoStatusCodeWithoutAnHttpResponse()
		{
			Exception noResponse = new InvalidOperationException("connect failed", new WebException("timed out", WebExceptionStatus.Timeout));
			Exception noWebException = new InvalidOperationException("connect failed", new TimeoutException());

			Assert.False(ExceptionSupport.HasHttpStatusCode(noResponse));
			Assert.False(ExceptionSupport.HasHttpStatusCode(noWebException, HttpStatusCode.Unauthorized));
			Assert.Throws<ArgumentException>(() => ExceptionSupport.GetHttpStatusCode(noResponse));
			Assert.Throws<ArgumentException>(() => ExceptionSupport.GetHttpStatusCode(noWebException));
		}
	}
}
