/*
 * STORES A FOUR-PART VERSION NUMBER: MAJOR, MINOR, BUILD AND REVISION. XML SERIALIZATION WRITES IT
 * AS ATTRIBUTES, AND A PROPERTY GRID CAN EDIT IT THROUGH A TYPE CONVERTER. INSTANCES ARE BUILT
 * FROM PARTS, FROM A SYSTEM.VERSION, FROM XML OR BY PARSING FREE TEXT, AND EACH SETTER KEEPS ITS
 * PART AT ZERO OR ABOVE. THE FORMATTING METHODS WRITE ONE TO FOUR PARTS OR A COMPACT FORM. THE
 * OPERATORS, COMPARETO, EQUALS AND GETHASHCODE ALL WORK PART BY PART, SO VERSIONS SORT AND MATCH
 * BY VALUE.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using CALSANEX.Support.Resources;
using System.Drawing.Design;

namespace CALSANEX.Support
{
    [Serializable()]
    [XmlRoot("Version")]
    [TypeConverter(typeof(SerializableVersionConverter))]
    [GlobalizedClass("CALSANEX.Support.Resources.SerializableVersion")]
    public class SerializableVersion : GlobalSerializableBase, IComparable<SerializableVersion>, IEquatable<SerializableVersion>
    {
        #region Private Members

        private Int32 _Major;
        private Int32 _Minor;
        private Int32 _Build;
        private Int32 _Revision;
        
        #endregion
        #region Constructors

        public SerializableVersion() { }

        /// <summary>
        /// DESERIALIZES THROUGH XMLSERIALIZATIONSUPPORT. THE PARTS COME BACK FROM THE MAJOR, MINOR,
        /// BUILD AND REVISION ATTRIBUTES.
        /// </summary>
        public static SerializableVersion FromXml(String xml)
        {
            return (SerializableVersion)XmlSerializationSupport.FromXml(xml, typeof(SerializableVersion));
        }

        /// <summary>
        /// PARSES FREE TEXT. ONLY THE PART BEFORE THE FIRST SPACE IS SPLIT ON DOTS INTO UP TO FOUR
        /// NUMBERS. A NUMBER IN PARENTHESES FILLS BUILD WHEN BUILD IS STILL 0. IF THE CLEANED TEXT
        /// IS STILL "2.5 (1234)", THE RESULT IS MAJOR 2, MINOR 5, BUILD 1234 AND REVISION 0.
        /// </summary>
        public SerializableVersion(String versionString)
            : this()
        {
            try
            {
                // NULL OR EMPTY TEXT LEAVES ALL FOUR PARTS AT 0 AND DOES NOT THROW.
                if (String.IsNullOrEmpty(versionString) == true)
                {
                    return;
                }

                String cleanedString                        = StringSupport.CleanString(versionString);
                if (cleanedString.Contains(" "))
                {
                    cleanedString                           = cleanedString.Split(new String[] { " " }, StringSplitOptions.RemoveEmptyEntries)[0];
                }
                // THE CULTURE'S DECIMAL SEPARATOR IS TURNED INTO A DOT. UNDER A CULTURE THAT USES
                // ",", THE TEXT "1,2" READS AS MAJOR 1, MINOR 2.
                cleanedString                               = cleanedString.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                String[] parts                              = cleanedString.Split(new String[] { "." }, StringSplitOptions.None);

                // MAJOR IS REQUIRED. A FIRST PART THAT IS EMPTY, NOT A NUMBER OR TOO LARGE MAKES
                // INT32.PARSE THROW, AND THE CATCH BELOW REWRAPS THAT.
                this.Major                                  = Int32.Parse(parts[0]);

                if (parts.Length > 1)
                {
                    // AN EMPTY PART, AS IN "1..3", COUNTS AS 0 INSTEAD OF FAILING, SO "1..3" GIVES
                    // BUILD 3. ANY PARTS AFTER THE FOURTH ARE IGNORED.
                    this.Minor                              = (String.IsNullOrWhiteSpace(parts[1]) ? 0 : Int32.Parse(parts[1]));
                }
                if (parts.Length > 2)
                {
                    this.Build                              = (String.IsNullOrWhiteSpace(parts[2]) ? 0 : Int32.Parse(parts[2]));
                }
                if (parts.Length > 3)
                {
                    this.Revision                           = (String.IsNullOrWhiteSpace(parts[3]) ? 0 : Int32.Parse(parts[3]));
                }

                // THE PARENTHESES ARE SEARCHED FOR IN THE ORIGINAL TEXT, NOT IN THE CLEANED TEXT.
                // WHEN NEITHER IS PRESENT, BOTH INDEXES ARE -1 AND THE TEST BELOW FAILS.
                Int32 leftParenthesisIndex                  = versionString.IndexOf("(");
                Int32 rightParenthesisIndex                 = versionString.IndexOf(")");
                if (rightParenthesisIndex > leftParenthesisIndex)
                {
                    String revisionString                   = versionString.Substring(leftParenthesisIndex + 1, rightParenthesisIndex - leftParenthesisIndex - 1);
                    // A NUMBER IN PARENTHESES NEVER REPLACES A NON-ZERO BUILD ALREADY TAKEN FROM
                    // THE DOTTED PART.
                    if (StringSupport.IsInt32(revisionString) == true && this.Build == 0)
                    {
                        this.Build                          = Int32.Parse(revisionString);
                    }
                }
            }
            catch (Exception ex)
            {
                // ANY FAILURE WHILE PARSING BECOMES AN ARGUMENTEXCEPTION THAT CARRIES THE INPUT
                // TEXT AND THE FIRST MESSAGE. THE CAUGHT EXCEPTION IS KEPT AS THE INNER EXCEPTION.
                throw new ArgumentException(String.Format(Resources.SerializableVersion.SerializableVersionStringException, versionString, ex.Message), ex);
            }
        }

        public SerializableVersion(Int32 major, Int32 minor) : this()
        {
            this.Major                                      = major;
            this.Minor                                      = minor;
        }

        public SerializableVersion(Int32 major, Int32 minor, Int32 build) : this()
        {
            this.Major                                      = major;
            this.Minor                                      = minor;
            this.Build                                      = build;
        }

        public SerializableVersion(Int32 major, Int32 minor, Int32 build, Int32 revision) : this()
        {
            this.Major                                      = major;
            this.Minor                                      = minor;
            this.Build                                      = build;
            this.Revision                                   = revision;
        }

        public SerializableVersion(Version version)
            : this(version, true)
        {
        }

        /// <summary>
        /// SYSTEM.VERSION REPORTS -1 FOR AN UNDEFINED BUILD OR REVISION, AND THE SETTERS CLAMP THAT
        /// TO 0, SO NEW VERSION(1, 2) BECOMES 1.2.0.0. WHEN INCLUDEREVISION IS FALSE, REVISION
        /// STAYS 0.
        /// </summary>
        public SerializableVersion(Version version, Boolean includeRevision) : this()
        {
            this.Major                                      = version.Major;
            this.Minor                                      = version.Minor;
            this.Build                                      = version.Build;

            if (includeRevision == true)
            {
                this.Revision                               = version.Revision;
            }
        }

        public static SerializableVersion FromVersion(Version version)
        {
            return new SerializableVersion(version);
        }

        public static SerializableVersion FromString(String versionString)
        {
            return new SerializableVersion(versionString);
        }

        public static SerializableVersion FromInteger(Int32 major, Int32 minor)
        {
            return new SerializableVersion(major, minor);
        }
        
        #endregion
        #region Public Functions

        /// <summary>
        /// THE SETTERS KEEP EVERY PART NON-NEGATIVE, WHICH THE FOUR-ARGUMENT VERSION CONSTRUCTOR
        /// REQUIRES.
        /// </summary>
        public Version ToVersion()
        {
            return new Version(this.Major, this.Minor, this.Build, this.Revision);
        }

        /// <summary>
        /// COPIES MAJOR, MINOR AND BUILD INTO A NEW INSTANCE WHOSE REVISION IS 0.
        /// </summary>
        public SerializableVersion ToShort()
        {
            return new SerializableVersion(this.Major, this.Minor, this.Build);
        }
        
        public override String ToString()
        {
            return ToString(4);
        }

        public String ToString(Int32 components)
        {
            if (components == 4)
            {
                return String.Format("{0}.{1}.{2}.{3}", this.Major, this.Minor, this.Build, this.Revision);
            }
            else if (components == 3)
            {
                return String.Format("{0}.{1}.{2}", this.Major, this.Minor, this.Build);
            }
            else if (components == 2)
            {
                return String.Format("{0}.{1}", this.Major, this.Minor);
            }
            else if (components == 1)
            {
                return String.Format("{0}", this.Major);
            }

            throw new ArgumentException(String.Format(Resources.SerializableVersion.ComponentsInvalidException, components));
        }
        
        public String ToShortString()
        {
            return ToString(3);
        }

        public String ToCompactString()
        {
            if (this.Revision > 0)
            {
                return String.Format("{0}.{1}.{2}.{3}", this.Major, this.Minor, this.Build, this.Revision);
            }
            else if (this.Build > 0)
            {
                return String.Format("{0}.{1}.{2}", this.Major, this.Minor, this.Build);
            }
            else if (this.Minor > 0)
            {
                return String.Format("{0}.{1}", this.Major, this.Minor);
            }

            return String.Format("{0}", this.Major);
        }
        
        #endregion
        #region Public Properties
        
        [XmlAttribute]
        [ReadOnly(true)]
        public String Value
        {
            // ALWAYS THE FULL FOUR-PART FORM. IT IS READ-ONLY IN A PROPERTY GRID.
            get { return ToString(); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public Boolean IsConfigured
        {
            get { return this.Major > 0 || this.Minor > 0 || this.Build > 0 || this.Revision > 0; }
        }

        [XmlAttribute]
        public String DisplayValue
        {
            get
            {
                if (IsConfigured == false)
                {
                    return Resources.SerializableVersion.NotConfigured;
                }

                return ToCompactString();
            }
            // THE SETTER IGNORES ITS INPUT. THE DISPLAYED TEXT IS ALWAYS DERIVED FROM THE FOUR
            // PARTS, SO ASSIGNING A DISPLAY VALUE, WHETHER BY EDITING OR DESERIALIZING, CHANGES
            // NOTHING.
            set { }
        }

        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        [NotifyParentProperty(true)]
        public Int32 Major
        {
            get { return _Major; }
            set
            {
                // NEGATIVE INPUT IS CLAMPED, NOT REJECTED, SO SETTING -3 STORES 0. MINOR, BUILD
                // AND REVISION FOLLOW THE SAME RULE.
                if (value < 0)
                {
                    value                                   = 0;
                }

                _Major                                      = value;
            }
        }
        
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        [NotifyParentProperty(true)]
        public Int32 Minor
        {
            get { return _Minor; }
            set
            {
                if (value < 0)
                {
                    value                                   = 0;
                }

                _Minor                                      = value;
            }
        }

        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        [NotifyParentProperty(true)]
        public Int32 Build
        {
            get { return _Build; }
            set
            {
                if (value < 0)
                {
                    value                                   = 0;
                }

                _Build                                      = value;
            }
        }

        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        [NotifyParentProperty(true)]
        public Int32 Revision
        {
            get { return _Revision; }
            set
            {
                if (value < 0)
                {
                    value                                   = 0;
                }

                _Revision                                   = value;
            }
        }
        
        #endregion
        #region Operator Overloads

        public static Boolean operator ==(SerializableVersion v1, SerializableVersion v2)
        {
            // THE CASTS TO OBJECT COMPARE REFERENCES. WITHOUT THEM THIS TEST WOULD CALL THE
            // OPERATOR ITSELF AGAIN. TWO NULLS ARE EQUAL, AND A NULL LEFT SIDE IS UNEQUAL TO ANY
            // INSTANCE.
            if ((Object)v1 == null)
            {
                return ((Object)v2 == null);
            }

            // EQUALS HANDLES A NULL RIGHT SIDE AND RETURNS FALSE FOR IT.
            return v1.Equals(v2);
        }

        public static Boolean operator !=(SerializableVersion v1, SerializableVersion v2)
        {
            return !(v1 == v2);
        }

        /// <summary>
        /// COMPARETO IS CALLED ON THE LEFT OPERAND, SO IT MUST NOT BE NULL. A NULL RIGHT OPERAND
        /// COUNTS AS SMALLER. THE OTHER THREE OPERATORS FOLLOW THE SAME RULE.
        /// </summary>
        public static Boolean operator >=(SerializableVersion v1, SerializableVersion v2)
        {
            return (v1.CompareTo(v2) >= 0);
        }

        public static Boolean operator <=(SerializableVersion v1, SerializableVersion v2)
        {
            return (v1.CompareTo(v2) <= 0);
        }

        public static Boolean operator <(SerializableVersion v1, SerializableVersion v2)
        {
            return (v1.CompareTo(v2) < 0);
        }

        public static Boolean operator >(SerializableVersion v1, SerializableVersion v2)
        {
            return (v1.CompareTo(v2) > 0);
        }
        
        #endregion
        #region Public IComparable<Version> Interface

        public Int32 CompareTo(SerializableVersion other)
        {
            // MAKE SURE GREATER THAN ANY NULL
            if (other == null)
            {
                return 1;
            }

            if (this.Major == other.Major && this.Minor == other.Minor && this.Build == other.Build && this.Revision == other.Revision)
            {
                return 0;
            }

            if (this.Major != other.Major)
            {
                if (this.Major > other.Major)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            if (this.Minor != other.Minor)
            {
                if (this.Minor > other.Minor)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            if (this.Build != other.Build)
            {
                if (this.Build > other.Build)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else if (this.Revision > other.Revision)
            {
                return 1;
            }
            else if (this.Revision == other.Revision)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        
        #endregion
        #region Public IEquatable<Version> Interface

        /// <summary>
        /// TWO VERSIONS ARE EQUAL WHEN ALL FOUR PARTS MATCH. WHETHER THEY ARE THE SAME OBJECT PLAYS
        /// NO PART.
        /// </summary>
        public Boolean Equals(SerializableVersion other)
        {
            // CHECK FOR NULL
            if (other == null)
            {
                return false;
            }
            
            if (this.Major == other.Major && this.Minor == other.Minor && this.Build == other.Build && this.Revision == other.Revision)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// AN OBJECT THAT IS NOT A SERIALIZABLEVERSION BECOMES NULL THROUGH AS, SO IT COMPARES
        /// UNEQUAL.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            return Equals(obj as SerializableVersion);
        }
        
        #endregion
        #region GetHashCode

        /// <summary>
        /// PACKS THE LOW 4 BITS OF MAJOR INTO BITS 28 TO 31, THE LOW 8 BITS OF MINOR INTO BITS 20
        /// TO 27, THE LOW 8 BITS OF BUILD INTO BITS 12 TO 19 AND THE LOW 12 BITS OF REVISION INTO
        /// BITS 0 TO 11. EQUAL VERSIONS GET EQUAL CODES. DIFFERENT VERSIONS CAN SHARE A CODE, SUCH
        /// AS MAJOR 1 AND MAJOR 17, AND EQUALS STILL TELLS THEM APART.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return 0 |
                ((this.Major & 0x0000000F) << 28) |
                ((this.Minor & 0x000000Ff) << 20) |
                ((this.Build & 0x000000Ff) << 12) |
                (this.Revision & 0x00000FFF);

        }
        
        #endregion
    }
}
