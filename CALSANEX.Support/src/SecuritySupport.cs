using System;
using System.Security.Principal;
using System.Threading;
using System.Web;

namespace CALSANEX.Support
{
	/// <summary>
	/// Answers who the caller is, and translates between account names and security identifiers.
	/// </summary>
	public static class SecuritySupport
	{
		/// <summary>
		/// The caller: the web request's user when running in a web request, otherwise the thread's Windows principal,
		/// otherwise the principal of the process account.
		/// </summary>
		public static IPrincipal CurrentPrincipal
		{
			get
			{
				HttpContext context = HttpContext.Current;
				if (context != null && context.User != null && context.User.Identity.IsAuthenticated) return context.User;
				IPrincipal principal = Thread.CurrentPrincipal;
				if (principal != null && principal.Identity != null && principal.Identity.IsAuthenticated) return principal;
				return new WindowsPrincipal(WindowsIdentity.GetCurrent());
			}
		}

		/// <summary>
		/// Whether the caller is a member of the local Administrators group.
		/// </summary>
		public static bool IsAdministrator
		{
			get
			{
				WindowsPrincipal principal = CurrentPrincipal as WindowsPrincipal;
				if (principal != null) return principal.IsInRole(WindowsBuiltInRole.Administrator);
				return CurrentPrincipal.IsInRole(@"BUILTIN\Administrators");
			}
		}

		/// <summary>
		/// Whether the account is the caller itself or a group the caller belongs to.
		/// </summary>
		public static bool IsInRole(string accountName)
		{
			if (string.IsNullOrEmpty(accountName)) return false;
			IPrincipal principal = CurrentPrincipal;
			if (StringSupport.Equals(principal.Identity.Name, accountName)) return true;
			return principal.IsInRole(accountName);
		}

		/// <summary>
		/// Translates a security identifier in SDDL form (S-1-5-...) to its account name (DOMAIN\name).
		/// </summary>
		public static string ConvertToAccountName(string securityIdentifier)
		{
			// Outside Windows accounts have no security identifiers: an account stands under its name, which
			// ConvertToSddl hands back unchanged, and comes back the same way.
			if (IsUnix && !securityIdentifier.StartsWith("S-", StringComparison.OrdinalIgnoreCase)) return securityIdentifier;
			try
			{
				return new SecurityIdentifier(securityIdentifier).Translate(typeof(NTAccount)).Value;
			}
			catch (IdentityNotMappedException) when (IsUnix)
			{
				return securityIdentifier;
			}
		}

		/// <summary>
		/// Translates an account name (DOMAIN\name) to its security identifier in SDDL form.
		/// </summary>
		public static string ConvertToSddl(string accountName)
		{
			try
			{
				return new NTAccount(accountName).Translate(typeof(SecurityIdentifier)).Value;
			}
			catch (IdentityNotMappedException) when (IsUnix)
			{
				return accountName;
			}
		}

		private static bool IsUnix
		{
			get { return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX; }
		}
	}
}
