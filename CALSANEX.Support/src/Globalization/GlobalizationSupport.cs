/*
 * Validates two-letter ISO language codes by comparing against every culture the runtime reports,
 * fetching that culture list once and caching it in a static field for later calls.
 */
namespace CALSANEX.Support.Globalization
{
    public static class GlobalizationSupport
    {
        private static System.Globalization.CultureInfo[] _AllCultures;

        // Private Properties: Static

        private static System.Globalization.CultureInfo[] AllCultures
        {
            get
            {
                if (_AllCultures == null)
                {
                    _AllCultures = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures);
                }

                return _AllCultures;
            }
        }

        // Public Methods: Static

        public static bool IsValidTwoLetterIsoLanguageName(string value)
        {
            // Null, empty or any length but 2 returns false before the list loads, so "eng" fails
            // here.
            if (string.IsNullOrEmpty(value) || value.Length != 2)
            {
                return false;
            }
            else
            {
                // The first culture whose code matches returns true; the invariant culture reports
                // "iv", so that string passes too.
                foreach (var c in AllCultures)
                {
                    if (CALSANEX.Support.StringSupport.Equals(c.TwoLetterISOLanguageName, value, false))
                    {
                        return true;
                    }
                }

                return false;
            }
        }
    }
}
