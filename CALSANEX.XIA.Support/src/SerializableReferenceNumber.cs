/*
 * Holds a dotted reference number of up to five non-negative integer levels, such as "3.1.4".
 * Instances are built from integers or parsed from a string, which has its whitespace removed and
 * is split on dots. PrecisionLevel finds the deepest level above zero. DisplayValue prints that
 * many levels and backs ToString and GetHashCode. CompareTo orders numbers level by level from
 * Level1, and Equals requires all five levels to match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ComponentModel.Design;
using CALSANEX.XIA.Support;
using System.Xml.Serialization;

namespace CALSANEX.XIA.Support
{
  [Serializable]
  [XmlRoot("ReferenceNumber")]
  [DataComparable(CompareAsString = true)]
  [TypeConverter(typeof(SerializableReferenceNumberConverter))]
  public class SerializableReferenceNumber : GlobalSerializableClassicBase, IComparable<SerializableReferenceNumber>, IEquatable<SerializableReferenceNumber>
  {
    #region Data Members

    /// <summary>
    /// Backing fields default to zero. A zero level counts as absent for PrecisionLevel and
    /// DisplayValue.
    /// </summary>
    private int _Level1 = default(int);
    private int _Level2 = default(int);
    private int _Level3 = default(int);
    private int _Level4 = default(int);
    private int _Level5 = default(int);

    #endregion

    #region Constructors

    public SerializableReferenceNumber()
      : base()
    {
      // Every other constructor chains to this one, so each instance gets this resource manager
      // before any parsing or level assignment runs.
      this.ResourceManager = CALSANEX.XIA.Support.Resources.SerializableReferenceNumber.ResourceManager;
    }

    public SerializableReferenceNumber(string value)
      : this()
    {
      // The try covers all parsing, so any failure below surfaces as one
      // InvalidOperationException.
      try
      {
        value = StringSupport.RemoveWhitespace(value);
        // An empty or all-whitespace input leaves all five levels at zero, giving an unconfigured
        // number.
        if (string.IsNullOrEmpty(value))
        {
          return;
        }
        string[] NumberParts = value.Split(new string[] { "." }, StringSplitOptions.None);
        if (NumberParts.Length < 1)
        {
          return;
        }
        // Parts map in order to the levels; for example "3.1.4" sets Level1=3, Level2=1, Level3=4
        // and leaves Level4 and Level5 at zero.
        this.Level1 = int.Parse(NumberParts[0]);
        if (NumberParts.Length > 1)
        {
          this.Level2 = int.Parse(NumberParts[1]);
        }
        if (NumberParts.Length > 2)
        {
          this.Level3 = int.Parse(NumberParts[2]);
        }
        if (NumberParts.Length > 3)
        {
          this.Level4 = int.Parse(NumberParts[3]);
        }
        if (NumberParts.Length > 4)
        {
          this.Level5 = int.Parse(NumberParts[4]);
        }
        // The count is checked only after the first five parts have been parsed. So "1.2.3.4.5.6"
        // throws here, and the catch below rewraps the error.
        if (NumberParts.Length > 5)
        {
          throw new ArgumentException(string.Format(CALSANEX.XIA.Support.Resources.SerializableReferenceNumber.ParseMaxPartsExceeded, NumberParts.Length));
        }
      }
      catch (Exception ex)
      {
        // A non-numeric part, an empty part from "1..2", an int overflow or too many parts all end
        // here. The message carries the whitespace-stripped value and the original message text.
        throw new InvalidOperationException(string.Format(CALSANEX.XIA.Support.Resources.SerializableReferenceNumber.ParseException, value, ex.Message));
      }
    }

    /// <summary>
    /// Predicts whether the string constructor would succeed, without throwing. Empty input returns
    /// true because the constructor accepts it as an all-zero number.
    /// </summary>
    public static bool CanParse(string value)
    {
      value = StringSupport.RemoveWhitespace(value);
      if (string.IsNullOrEmpty(value))
      {
        return true;
      }
      string[] NumberParts = value.Split(new string[] { "." }, StringSplitOptions.None);
      int Level;
      foreach (string part in NumberParts)
      {
        // Every part must be an integer, so an empty part from a doubled or trailing dot fails. A
        // negative part such as "-1" passes, and the setter later clamps it to zero.
        if (!int.TryParse(part, out Level))
        {
          return false;
        }
      }
      if (NumberParts.Length > 5)
      {
        return false;
      }
      return true;
    }

    public SerializableReferenceNumber(int level1)
      : this()
    {
      this.Level1 = level1;
    }

    public SerializableReferenceNumber(int level1, int level2)
      : this()
    {
      this.Level1 = level1;
      this.Level2 = level2;
    }

    public SerializableReferenceNumber(int level1, int level2, int level3)
      : this()
    {
      this.Level1 = level1;
      this.Level2 = level2;
      this.Level3 = level3;
    }

    public SerializableReferenceNumber(int level1, int level2, int level3, int level4)
      : this()
    {
      this.Level1 = level1;
      this.Level2 = level2;
      this.Level3 = level3;
      this.Level4 = level4;
    }

    public SerializableReferenceNumber(int level1, int level2, int level3, int level4, int level5)
      : this()
    {
      this.Level1 = level1;
      this.Level2 = level2;
      this.Level3 = level3;
      this.Level4 = level4;
      this.Level5 = level5;
    }

    #endregion

    #region Oerrides

    /// <summary>
    /// Returns the empty string for an all-zero number.
    /// </summary>
    public override string ToString()
    {
      return this.DisplayValue;
    }

    #endregion

    #region Properties

    [XmlIgnore]
    [Browsable(false)]
    public int PrecisionLevel
    {
      // The deepest non-zero level wins even when earlier levels are zero. For example, 2.0.4 has
      // Level3 > 0, so the result is 3; all zeros give 0.
      get
      {
        if (this.Level5 > 0)
        {
          return 5;
        }
        if (this.Level4 > 0)
        {
          return 4;
        }
        if (this.Level3 > 0)
        {
          return 3;
        }
        if (this.Level2 > 0)
        {
          return 2;
        }
        if (this.Level1 > 0)
        {
          return 1;
        }
        return 0;
      }
    }

    [XmlAttribute]
    [Browsable(false)]
    public string DisplayValue
    {
      // Trailing zero levels are dropped but interior ones are kept. So 1.0.0 prints "1", 1.0.3
      // prints "1.0.3", and 0.2 prints "0.2".
      get
      {
        if (this.PrecisionLevel == 1)
        {
          return string.Format("{0}", this.Level1);
        }
        else if (this.PrecisionLevel == 2)
        {
          return string.Format("{0}.{1}", this.Level1, this.Level2);
        }
        else if (this.PrecisionLevel == 3)
        {
          return string.Format("{0}.{1}.{2}", this.Level1, this.Level2, this.Level3);
        }
        else if (this.PrecisionLevel == 4)
        {
          return string.Format("{0}.{1}.{2}.{3}", this.Level1, this.Level2, this.Level3, this.Level4);
        }
        else if (this.PrecisionLevel == 5)
        {
          return string.Format("{0}.{1}.{2}.{3}.{4}", this.Level1, this.Level2, this.Level3, this.Level4, this.Level5);
        }
        else
        {
          return string.Empty;
        }
      }
      // Assigning has no effect, because the string is rebuilt from the levels on each read. In
      // XML, the state is carried by the Level attributes.
      set { }
    }

    /// <summary>
    /// Same as the string constructor, so invalid input throws InvalidOperationException.
    /// </summary>
    public static SerializableReferenceNumber FromString(string value)
    {
      return new SerializableReferenceNumber(value) ;
    }

    #endregion

    #region SerializableReferenceNumber Properties

    [XmlIgnore]
    [Browsable(false)]
    public bool IsConfigured
    {
      // False only when all five levels are zero.
      get { return this.PrecisionLevel > 0; }
    }

    [XmlAttribute]
    [NotifyParentProperty(true)]
    [RefreshProperties(RefreshProperties.All)]
    public int Level1
    {
      get { return this._Level1; }
      // Negative values are clamped to zero, so every level stays non-negative; Level2 to Level5
      // apply the same rule.
      set
      {
        if (value < 0)
        {
          value = 0;
        }
        this._Level1 = value;
      }
    }

    [XmlAttribute]
    [NotifyParentProperty(true)]
    [RefreshProperties(RefreshProperties.All)]
    public int Level2
    {
      get { return this._Level2; }
      set
      {
        if (value < 0)
        {
          value = 0;
        }
        this._Level2 = value;
      }
    }

    [XmlAttribute]
    [NotifyParentProperty(true)]
    [RefreshProperties(RefreshProperties.All)]
    public int Level3
    {
      get { return this._Level3; }
      set
      {
        if (value < 0)
        {
          value = 0;
        }
        this._Level3 = value;
      }
    }

    [XmlAttribute]
    [NotifyParentProperty(true)]
    [RefreshProperties(RefreshProperties.All)]
    public int Level4
    {
      get { return this._Level4; }
      set
      {
        if (value < 0)
        {
          value = 0;
        }
        this._Level4 = value;
      }
    }

    [XmlAttribute]
    [NotifyParentProperty(true)]
    [RefreshProperties(RefreshProperties.All)]
    public int Level5
    {
      get { return this._Level5; }
      set
      {
        if (value < 0)
        {
          value = 0;
        }
        this._Level5 = value;
      }
    }

    #endregion    

    #region Comparer Functions

    public static bool operator ==(SerializableReferenceNumber value1, SerializableReferenceNumber value2)
    {
      // Both operands are cast to object so the null tests do not call this operator again. Two
      // nulls are equal, and null never equals an instance.
      if ((object)value1 == null)
      {
        return (object)value2 == null;
      }
      else
      {
        return value1.Equals(value2);
      }
    }

    public static bool operator !=(SerializableReferenceNumber value1, SerializableReferenceNumber value2)
    {
      return !(value1 == value2);
    }

    /// <summary>
    /// value1 must be non-null because CompareTo is called on it; the same holds for the &gt;
    /// operator.
    /// </summary>
    public static bool operator <(SerializableReferenceNumber value1, SerializableReferenceNumber value2)
    {
      return (value1.CompareTo(value2) < 0);
    }

    public static bool operator >(SerializableReferenceNumber value1, SerializableReferenceNumber value2)
    {
      return (value1.CompareTo(value2) > 0);
    }

    public int CompareTo(SerializableReferenceNumber other)
    {
      // A null other sorts below any instance. This test goes through operator ==, which handles
      // null without recursion.
      if (other == (SerializableReferenceNumber)null)
      {
        return 1;
      }
      if (this.Level1 == other.Level1 && this.Level2 == other.Level2 && this.Level3 == other.Level3 && this.Level4 == other.Level4 && this.Level5 == other.Level5)
      {
        return 0;
      }
      else if (this.Level1 != other.Level1)
      {
        if (this.Level1 > other.Level1)
        {
          return 1;
        }
        else
        {
          return -1;
        }
      }
      else if (this.Level2 != other.Level2)
      {
        if (this.Level2 > other.Level2)
        {
          return 1;
        }
        else
        {
          return -1;
        }
      }
      else if (this.Level3 != other.Level3)
      {
        if (this.Level3 > other.Level3)
        {
          return 1;
        }
        else
        {
          return -1;
        }
      }
      else if (this.Level4 != other.Level4)
      {
        if (this.Level4 > other.Level4)
        {
          return 1;
        }
        else
        {
          return -1;
        }
      }
      else if (this.Level5 > other.Level5)
      {
        return 1;
      }
      else if (this.Level5 == other.Level5)
      {
        return 0;
      }
      else
      {
        return -1;
      }
    }

    public bool Equals(SerializableReferenceNumber other)
    {
      // For a non-null other, operator == calls other.Equals(null), which meets a null-null
      // comparison and returns false, so execution continues.
      if (other == (SerializableReferenceNumber)null)
      {
        return false;
      }
      // All five levels are compared, so "1" and "1.0" are equal because Level2 is zero in both.
      if (this.Level1 == other.Level1 && this.Level2 == other.Level2 && this.Level3 == other.Level3 && this.Level4 == other.Level4 && this.Level5 == other.Level5)
      {
        return true;
      }
      return false;
    }

    public override bool Equals(object obj)
    {
      return this.Equals(obj as SerializableReferenceNumber);
    }

    public override int GetHashCode()
    {
      // Equal numbers share all five levels and therefore the same DisplayValue, for example "1"
      // for both 1 and 1.0. That keeps the hash consistent with Equals.
      return this.DisplayValue.GetHashCode();
    }

    #endregion
  }
}
