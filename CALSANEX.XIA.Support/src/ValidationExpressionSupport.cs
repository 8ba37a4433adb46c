namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// Database of complex and simple validation expression support for regular expression byte validators.
    /// </summary>
    public class ValidationExpressionSupport
    {
        #region Properties (4)

        /// <summary>
        /// Gets the complex email address validation expression.
        /// </summary>
        /// <value>The email address complex.</value>
        public static string EmailAddressComplex
        {
            get
            {
                // The first branch accepts a quoted local part. Otherwise the local part must
                // start and end with a letter or digit and may not contain "..". The domain is
                // either a bracketed IPv4 address or dotted labels ending in a 2 to 17 character
                // top-level part.
                return "^(?(\")(\"[^\"]+?\"@)|(([0-9a-z]((\\.(?!\\.))|[-!#\\$%&'\\*\\+/=\\?\\^`\\{\\}\\|~\\w])*)(?<=[0-9a-z])@))(?(\\[)(\\[(\\d{1,3}\\.){3}\\d{1,3}\\])|(([0-9a-z][-\\w]*[0-9a-z]*\\.)+[a-z0-9]{2,17}))$";
            }
        }

        /// <summary>
        /// Gets the simple email address validation expression.
        /// </summary>
        /// <value>The email address simple.</value>
        public static string EmailAddressSimple
        {
            get
            {
                return @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$";
            }
        }


        /// <summary>
        /// Gets the email address simple or blank validation expression.
        /// </summary>
        /// <value>The email address simple.</value>
        public static string EmailAddressSimpleOrBlank
        {
            get
            {
                // The same as EmailAddressSimple, except that an empty string also matches.
                return @"(^$|^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$)";
            }
        }

        /// <summary>
        /// Gets the URL validation expression.
        /// </summary>
        /// <value>The URL.</value>
        public static string Url
        {
            get
            {
                // Accepts only http, https, ftp or ftps schemes followed by "://".
                return @"^(ht|f)tp(s?)\:\/\/[0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*(:(0-9)*)*(\/?)([a-zA-Z0-9\-\.\?\=\,\'\/\\\+&amp;%\$#_]*)?$";
            }
        }        

        #endregion Properties
    }
}
