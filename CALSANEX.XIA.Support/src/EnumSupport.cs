using System;
using System.Web.UI;
using System.Globalization;
using System.Reflection;
using System.Resources;
using CALSANEX.XIA.Support.Resources;
using System.Linq;


namespace CALSANEX.XIA.Support
{
	/// <summary>
	///   Provides methods for dealing with enumerations.
	/// </summary>
	public static class EnumSupport
	{

		/// <summary>
		///   Indicates whether a specified <see cref="Enum">enumeration value</see> contains a <see cref="ResourceManager"/>
		///   that can return a value.
		/// </summary>
		/// <param name="value">
		///   The <see cref="Enum">enumeration value</see> for which to check.
		/// </param>
		/// <returns>
		///   True if the <see cref="Enum"/> contains a <see cref="ResourceManager"/> that can return a value
		///    for the specified <paramref name="value"/>; false otherwise.
		/// </returns>
		/// <exception cref="EnumSupportException">
		///   An exception occurred in the method.  The <see cref="Exception.InnerException">inner exception</see> will
		///   specify the exact cause.
		/// </exception>
		public static bool CanResolveEnumValue(Enum value)
		{
			// A null value fails inside GetResourceManagerInternal and is reported with the type
			// name "null".
			try
			{
				ResourceManager resourceManager = EnumSupport.GetResourceManagerInternal(value);
				if (resourceManager == null)
				{
					return false;
				}
				// False is returned only when the enum type has no GlobalizedEnumAttribute; a
				// named resource that cannot be loaded throws instead.
				return StringSupport.CanResolveString(resourceManager, value);
			}
			catch (Exception ex)
			{
				string typeName = value == null ? "null" : value.GetType().Name;
				throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.CanResolveEnumValueException, typeName, ex.Message), ex);
			}
		}

		/// <summary>
		///   Resolves the description of the specified <see cref="Enum">enumeration value</see>.
		/// </summary>
		/// <param name="value">
		///   The <see cref="Enum">enumeration value</see> of which to resolve the description.
		/// </param>
		/// <returns>
		///   The resource string for the specified <paramref name="value"/>, if a <see cref="ResourceManager"/>
		///   can be found and a valid key in same value type as the enumeration is found; the user-defined
		///   <see cref="Enum.ToString"/> string representation of the value otherwise.
		/// </returns>
		/// <exception cref="EnumSupportException">
		///   An exception occurred in the method.  The <see cref="Exception.InnerException">inner exception</see> will
		///   specify the exact cause.
		/// </exception>
		public static string ResolveEnumValue(Enum value)
		{
			// A failure to load the named resource set throws rather than falling back to the
			// plain member name.
			try
			{
				ResourceManager manager = EnumSupport.GetResourceManagerInternal(value);
				if (manager == null)
				{
					// Without the attribute the result is Enum.ToString, so a flags combination
					// yields a comma-separated list of member names.
					return Convert.ToString(value);
				}
				return StringSupport.ResolveString(manager, value);
			}
			catch (Exception ex)
			{
				string typeName = value == null ? "null" : value.GetType().Name;
				throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.ResolveEnumValueException, typeName, ex.Message), ex);
			}
		}

		/// <summary>
		///   Gets the resource manager for a specified <see cref="Enum">enumeration value</see>.
		/// </summary>
		/// <param name="value">
		///   An <see cref="Enum">enumeration value</see>.
		/// </param>
		/// <returns>
		///   The <see cref="ResourceManager"/> for the <paramref name="value"/>; null if the value is not globalized.
		/// </returns>
		/// <remarks>
		///   For globalized values an enumeration type must be marked by the <see cref="GlobalizedEnumAttribute"/> attribute.  
		///   This attribute specifies the resource manager that is to be used to retrieve an enumeration value's description.
		/// </remarks>
		/// <exception cref="EnumSupportException">
		///   An exception occurred in the method.  The <see cref="Exception.InnerException">inner exception</see> will
		///   specify the exact cause.
		/// </exception>
		public static ResourceManager GetResourceManager(Enum value)
		{
			try
			{
                return EnumSupport.GetResourceManagerInternal(value);
			}
			catch (Exception ex)
			{
				string typeName = value == null ? "null" : value.GetType().Name;
				throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.GetResourceManagerException, typeName, ex.Message), ex);
			}
		}

		/// <summary>
		///   Gets the resource manager for a specified <see cref="Enum">enumeration value</see>.
		/// </summary>
		/// <param name="value">
		///   An <see cref="Enum">enumeration value</see>.
		/// </param>
		/// <returns>
		///   The <see cref="ResourceManager"/> for the <paramref name="value"/>; null if the value is not globalized.
		/// </returns>
		/// <remarks>
		///   For globalized values an enumeration type must be marked by the <see cref="GlobalizedEnumAttribute"/> attribute.  
		///   This attribute specifies the resource manager that is to be used to retrieve an enumeration value's description.
		/// </remarks>
		private static ResourceManager GetResourceManagerInternal(Enum value)
		{
			// A null value throws a NullReferenceException here; the public callers wrap it in an
			// EnumSupportException.
			Type valueType = value.GetType();

			// Get the GlobalizedResource attributes.  Return null if there are none.
			object[] attributes = valueType.GetCustomAttributes(typeof(GlobalizedEnumAttribute), false);
			// Only the first GlobalizedEnumAttribute is used, and attributes inherited from
			// elsewhere are not considered.
			GlobalizedEnumAttribute resourceAttribute = attributes == null || attributes.Length == 0 ? null : (GlobalizedEnumAttribute)attributes[0];
			if (resourceAttribute == null)
			{
				return null;
			}

			// The base name must be the full manifest name of resources embedded in the assembly
			// that declares the enum.
			ResourceManager resourceManager = new ResourceManager(resourceAttribute.ResourceManagerBaseName, valueType.Assembly);
			// The current UI culture is tried first and the invariant culture second; with
			// tryParents true, a culture such as "de-AT" also falls back to "de".
			ResourceSet resources = resourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, false);
			if (resources == null)
			{
				resources = resourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false);
			}
			// Neither culture could be loaded, so the attribute names a resource that does not
			// exist in the assembly.
			if (resources == null)
			{
				throw new ArgumentException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.ResourceManagerNotFoundException, resourceAttribute.ResourceManagerBaseName));
			}

			return resourceManager;

		}



		/// <summary>
		///   Indicates whether the <see cref="Enum">enumeration value</see> has a sequential <see cref="Enum"/> value greater
		///   than or equal to a specified <see cref="Enum">enumeration value</see>.
		/// </summary>
		/// <param name="sourceValue">
		///   The <see cref="Enum">enumeration value</see> being checked.
		/// </param>
		/// <param name="destinationValue">
		///   The <see cref="Enum">enumeration value</see> for which is to be checked against.
		/// </param>
		/// <returns>
		///   True if the <paramref name="sourceValue"/> has a higher or equal ranking order than the <paramref name="destinationValue"/>,
		///   false otherwise.
		/// </returns>
		/// <exception cref="EnumSupportException">
		///   An exception occurred in the method.  The <see cref="Exception.InnerException">inner exception</see> will
		///   specify the exact cause.
		/// </exception>
		public static bool IsEqualOrGreater(Enum sourceValue, Enum destinationValue)
		{
			// Either value being null throws here and is wrapped in an EnumSupportException.
			try
			{
				if (sourceValue.GetType() != destinationValue.GetType())
				{
					// The enumeration values are not of the same type.
					return false;
				}

				// Equal values short-circuit to true before any bit is checked.
				if (sourceValue.Equals(destinationValue))
				{
					// The values are the same.
					return true;
				}

				// Get the bits of the destination value.
				foreach (Enum bitValue in Enum.GetValues(destinationValue.GetType()))
				{
					// A destination bit counts as covered when the source has it set or has a
					// higher member set that includes it. For example, with Read=1, Write=3 and
					// Admin=7, a source of Admin covers a destination of Write.
					if (IsFlagSet(destinationValue, bitValue) && !IsFlagSet(sourceValue, bitValue) && !IsHigherFlagSetInternal(sourceValue, bitValue))
					{
						// A bit is set in the destination value that is not set in the the source value and carries a higher rank 
						// and is directly mapped to the destination value.
						return false;
					}
				}
				// The test walks only the defined members; destination bits that belong to no
				// member are never compared.
				return true;
			}
			catch (Exception ex)
			{
				throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.IsEqualOrGreaterException, sourceValue, destinationValue, ex.Message), ex);
			}
		}

		/// <summary>
		///   Indicates whether a specified value possesses a specified enum bit value.
		/// </summary>
		/// <param name="value">
		///   The value to be tested.
		///   </param>
		/// <param name="flagValue">
		///   The enum value to be tested for.
		/// </param>
		/// <returns>
		///   True if the bit is set; false otherwise.
		/// </returns>
		public static bool IsBitSet(int value, int flagValue)
		{
			// A zero flagValue always yields true, and a multi-bit flag needs every one of its
			// bits set.
			return (value & flagValue) == flagValue;
		}

		/// <summary>
		///   Indicates whether a specified value possesses a specified enum bit value.
		/// </summary>
		/// <param name="value">
		///   The value to be tested.
		/// </param>
		/// <param name="flagValue">
		///   The enum value to be tested for.
		/// </param>
		/// <returns>
		///   True if the bit is set; false otherwise.
		/// </returns>
		public static bool IsBitSet(long value, long flagValue)
		{
			return (value & flagValue) == flagValue;
		}

		/// <summary>
		///   Indicates whether a specified value possesses a specified enum bit value.
		/// </summary>
		/// <param name="value">
		///   The value to be tested.
		///   </param>
		/// <param name="flagValue">
		///   The enum value to be tested for.
		/// </param>
		/// <returns>
		///   True if the bit is set; false otherwise.
		/// </returns>
		public static bool IsBitSet(ulong value, ulong flagValue)
		{
			return (value & flagValue) == flagValue;
		}

		/// <summary>
		///   Sets a bit on a value.
		/// </summary>
		/// <param name="value">
		///   The value to be tested.
		/// </param>
		/// <param name="flagValue">
		///   The enum value to be set.
		/// </param>
		/// <returns>
		///   The value with the new value set.
		/// </returns>
		public static int SetBit(int value, int flagValue)
		{
			// Adding when the bits are already present would carry into other bits, so the value
			// is returned unchanged instead.
			if (IsBitSet(value, flagValue))
			{
				return value;
			}
			// A bitwise OR sets the missing bits without disturbing the others. For example,
			// value 1 with flag 3 passes the check above and gives 3.
			return value | flagValue;
		}

		/// <summary>
		///   Unset a bit on a value.
		/// </summary>
		/// <param name="value">
		///   The value to be tested.
		/// </param>
		/// <param name="flagValue">
		///   The enum value to be set.
		/// </param>
		/// <returns>
		///   The value with the new value removed.
		/// </returns>
		public static int UnsetBit(int value, int flagValue)
		{
			// Subtraction is used only when all of flagValue's bits are present, so it clears
			// exactly those bits without borrowing.
			if (!IsBitSet(value, flagValue))
			{
				return value;
			}
			return value - flagValue;
		}

		/// <summary>
		///   Indicates whether a specified enum value's bit position is set.
		/// </summary>
		/// <param name="value">
		///   The enumeration to be tested.
		///   </param>
		/// <param name="position">
		///   The bit position to be tested for.
		///   </param>
		/// <returns>
		///   True if the bit is set; false otherwise.
		///   </returns>
		public static bool IsBitPositionSet(int value, int position)
		{
			try
			{
				// The int value is mapped to uint through NumericSupport; a negative position
				// makes Convert.ToUInt32 throw an OverflowException.
				return IsBitPositionSetInternal(NumericSupport.ConvertSignedInteger(value), Convert.ToUInt32(position));

			}
			catch (Exception ex)
			{
				throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.IsBitPositionSetException, value, position, ex.Message), ex);
			}
		}

		/// <summary>
		///   Indicates whether a specified enum value's bit position is set.
		/// </summary>
		/// <param name="value">
		///   The enumeration to be tested.
		///   </param>
		/// <param name="position">
		///   The bit position to be tested for.
		///   </param>
		/// <returns>
		///   True if the bit is set; false otherwise.
		///   </returns>
		public static bool IsBitPositionSet(uint value, uint position)
		{
			try
			{
				return IsBitPositionSetInternal(value, position);
			}
			catch (Exception ex)
			{
				throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.IsBitPositionSetException, value, position, ex.Message), ex);
			}
		}

		/// <summary>
		///   Indicates whether a specified enum value's bit position is set.
		/// </summary>
		/// <param name="value">
		///   The enumeration to be tested.
		///   </param>
		/// <param name="position">
		///   The bit position to be tested for.
		///   </param>
		/// <returns>
		///   True if the bit is set; false otherwise.
		///   </returns>
		public static bool IsBitPositionSetInternal(uint value, uint position)
		{
			// Positions are 1-based, so position 1 tests the lowest bit.
			if (position <= 0)
			{
				throw new InvalidOperationException(CALSANEX.XIA.Support.Resources.EnumSupport.PositionZeroInvalidException);
			}

			// The mask is computed through double. For example, position 3 gives 2^2 = 4;
			// positions above 32 overflow uint and throw.
			uint mask = Convert.ToUInt32(Math.Pow(2, position - 1));
			return (value & mask) == mask;
		}


		/// <summary>
		///   Indicates whether a specified <see cref="Enum">enumeration flag</see> is set.
		/// </summary>
		/// <param name="value">
		///   The <see cref="Enum">enumeration value</see> to be tested.
		/// </param>
		/// <param name="flag">
		///   The <see cref="Enum">enumeration value</see> to be tested for.
		///   </param>
		/// <returns>
		///   True if the bit position is set; false otherwise.
		///   </returns>
		public static bool IsFlagSet(Enum value, Enum flag)
		{
			try
			{
				if (value == null)
				{
					throw new ArgumentException(CALSANEX.XIA.Support.Resources.EnumSupport.ValueNullException);
				}

				if (flag == null)
				{
					throw new ArgumentException(CALSANEX.XIA.Support.Resources.EnumSupport.FlagNullException);
				}

				if (value.GetType() != flag.GetType())
				{
					throw new ArgumentException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.EnumTypeMismatch, value.GetType().Name, flag.GetType().Name));
				}

				long longValue = Convert.ToInt64(value);
				long longFlag = Convert.ToInt64(flag);

				// A negative value combined with a positive flag is always reported as not set,
				// even when the bits themselves overlap.
				if (longValue < 0 && longFlag > 0)
				{
					return false;
				}

				// A zero flag always matches, which makes a None = 0 member count as set in every
				// value.
				return (longValue & longFlag) == longFlag;

			}
			catch (Exception ex)
			{
				throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.IsFlagSetException, value, flag, ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified integer value to its <see cref="Enum"/> value if it is defined by the enumeration 
		///   specified by the target type.
		/// </summary>
		/// <param name="enumType">
		///   The type of enumeration to which cast the numeric value to.
		/// </param>
		/// <param name="value">
		///   The value to convert to an enumeration.
		/// </param>
		/// <param name="defaultValue">
		///   The default value to return should the <paramref name="value"/> not define an enumeration.
		/// </param>
		/// <returns>
		///   A value of the <see cref="Enum"/> <paramref name="enumType"/> if the <paramref name="value"/> is defined;
		///    the <paramref name="defaultValue"/> otherwise.
		/// </returns>
		public static Enum TryConvertValue(Type enumType, int value, Enum defaultValue)
		{
			// Enum.ToObject accepts any number, including undefined ones, so membership must be
			// checked separately.
			Enum castedValue = (Enum)Enum.ToObject(enumType, value);

			// Validate that the value is a defined enumeration member.
			if (!IsEnumResolved(castedValue))
			{
				return defaultValue;
			}
			return castedValue;
		}

		/// <summary>
		///   Converts a specified unsigned integer value to its <see cref="Enum"/> value if it is defined by the enumeration 
		///   specified by the target type.
		/// </summary>
		/// <param name="enumType">
		///   The type of enumeration to which cast the numeric value to.
		/// </param>
		/// <param name="value">
		///   The value to convert to an enumeration.
		/// </param>
		/// <param name="defaultValue">
		///   The default value to return should the <paramref name="value"/> not define an enumeration.
		/// </param>
		/// <returns>
		///   A value of the <see cref="Enum"/> <paramref name="enumType"/> if the <paramref name="value"/> is defined;
		///    the <paramref name="defaultValue"/> otherwise.
		/// </returns>
		public static Enum TryConvertValue(Type enumType, uint value, Enum defaultValue)
		{
			Enum castedValue = (Enum)Enum.ToObject(enumType, value);

			// Validate that the value is a defined enumeration member.
			if (!IsEnumResolved(castedValue))
			{
				return defaultValue;
			}
			return castedValue;
		}
			
			
		/// <summary>
		///   Indicates whether a specified integer value is valid in terms of its <see cref="Enum"/> value and if 
		///   it is defined in a specified enumeration <see cref="Type"/>.
		/// </summary>
		/// <param name="enumType">
		///   The type of enumeration to test.
		/// </param>
		/// <param name="value">
		///   The value to validate.
		/// </param>
		/// <returns>
		///   True if the <paramref name="value"/> represents a valid <see cref="Enum"/> value and
		///   the value is defined in the target <paramref name="enumType"/>; false otherwise.
		/// </returns>
		public static bool IsValueDefined(Type enumType, int value)
		{
			return IsEnumResolved((Enum)Enum.ToObject(enumType, value));
		}

		/// <summary>
		///   Indicates whether a specified unsigned integer value is valid in terms of its <see cref="Enum"/> 
		///   reference the value and if it is defined in a specified enumeration <see cref="Type"/>.
		/// </summary>
		/// <param name="enumType">
		///   The type of enumeration to test.
		/// </param>
		/// <param name="value">
		///   The value to validate.
		/// </param>
		/// <returns>
		///   True if the <paramref name="value"/> represents a valid <see cref="Enum"/> member defined in
		///   the target <paramref name="enumType"/>; false otherwise.
		/// </returns>
		public static bool IsValueDefined(Type enumType, uint value)
		{
			return IsEnumResolved((Enum)Enum.ToObject(enumType, value));
		}

		/// <summary>
		///   Indicates whether the specified value is a valid <see cref="Enum"/> member definition.
		/// </summary>
		/// <param name="enumValue">
		///   The <see cref="Enum"/> value to validate.
		/// </param>
		/// <returns>
		///   True if the value is defined as a member of its declaring <see cref="Enum"/> type, false otherwise.
		/// </returns>
		public static bool IsEnumResolved(Enum enumValue)
		{
			long enumLongValue;
			// An undefined value formats as its number, which parses as a long; a defined member
			// or a flags combination formats as names. This means a combination of defined flags
			// also counts as resolved.
			return !long.TryParse(enumValue.ToString(), out enumLongValue);
		}


		/// <summary>
		///   Resolves the description of all the <see cref="Enum">enumeration</see> bits within a specified 
		///   <see cref="Enum">enumeration value</see> that has a <see cref="FlagsAttribute"/> applied to it.
		///   </summary>
		/// <param name="value">
		///   A collection of all the resource strings specified by a flags <paramref name="value"/>.
		///   </param>
		public static SerializableStringCollection ResolveFlags(Enum value)
		{
			// A null resource manager makes ResolveFlags look one up from the enum's
			// GlobalizedEnumAttribute, falling back to member names if there is none.
			return EnumSupport.ResolveFlags(null, value, true);
		}


		/// <summary>
		///   Resolves the description of all the <see cref="Enum">enumeration</see> bits within a specified 
		///   <see cref="Enum">enumeration value</see> that has a <see cref="FlagsAttribute"/> applied to it.
		///   </summary>
		/// <param name="resourceManager">
		///   The <see cref="ResourceManager"/> to use to resolve the flag value terms.
		/// </param>
		/// <param name="value">
		///   The flags value to resolve.
		/// </param>
		public static SerializableStringCollection ResolveFlags(ResourceManager resourceManager, Enum value)
		{
			return EnumSupport.ResolveFlags(resourceManager, value, true);
		}


		/// <summary>
		///   Resolves the description of all the <see cref="Enum">enumeration</see> bits within a specified 
		///   <see cref="Enum">enumeration value</see> that has a <see cref="FlagsAttribute"/> applied to it.
		///   </summary>
		/// <param name="value">
		///   A collection of all the resource strings specified by a flags <paramref name="value"/>.
		///   </param>
		public static SerializableStringCollection ResolveFlags(ResourceManager resourceManager, Enum value, bool sort)
		{
			try
			{
				if (!EnumSupport.IsFlags(value))
				{
					throw new ArgumentException(CALSANEX.XIA.Support.Resources.EnumSupport.EnumNotFlagsException);
				}

				// An explicit manager takes precedence over the attribute lookup.
				resourceManager = resourceManager ?? EnumSupport.GetResourceManagerInternal(value);

				long valueLongValue = Convert.ToInt64(value);
				SerializableStringCollection resourceStrings = new SerializableStringCollection();
				// A zero value returns an empty collection, so a None member is never listed.
				if (valueLongValue == 0)
				{
					return resourceStrings;
				}

				foreach (Enum bitValue in Enum.GetValues(value.GetType()))
				{
					// Members included in a higher set member are skipped, so only the highest
					// composite is named. For example, Write=3 within Admin=7 yields only Admin.
					// Negative values produce an empty list.
					if (valueLongValue > 0 && EnumSupport.IsFlagSet(value, bitValue) && !EnumSupport.IsHigherFlagSetInternal(value, bitValue))
					{
						string resourceString = resourceManager == null ? Convert.ToString(bitValue) : StringSupport.ResolveString(resourceManager, bitValue);
						resourceStrings.Add(resourceString);
					}
				}
				if (sort)
				{
					// Sorting is applied to the resolved, possibly localised text, not to the
					// numeric order of the members.
					resourceStrings.Sort();
				}

				return resourceStrings;
			}
			catch (Exception ex)
			{
				string typeName = value == null ? "null" : value.GetType().Name;
				throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.ResolveFlagsException, value, typeName, ex.Message), ex);
			}
		}

		/// <summary>
		///   Indicates whether a specified <see cref="Enum">enumeration value</see> has another flag directly mapped on its 
		///   bit mask that is set with a greater value.
		/// </summary>
		/// <param name="source">
		///   The <see cref="Enum">enumeration value</see> to be tested.
		/// </param>
		/// <param name="value">
		///   The <see cref="Enum">enumeration value</see> to be tested for.
		/// </param>
		/// <returns>
		///   True if the <paramref name="source"/> has the <paramref name="value"/> bit mask directly mapped
		///   to another higher bit position; false otherwise.
		/// </returns>
		private static bool IsHigherFlagSetInternal(Enum source, Enum value)
		{
			foreach (Enum bitValue in Enum.GetValues(source.GetType()))
			{

				// Only members with a larger numeric value that both are set in the source and
				// contain the tested value count as higher.
				if (Convert.ToInt64(bitValue) > Convert.ToInt64(value) && EnumSupport.IsFlagSet(source, bitValue) && EnumSupport.IsFlagSet(bitValue, value))
				{
					return true;
				}
			}
			return false;
		}


		/// <summary>
		///   Converts a string representation of an <see cref="Enum"/> member to its enumeration value.
		/// </summary>
		/// <param name="enumType">
		///   The type of <see cref="Enum"/> value to parse the string to.
		/// </param>
		/// <param name="value">
		///   A string containing the value to parse.
		/// </param>      
		/// <param name="defaultValue">
		///   The default value to return if the either the <paramref name="value"/> is not a valid enumeration member.
		///   </param>
		/// <returns>
		///   The <see cref="Enum"/> value of the <paramref name="value"/> if valid; 
		///   the <paramref name="defaultValue"/> otherwise.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		///   <paramref name="enumType">enumType</paramref> value is null.
		///   </exception>
		/// <exception cref="EnumSupportException">
		///   <paramref name="enumType"> enumType</paramref> is not an <see cref="Enum"/>-derived type.
		///   </exception>
		/// <exception cref="EnumSupportException">
		///   An exception not cause by a parse error occurred in the method.  The <see cref="Exception.InnerException">inner exception</see> will
		///   specify the exact cause.
		///   </exception>
		public static Enum TryParse(Type enumType, string value, Enum defaultValue)
		{
			try
			{

				// A null defaultValue throws a NullReferenceException here, which the general
				// handler below logs before returning the null default.
				if (enumType != defaultValue.GetType())
				{
					throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.TryParseInvalidDefaultValueException, value, enumType.FullName, defaultValue.GetType().FullName));
				}

				// A null or empty string yields the default without logging.
				if (string.IsNullOrEmpty(value))
				{
					return defaultValue;
				}

				SerializableStringCollection resourceStrings = new SerializableStringCollection();
				// The input is split on commas, and each part must equal a member name exactly as
				// StringSupport compares. Numeric strings are rejected even though Enum.Parse
				// would accept them.
				resourceStrings.Parse(value, ",");

				foreach (string resourceString in resourceStrings)
				{
					bool elementFound = false;
					foreach (object enumMember in Enum.GetValues(enumType))
					{
						if (StringSupport.Equals(resourceString, Convert.ToString(enumMember)))
						{
							elementFound = true;
							break;
						}
					}
					if (!elementFound)
					{
						return defaultValue;
					}
				}

				// Parsing ignores case, which by then only matters if StringSupport matched
				// case-insensitively.
				return (Enum)Enum.Parse(enumType, value, true);
			}
			catch (EnumSupportException)
			{
				// A mismatched default type is a caller error and propagates; every other failure
				// is logged and returns the default.
				throw;
			}
			catch (Exception ex)
			{
				DiagnosticsSupport.Log(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.TryParseException, value, enumType.FullName, ex.Message));
				return defaultValue;
			}
		}


		/// <summary>
		///   Indicates whether a string value can be parsed as a valid <see cref="Enum"/> value.
		/// </summary>
		/// <param name="enumType">
		///   The <see cref="Type"/> of the enumeration to verify against.
		/// </param>
		/// <param name="value">
		///   The string to be tested.
		///   </param>
		/// <returns>
		///   True if the string value can be parsed as a valid <see cref="Enum"/> value; false otherwise.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		///   <paramref name="enumType"/> value is null.
		///   </exception>
		/// <exception cref="EnumSupportException">
		///   <paramref name="enumType"> enumType</paramref> is not an <see cref="Enum"/>-derived type.
		///   </exception>
		/// <exception cref="EnumSupportException">
		///   An exception occurred in the method.  The <see cref="Exception.InnerException">inner exception</see> will
		///   specify the exact cause.
		///   </exception>
		public static bool CanParse(Type enumType, string value)
		{
			try
			{
				if (enumType == null)
				{
					throw new ArgumentException(CALSANEX.XIA.Support.Resources.EnumSupport.EnumTypeNullException);
				}

				// An empty or null value counts as not parseable.
				if (string.IsNullOrEmpty(value))
				{
					return false;
				}

				SerializableStringCollection resourceStrings = new SerializableStringCollection();
				resourceStrings.Parse(value, ",");

				foreach (string resourceString in resourceStrings)
				{
					bool elementFound = false;
					foreach (object enumMember in Enum.GetValues(enumType))
					{
						if (StringSupport.Equals(resourceString, Convert.ToString(enumMember)))
						{
							elementFound = true;
							break;
						}
					}
					if (!elementFound)
					{
						return false;
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				string typeName = enumType == null ? "null" : enumType.Name;
				// The original exception is not kept as the inner exception, so only its message
				// survives.
				throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.CanParseException, value, typeName, ex.Message));
			}
		}

		/// <summary>
		///   Indicates whether a specified <see cref="Enum"/> value has a <see cref="FlagsAttribute"/> attribute applied to it.
		/// </summary>
		/// <param name="value">
		///   The <see cref="Enum"/> for which to check for the presence of the <see cref="FlagsAttribute"/> attribute.
		///   </param>
		/// <returns>
		///   True if the <paramref name="value"/> has the <see cref="FlagsAttribute"/> attribute applied to it;
		///   false otherwise.
		/// </returns>
		public static bool IsFlags(Enum value)
		{
			if (value == null)
			{
				return false;
			}
			return IsFlags(value.GetType());
		}

		/// <summary>
		///   Indicates whether a specified <see cref="Enum">enumeration value</see> has a <see cref="FlagsAttribute"/> attribute
		///   applied to it.
		///   </summary>
		/// <param name="enumType">
		///   The <see cref="Enum">enumeration type</see> for which to check for the presence of the <see cref="FlagsAttribute"/> attribute.
		///   </param>
		/// <returns>
		///   True if the <paramref name="enumType"/> has the <see cref="FlagsAttribute"/> attribute applied to it;
		///   false otherwise.
		/// </returns>
		public static bool IsFlags(Type enumType)
		{
			if (enumType == null)
			{
				return false;
			}
			// Only the type itself is checked for FlagsAttribute, not inherited attributes.
			return enumType.IsDefined(typeof(FlagsAttribute), false);
		}

		/// <summary>
		///   Returns an array containing the values of the constants in a specified enumerated type.
		/// </summary>
		/// <param name="enumType">
		///   An enumeration type from which to resolve the values.
		///   </param>
		/// <returns>
		///   A array that contains the constant values of the specified enumerated type.
		///   </returns>
		public static SerializableStringCollection GetValues(Type enumType)
		{
			try
			{
				if (enumType == null)
				{
					throw new ArgumentException(CALSANEX.XIA.Support.Resources.EnumSupport.EnumTypeNullException);
				}

				SerializableStringCollection values = new SerializableStringCollection();
				foreach (object enumMember in Enum.GetValues(enumType))
				{
					values.Add(Convert.ToString(enumMember));
				}
				// The names are sorted alphabetically, not by numeric value.
				values.Sort();
				return values;
			}
			catch (Exception ex)
			{
				string typeName = enumType == null ? "null" : enumType.Name;
				throw new EnumSupportException(String.Format(CALSANEX.XIA.Support.Resources.EnumSupport.GetValuesException, typeName, ex.Message));
			}
		}
	}
}
