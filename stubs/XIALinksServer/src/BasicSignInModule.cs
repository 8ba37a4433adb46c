using System;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web;

namespace XIALinksServer
{
	/// <summary>
	/// Sign-in stand-in, not a real sign-in: the caller's HTTP Basic account name is taken as the signed-in
	/// user WITHOUT ANY PASSWORD CHECK. The account gets its identity and nothing more (no roles); who is a
	/// system administrator is left to the server model's SystemSecurity.
	/// </summary>
	public class BasicSignInModule : IHttpModule
	{
		public void Init(HttpApplication application)
		{
			application.AuthenticateRequest += (sender, e) =>
			{
				HttpContext context = ((HttpApplication)sender).Context;
				string accountName = GetAccountName(context.Request.Headers["Authorization"]);
				if (string.IsNullOrEmpty(accountName))
				{
					// Without an account name the caller would count as anonymous: ask again.
					context.Response.StatusCode = 401;
					context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"XIA Links\"");
					((HttpApplication)sender).CompleteRequest();
					return;
				}

				context.User = new GenericPrincipal(new GenericIdentity(accountName, "Basic"), new string[0]);
				Thread.CurrentPrincipal = context.User;
			};
		}

		/// <summary>The account name of an HTTP Basic Authorization header (the part before the colon); the password is ignored.</summary>
		private static string GetAccountName(string authorization)
		{
			if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}

			string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
			int colon = credentials.IndexOf(':');
			return colon < 0 ? credentials : credentials.Substring(0, colon);
		}

		public void Dispose()
		{
		}
	}
}
