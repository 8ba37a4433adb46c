using System;
using System.Security.Principal;
using System.Web;
using System.Web.Hosting;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Decides whether the current caller may use administrator-only operations.
	/// </summary>
	public class SystemSecurity
	{
		public static bool IsSystemAdministrator
		{
			get
			{
				// first check to see if we are an administrator on the local host...
				if (SecuritySupport.IsAdministrator)
				{
					return true;
				}

				// next check to see if we are the local .NET web service account...
				if (IsLocalWebServiceAccount)
				{
					return true;
				}

				// finally check the server security configuration to see if the
				// user is a system administrator....
				foreach (SerializableAccountReference sa in SystemConfiguration.Current.Server.Security.SystemAdministrators.Items)
				{                
                    // is the user in any of the roles as specified by the configuration?
                    if (SecuritySupport.IsInRole(sa.AccountName))
                    {
                        return true;
                    }
				}

				return false;
			}
		}

		public static bool IsLocalWebServiceAccount
		{
			get
			{
				// Outside ASP.NET hosting there is no request, so the check is skipped.
				if (!HostingEnvironment.IsHosted)
				{
					return false;
				}

				// Only requests from the same machine qualify, so a remote call under the same
				// account is not treated as local.
				if (!HttpContext.Current.Request.IsLocal)
				{
					return false;
				}

				// True when the caller's Windows account is the one the web process runs as.
				try
				{
					return HttpContext.Current.Request.LogonUserIdentity.User.Equals(WindowsIdentity.GetCurrent().User);
				}
				catch (NotImplementedException)
				{
					// Mono's System.Web has no logon identity: compare the account names instead.
					return string.Equals(HttpContext.Current.User.Identity.Name, WindowsIdentity.GetCurrent().Name, StringComparison.OrdinalIgnoreCase);
				}
			}
		}

		#region Method Authorization Methods

		public static void ValidateIsSystemAdministrator()
		{
			ValidateIsSystemAdministrator(Model.Resources.Security.SystemSecurity.AccessDenied);
		}

		public static void ValidateIsSystemAdministrator(string message)
		{
			// Throws AccessDeniedException rather than returning false, so callers can guard a
			// method with one line.
			if (!IsSystemAdministrator)
			{
				throw new AccessDeniedException(message);
			}
		}

		#endregion
	}
}
