/*
 * SUPPLIES REGULAR-EXPRESSION PATTERNS, AS STATIC STRINGS, FOR CHECKING E-MAIL ADDRESSES AND URLS.
 * NO MATCHING IS DONE HERE.
 */
using System;

namespace CALSANEX.Support
{
    public class ValidationExpressionSupport
    {
        #region Constructors

        public ValidationExpressionSupport() { }

        #endregion
        #region Public Properties

        #region Email Address

        public static String EmailAddressComplex
        {
            get { return @"^(?(\"")(\""[^\""]+?\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$"; }
        }

        public static String EmailAddressSimple
        {
            // ACCEPTS A LOCAL PART OF LETTERS, DIGITS AND . _ % + -, THEN @, A DOMAIN, A DOT AND
            // AT LEAST TWO LETTERS.
            get { return @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$"; }
        }

        public static String EmailAddressSimpleOrBlank
        {
            // THE SAME PATTERN, EXCEPT THAT AN EMPTY STRING ALSO MATCHES.
            get { return @"(^$|^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$)"; }
        }

        #endregion
        #region Urls

        public static String Url
        {
            get { return @"^(ht|f)tp(s?)\:\/\/[0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*(:(0-9)*)*(\/?)([a-zA-Z0-9\-\.\?\=\,\'\/\\\+&amp;%\$#_]*)?$"; }
        }

        #endregion

        #endregion
    }
}
