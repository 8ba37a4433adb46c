using System;
using System.Web.Caching;
using System.Web.Hosting;

namespace CALSANEX.Support
{
    /// <summary>
    /// A static class that handles ASP.NET hosting environment code.
    /// </summary>
    public static class HostingEnvironmentSupport
    {
        #region Properties

        /// <summary>
        /// Gets a value indicating whether the application is hosted in ASP.NET.
        /// </summary>
        /// <value><c>true</c> if the application is hosted; otherwise, <c>false</c>.</value>
        public static bool IsHosted
        {
            get
            {
                // This is false in desktop and console processes, where Cache and MapPath have no
                // ASP.NET host behind them.
                return HostingEnvironment.IsHosted;
            }
        }

        /// <summary>
        /// Gets the ASP.NET cache.
        /// </summary>
        /// <value>The cache.</value>
        public static Cache Cache
        {
            get
            {
                // Outside an ASP.NET host there may be no cache available, so callers should check
                // IsHosted first.
                return HostingEnvironment.Cache;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this version, currently .NET 4, of hosting is supported.
        /// </summary>
        /// <value><c>true</c> if supported; otherwise, <c>false</c>.</value>
        public static bool IsSupported
        {
            get
            {
                // This checks the CLR major version; .NET Framework 4.x reports 4, so every later
                // major version counts as unsupported.
                return Environment.Version.Major <= 4;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Maps the specified virtual path (absolute or application-relative) 
		/// to a physical path on the server.
        /// </summary>
        /// <param name="virtualPath">The virtual path of the file to be mapped.</param>
        /// <returns>The physical path, or null if the path cannot be mapped.</returns>
        public static string MapPath(string virtualPath)
        {
            // The path is mapped against the hosting application's root, so this only works inside
            // ASP.NET.
            return HostingEnvironment.MapPath(virtualPath);
        }

        #endregion
    }
}
