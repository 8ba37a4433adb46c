/*
 * A four-part version number (major, minor, build, revision) that converts to and from XML,
 * strings and System.Version and can be compared and ordered. The string constructor parses
 * leniently. It keeps the first space-separated token and maps the culture's decimal separator to
 * '.'. It then fills the components left to right and can take the build number from a
 * parenthesized value. Every component setter clamps negative values to zero. So equality,
 * ordering, the compact string and IsConfigured only ever see non-negative numbers. The equality
 * and ordering operators route through Equals and CompareTo, which compare the four components
 * from most to least significant.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// Serializable version number with Major, Minor, Build and Revision numbers.
    /// This class is designed with conversion from/to .Net Version class and to XML
    /// serialization specifically meant for configuration files.
    /// </summary>
    [Serializable]
    [XmlRoot("Version")]
    [TypeConverter(typeof(SerializableVersionConverter))]
    public class SerializableVersion : GlobalSerializableClassicBase, IComparable<SerializableVersion>, IEquatable<SerializableVersion>
    {

        #region Constructors

        public SerializableVersion()
            : base()
        {
            // Every other constructor chains to this one, so each instance gets the same resource
            // manager before any component is set.
            this.ResourceManager = Resources.SerializableVersion.ResourceManager;
        }

        /// <summary>
        /// Constructs the entire object from XML.
        /// </summary>
        /// <param name="xml">Configuration as XML text.</param>
        /// <returns>New object.</returns>
        public static SerializableVersion FromXml(string xml)
        {
            // The result is cast directly, so an object of any other type raises an invalid cast
            // exception rather than returning null.
            object item = XmlSerializationSupport.FromXml(xml, typeof(SerializableVersion));
            return (SerializableVersion)item;
        }

        /// <summary>
        /// Parses the version from the version string.
        /// </summary>
        public SerializableVersion(string versionString)
            : this()
        {
            try
            {
                // A null or empty string leaves all four components at zero, so IsConfigured is
                // false and no exception is raised.
                if (String.IsNullOrEmpty(versionString))
                {
                    return;
                }
                string s = StringSupport.CleanString(versionString);
                // Only the first whitespace-separated token is parsed, so "1.2.3 beta" is read as
                // "1.2.3".
                if (s.Contains(" "))
                {
                    s = s.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries)[0];
                }
                // Under a culture whose decimal separator is ',', "1,2" becomes "1.2" and parses
                // as Major 1, Minor 2.
                s = s.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                // Empty parts are kept so that positions stay aligned: "1..3" gives Major 1, Minor
                // 0 (blank part) and Build 3.
                string[] parts = s.Split(new[] { "." }, StringSplitOptions.None);
                // Major gets no blank check, so an empty first part makes int.Parse throw, and the
                // catch below wraps that exception.
                this.Major = int.Parse(parts[0]);
                if (parts.Length > 1)
                {
                    this.Minor = string.IsNullOrWhiteSpace(parts[1]) ? 0 : int.Parse(parts[1]);
                }
                if (parts.Length > 2)
                {
                    this.Build = string.IsNullOrWhiteSpace(parts[2]) ? 0 : int.Parse(parts[2]);
                }
                if (parts.Length > 3)
                {
                    this.Revision = string.IsNullOrWhiteSpace(parts[3]) ? 0 : int.Parse(parts[3]);
                }
                // The parentheses are looked up in the original string, not the cleaned token. For
                // "1.2 (345)", the token "1.2" gives Major 1 and Minor 2. Then b1 = 4 and b2 = 8,
                // so "345" is extracted. With no parentheses both indexes are -1 and this step is
                // skipped.
                int b1 = versionString.IndexOf("(");
                int b2 = versionString.IndexOf(")");
                if (b2 > b1)
                {
                    string revision = versionString.Substring(b1 + 1, b2 - b1 - 1);
                    // The bracketed number is only used when parsing left Build at zero, so an
                    // explicit third component takes precedence.
                    if (StringSupport.IsInt32(revision) & this.Build == 0)
                    {
                        this.Build = int.Parse(revision);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure during parsing (format, overflow, index) becomes an
                // ArgumentException. Its message includes the input text, and the original error
                // is kept as the inner exception.
                throw new ArgumentException(String.Format(Resources.SerializableVersion.SerializableVersionStringException, versionString, e.Message), e);
            }
        }

        /// <summary>
        /// Components not given stay at zero, and negative arguments are clamped to zero by the
        /// property setters.
        /// </summary>
        public SerializableVersion(int major, int minor)
            : this()
        {
            this.Major = major;
            this.Minor = minor;
        }

        public SerializableVersion(int major, int minor, int build)
            : this()
        {
            this.Major = major;
            this.Minor = minor;
            this.Build = build;
        }

        public SerializableVersion(int major, int minor, int build, int revision)
            : this()
        {
            this.Major = major;
            this.Minor = minor;
            this.Build = build;
            this.Revision = revision;
        }

        public SerializableVersion(System.Version version)
            : this(version, true)
        {
        }

        /// <summary>
        /// System.Version reports -1 for an undefined Build or Revision. The setters turn that into
        /// 0, so new Version(1, 2) becomes 1.2.0.0. With includeRevision false, Revision stays 0.
        /// </summary>
        public SerializableVersion(System.Version version, bool includeRevision)
            : this()
        {
            this.Major = version.Major;
            this.Minor = version.Minor;
            this.Build = version.Build;
            if (includeRevision)
            {
                this.Revision = version.Revision;
            }
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Constructs the version from the .NET version object.
        /// </summary>
        public static SerializableVersion FromVersion(System.Version version)
        {
            return new SerializableVersion(version);
        }

        /// <summary>
        /// Constructs the version from the version string.
        /// </summary>
        public static SerializableVersion FromString(string versionString)
        {
            return new SerializableVersion(versionString);
        }

        /// <summary>
        /// Constructs the version from the integers.
        /// </summary>
        public static SerializableVersion FromInteger(int major, int minor)
        {
            return new SerializableVersion(major, minor);
        }

        public System.Version ToVersion()
        {
            // Because all components are non-negative, this four-argument System.Version
            // constructor accepts them, and the result always has four parts.
            return new System.Version(this.Major, this.Minor, this.Build, this.Revision);
        }

        public override string ToString()
        {
            return ToString(4);
        }
        public string ToString(int components)
        {

            if (components == 4)
            {
                return string.Format("{0}.{1}.{2}.{3}", this.Major, this.Minor, this.Build, this.Revision);
            }
            else if (components == 3)
            {
                return string.Format("{0}.{1}.{2}", this.Major, this.Minor, this.Build);
            }
            else if (components == 2)
            {
                return string.Format("{0}.{1}", this.Major, this.Minor);
            }
            else if (components == 1)
            {
                return string.Format("{0}", this.Major);
            }
            else
            {
                throw new ArgumentException(string.Format(Resources.SerializableVersion.ComponentsInvalidException, components));
            }

        }

        public string ToShortString()
        {
            return ToString(3);
        }

        public string ToCompactString()
        {

            if (this.Revision > 0)
            {
                return string.Format("{0}.{1}.{2}.{3}", this.Major, this.Minor, this.Build, this.Revision);
            }
            else if (this.Build > 0)
            {
                return string.Format("{0}.{1}.{2}", this.Major, this.Minor, this.Build);
            }
            else if (this.Minor > 0)
            {
                return string.Format("{0}.{1}", this.Major, this.Minor);
            }
            else
            {
                return string.Format("{0}", this.Major);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the serializable version number as string.
        /// </summary>
        [XmlAttribute()]
        [ReadOnly(true)]
        public string Value
        {
            get
            {
                return ToString();
            }
        }

        /// <summary>
        /// Gets a value that is true if the version is configured (defined in
        /// the configuration). If major and minor and build and revision are all
        /// not configured, then the IsConfigured property will return false.
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool IsConfigured
        {
            get
            {
                // The non-short-circuit '|' evaluates all four tests. Since negatives are clamped,
                // false means exactly 0.0.0.0.
                return this.Major > 0 | this.Minor > 0 | this.Build > 0 | this.Revision > 0;
            }
        }

        [XmlAttribute()]
        public string DisplayValue
        {
            get
            {
                if (!this.IsConfigured)
                {
                    return Resources.SerializableVersion.NotConfigured;
                }
                else
                {
                    return this.ToCompactString();
                }
            }
            // Assigning has no effect; the displayed text is always derived from the four
            // components.
            set
            {
            }
        }

        private int _Major;
        /// <summary>
        /// Gets or sets the serializable major version number.
        /// </summary>
        [XmlAttribute()]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int Major
        {
            get
            {
                return _Major;
            }
            set
            {
                // Negative input becomes 0. The same clamp is applied by the Minor, Build and
                // Revision setters.
                if (value < 0)
                {
                    value = 0;
                }
                _Major = value;
            }
        }

        private int _Minor;
        /// <summary>
        /// Gets or sets the serializable minor version number.
        /// </summary>
        [XmlAttribute()]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int Minor
        {
            get
            {
                return _Minor;
            }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                _Minor = value;
            }
        }

        private int _Build;
        /// <summary>
        /// Gets or sets the serializable build version number.
        /// </summary>
        [XmlAttribute()]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int Build
        {
            get
            {
                return _Build;
            }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                _Build = value;
            }
        }

        private int _Revision;
        /// <summary>
        /// Gets or sets the serializable revision version number.
        /// </summary>
        [XmlAttribute()]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int Revision
        {
            get
            {
                return _Revision;
            }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                _Revision = value;
            }
        }

        #endregion

        #region "Compare Operators"

        public static bool operator ==(SerializableVersion v1, SerializableVersion v2)
        {
            // Casting to object avoids re-entering this operator. Two nulls are equal, and null
            // versus non-null is unequal. A non-null left side defers to Equals, which handles a
            // null right side.
            if ((object)v1 == null)
            {
                return (object)v2 == null;
            }
            return v1.Equals(v2);
        }

        public static bool operator !=(SerializableVersion v1, SerializableVersion v2)
        {
            // Defined as the exact negation of ==, so the two operators cannot disagree.
            return !(v1 == v2);
        }

        public static bool operator >=(SerializableVersion v1, SerializableVersion v2)
        {
            // These ordering operators call CompareTo on the left operand without a null check. A
            // null left operand throws NullReferenceException, while a null right operand counts
            // as smaller.
            return v1.CompareTo(v2) >= 0;
        }

        public static bool operator <=(SerializableVersion v1, SerializableVersion v2)
        {
            return v1.CompareTo(v2) <= 0;
        }

        public static bool operator <(SerializableVersion v1, SerializableVersion v2)
        {
            return v1.CompareTo(v2) < 0;
        }

        public static bool operator >(SerializableVersion v1, SerializableVersion v2)
        {
            return v1.CompareTo(v2) > 0;
        }

        public int CompareTo(SerializableVersion other)
        {
            // The overloaded == ends in Equals, which returns false for a null argument, so this
            // check does not recurse. Any version sorts after null.
            if (other == (SerializableVersion)null)
                return 1;

            if (this.Major == other.Major && this.Minor == other.Minor && this.Build == other.Build && this.Revision == other.Revision)
                return 0; // All the components are equal.

            if (this.Major != other.Major)
            { // Major version is different.
                if ((this.Major > other.Major))
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            if (this.Minor != other.Minor)
            { // Minor version is different.
                if ((this.Minor > other.Minor))
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            if (this.Build != other.Build)
            { // Build version is different.
                if ((this.Build > other.Build))
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            // Revision version is different. We know that the versions are not equal.
            if (this.Revision > other.Revision)
                return 1;
            else if (this.Revision == other.Revision)
                return 0;
            else
                return -1;
        }

        public bool Equals(SerializableVersion other)
        {
            // Null is never equal to an instance; this also stops the == operator from recursing.
            if (other == (SerializableVersion)null)
                return false;

            if (this.Major == other.Major && this.Minor == other.Minor && this.Build == other.Build && this.Revision == other.Revision)
                return true;
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            // The 'as' cast yields null for any other type, so objects of other types compare
            // unequal.
            return Equals(obj as SerializableVersion);
        }

        public override int GetHashCode()
        {
            return 0 | ((this.Major & 15) << 28)
                   | ((this.Minor & 255) << 20)
                   | ((this.Build & 255) << 12)
                   | (this.Revision & 4095);
        }

        #endregion

    }
}
