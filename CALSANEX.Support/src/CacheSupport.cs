/*
 * Empties the ASP.NET hosting cache by walking every entry and removing it by its string key.
 */
using System;
using System.Management;
using System.Web.Hosting;
using System.Collections;

namespace CALSANEX.Support
{
	public class CacheSupport
	{
		static CacheSupport()
		{
		}
		
		public static void ClearCache()
		{
			foreach (DictionaryEntry entry in HostingEnvironment.Cache)
				HostingEnvironment.Cache.Remove((String)entry.Key);
		}

	}
}
