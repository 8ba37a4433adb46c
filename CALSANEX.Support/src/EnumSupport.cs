/*
 * Helpers for enum values: they look up localized display text through a resource manager named by
 * GlobalizedEnumAttribute, split [Flags] values into their distinct named members, parse strings
 * with a fallback, and test raw bits. Many public methods wrap any failure in
 * EnumSupportException, with the enum type and the inner message, so callers catch one exception
 * type. The flag methods share IsFlagSet and IsHigherFlagSetInternal: a member is reported only
 * when no larger member that contains it is also set, so composite members hide their parts.
 * TryParse and CanParse split comma lists and check each token against member names before any
 * Enum.Parse.
 */
using System;
using System.Globalization;
using System.Resources;

namespace CALSANEX.Support
{
	public static class EnumSupport
	{
		/// <summary>
		/// Returns false when the enum type carries no GlobalizedEnumAttribute; otherwise
		/// StringSupport decides whether the resources hold an entry for this value. A resource set
		/// that cannot be found surfaces as an exception from GetResourceManagerInternal and is
		/// rewrapped here.
		/// </summary>
		public static bool CanResolveEnumValue(Enum value)
		{
			try
			{
				ResourceManager resourceManager = GetResourceManagerInternal(value);
				if(resourceManager == null) return false;
				return StringSupport.CanResolveString(resourceManager, value);
			}
			catch(Exception ex)
			{
				// A null value reaches this catch, because GetResourceManagerInternal calls
				// GetType on it, so the message names the type as "null".
				string enumType = value == null ? "null" : value.GetType().Name;
				throw new EnumSupportException(string.Format(Resources.EnumSupport.CanResolveEnumValueException, enumType, ex.Message), ex);
			}
		}
		/// <summary>
		/// For a type that is not globalized this falls back to Convert.ToString, which gives the
		/// member name, or the number when the value is undefined.
		/// </summary>
		public static string ResolveEnumValue(Enum value)
		{
			// Lookup using internal resource manager...
			try
			{
				ResourceManager resourceManager = GetResourceManagerInternal(value);
				if(resourceManager == null) return Convert.ToString(value);
				return StringSupport.ResolveString(resourceManager, value);
			}
			catch(Exception ex)
			{
				string enumType = value == null ? "null" : value.GetType().Name;
				throw new EnumSupportException(string.Format(Resources.EnumSupport.ResolveEnumValueException, enumType, ex.Message), ex);
			}
		}
		public static ResourceManager GetResourceManager(Enum value)
		{
			try
			{
				return GetResourceManagerInternal(value);
			}
			catch(Exception ex)
			{
				throw new EnumSupportException(string.Format(Resources.EnumSupport.GetResourceManagerException, value.GetType().Name, ex.Message), ex);
			}
		}
		/// <summary>
		/// Reads the GlobalizedEnumAttribute declared directly on the type (inherit is false) and
		/// builds a ResourceManager over the enum's own assembly, so the resources must live beside
		/// the enum.
		/// </summary>
		private static ResourceManager GetResourceManagerInternal(Enum value)
		{
			// Lookup using internal resource manager...
			Type type = value.GetType();
			object[] attributes = type.GetCustomAttributes(typeof(GlobalizedEnumAttribute), false);

			// Check for attribute
			GlobalizedEnumAttribute globalized = (attributes == null || attributes.Length == 0) ? null : (GlobalizedEnumAttribute)attributes[0];
			if(globalized == null) return null;

			// Enumeration is globalized..
			ResourceManager resourceManager = new ResourceManager(globalized.ResourceManagerBaseName, type.Assembly);
			// The arguments are createIfNotExists true and tryParents false, so for a culture such
			// as fr-FR the neutral fr set is not consulted; the next line tries the invariant set
			// explicitly instead.
			ResourceSet resourceSet = resourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, false);
			if(resourceSet == null) resourceSet = resourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false);
			// Both lookups failed; the ArgumentException names the base name, and each public
			// caller rewraps it.
			if(resourceSet == null) throw new ArgumentException(string.Format(Resources.EnumSupport.ResourceManagerNotFoundException, globalized.ResourceManagerBaseName));
			return resourceManager;
		}
		/// <summary>
		/// Treats the values as permission sets: the result is true when source holds every flag of
		/// destination. Example with Read=1, Write=2, All=3: source All with destination Write
		/// gives true; source Read with destination All gives false, because Write is set in All
		/// but not in Read and no larger set member of Read contains it. Values of different enum
		/// types give false instead of throwing.
		/// </summary>
		public static bool IsEqualOrGreater(Enum sourceValue, Enum destinationValue)
		{
			// Check for mismatched types..
			try
			{
				// Protect against mismatched enums
				if(sourceValue.GetType() != destinationValue.GetType()) return false;

				// Check for easy match
				if(sourceValue.Equals(destinationValue)) return true;

				// Iterate all enumerations
				Array values = Enum.GetValues(destinationValue.GetType());
				foreach(Enum value in values)
				{
					if(IsFlagSet(destinationValue, value) &&!IsFlagSet(sourceValue, value))
					{
						// Check for higher valued enums..
						if(!IsHigherFlagSetInternal(sourceValue, value))
						{
							return false;
						}
					}
				}
				return true;
			}
			catch(Exception ex)
			{
				throw new EnumSupportException(string.Format(Resources.EnumSupport.IsEqualOrGreaterException, sourceValue, destinationValue, ex.Message), ex);
			}
		}

		/// <summary>
		/// True only when every bit of flagValue is present, so a zero flagValue always gives true.
		/// </summary>
		public static bool IsBitSet(int value, int flagValue)
		{
			return (value & flagValue) == flagValue;
		}
		public static bool IsBitSet(long value, long flagValue)
		{
			return (value & flagValue) == flagValue;
		}
		public static bool IsBitSet(ulong value, ulong flagValue)
		{
			return (value & flagValue) == flagValue;
		}
		public static int SetBit(int value, int flagValue)
		{
			// Is the flag currently set?
			if(IsBitSet(value, flagValue)) return value;

			// Apply the flag...
			return value = value | flagValue;
		}
		/// <summary>
		/// Subtraction equals clearing only because it runs when all the bits are set. Example:
		/// value 7 with flag 5 gives 2, while value 6 with flag 5 returns 6 unchanged because bit 1
		/// is missing.
		/// </summary>
		public static int UnsetBit(int value, int flagValue)
		{
			// Is the flag currently set?
			if(!IsBitSet(value, flagValue)) return value;

			// Revoke the flag...
			return value = value - flagValue;
		}
		/// <summary>
		/// Convert.ToUInt32 throws OverflowException for a negative position, and that exception is
		/// wrapped like any other.
		/// </summary>
		public static bool IsBitPositionSet(int value, int position)
		{
			try
			{
				return IsBitPositionSetInternal(NumericSupport.ConvertSignedInteger(value), Convert.ToUInt32(position));
			}
			catch(Exception ex)
			{
				throw new EnumSupportException(string.Format(Resources.EnumSupport.IsBitPositionSetException, value, position, ex.Message), ex);
			}
		}
		public static bool IsBitPositionSet(uint value, uint position)
		{
			try
			{
				return IsBitPositionSetInternal(value, position);
			}
			catch(Exception ex)
			{
				throw new EnumSupportException(string.Format(Resources.EnumSupport.IsBitPositionSetException, value, position, ex.Message), ex);
			}
		}
		/// <summary>
		/// Positions are 1-based: position 1 tests the value 1 and position 3 tests 4. Position 0
		/// throws, and a position above 32 gives 2^32, which makes Convert.ToUInt32 throw
		/// OverflowException.
		/// </summary>
		public static bool IsBitPositionSetInternal(uint value, uint position)
		{
			// http://www.42matters.com/index.php?page=enum_and_bitflags
			if(position <= 0) throw new InvalidOperationException(Resources.EnumSupport.PositionZeroInvalidException);
			uint comparisonValue = Convert.ToUInt32(Math.Pow(2, position - 1)); 
			return (value & comparisonValue) == comparisonValue;
		}
		/// <summary>
		/// Both arguments must be non-null and of the same enum type. Values are compared as Int64,
		/// so a ulong-based member above long.MaxValue makes Convert.ToInt64 throw, and that
		/// exception is wrapped.
		/// </summary>
		public static bool IsFlagSet(Enum value, Enum flag)
		{
			// Return bitwise expression result
			try
			{
				if(value == null) throw new ArgumentException(Resources.EnumSupport.ValueNullException);
				if(flag == null) throw new ArgumentException(Resources.EnumSupport.FlagNullException);
				if(value.GetType() != flag.GetType()) throw new ArgumentException(string.Format(Resources.EnumSupport.EnumTypeMismatch, value.GetType().Name, flag.GetType().Name));

				// http://forums.asp.net/p/1277199/2640894.aspx
				long valueAsLong = Convert.ToInt64(value);
				long flagAsLong = Convert.ToInt64(flag);

				// If value = -1, what are we supposed to return?
				// http://msdn.microsoft.com/en-us/library/96tcccz0.aspx
				if(valueAsLong < 0 && flagAsLong > 0) return false;
				// Any flag with a negative value returns false above; otherwise all bits of the
				// flag must be present, so a zero-valued member counts as set in every
				// non-negative value.
				return (valueAsLong & flagAsLong) == flagAsLong;
			}
			catch(Exception ex)
			{
				throw new EnumSupportException(string.Format(Resources.EnumSupport.IsFlagSetException, value, flag, ex.Message), ex);
			}
		}
		public static Enum TryConvertValue(Type enumType, int value, Enum defaultValue)
		{
			// Enum.ToObject accepts undefined numbers, so IsEnumResolved decides whether the
			// default is used; a [Flags] combination such as 3 in a Read=1, Write=2 enum renders
			// as "Read, Write" and is kept.
			Enum member = (Enum)Enum.ToObject(enumType, value);
			if(!IsEnumResolved(member)) return defaultValue;
			return member;
		}
		public static Enum TryConvertValue(Type enumType, uint value, Enum defaultValue)
		{
			Enum member = (Enum)Enum.ToObject(enumType, value);
			if(!IsEnumResolved(member)) return defaultValue;
			return member;
		}
		public static bool IsValueDefined(Type enumType, int value)
		{
			return IsEnumResolved((Enum)Enum.ToObject(enumType, value));
		}
		public static bool IsValueDefined(Type enumType, uint value)
		{
			return IsEnumResolved((Enum)Enum.ToObject(enumType, value));
		}
		/// <summary>
		/// Relies on Enum.ToString writing plain digits when a value maps to no member or member
		/// combination. Example: an undefined 7 gives "7", which parses as Int64, so the result is
		/// false; "-1" parses too.
		/// </summary>
		public static bool IsEnumResolved(Enum enumValue)
		{
			long checkValue;
			return !Int64.TryParse(enumValue.ToString(), out checkValue);
		}
		public static SerializableStringCollection ResolveFlags(Enum value)
		{
			return ResolveFlags(null, value, true);
		}
		public static SerializableStringCollection ResolveFlags(ResourceManager resourceManager, Enum value)
		{
			return ResolveFlags(resourceManager, value, true);
		}
		/// <summary>
		/// Uses the given resource manager or, when it is null, the type's own; when neither exists
		/// it uses member names. A zero value returns an empty collection without listing a zero
		/// member, and a negative value also ends empty because of the valueAsLong &gt; 0 test.
		/// Example with Read=1, Write=2, All=3 and value 3: Read and Write are skipped because All
		/// is set and contains them, so the result is just "All".
		/// </summary>
		public static SerializableStringCollection ResolveFlags(ResourceManager resourceManager, Enum value, bool sort)
		{
			try
			{
				// Protect against non-flag enums..
				if(!IsFlags(value)) throw new ArgumentException(Resources.EnumSupport.EnumNotFlagsException);

				// Obtain sources
				resourceManager = resourceManager ?? GetResourceManagerInternal(value);
				long valueAsLong = Convert.ToInt64(value);
				SerializableStringCollection collection = new SerializableStringCollection();
				if(valueAsLong == 0) return collection;

				// Iterate all enumerations
				Array values = Enum.GetValues(value.GetType());
				foreach(Enum member in values)
				{
					// Do not check for zero..
					if(valueAsLong > 0 && IsFlagSet(value, member))
					{
						// Check for higher valued enums..
						if(!IsHigherFlagSetInternal(value, member))
						{
							string resolved = resourceManager == null ? Convert.ToString(member) : StringSupport.ResolveString(resourceManager, member);
							collection.Add(resolved);
						}
					}
				}
				if(sort) collection.Sort();
				return collection;
			}
			catch(Exception ex)
			{
				string enumType = value == null ? "null" : value.GetType().Name;
				throw new EnumSupportException(string.Format(Resources.EnumSupport.ResolveFlagsException, value, enumType, ex.Message), ex);
			}
		}
		/// <summary>
		/// Same decomposition as ResolveFlags, but it always yields member names and never consults
		/// resources.
		/// </summary>
		public static SerializableStringCollection GetFlagValues(Enum value)
		{
			return GetFlagValues(value, true);
		}
		public static SerializableStringCollection GetFlagValues(Enum value, bool sort)
		{
			try
			{
				// Protect against non-flag enums..
				if(!IsFlags(value)) throw new ArgumentException(Resources.EnumSupport.EnumNotFlagsException);

				// Obtain sources
				long valueAsLong = Convert.ToInt64(value);
				SerializableStringCollection collection = new SerializableStringCollection();
				if(valueAsLong == 0) return collection;

				// Iterate all enumerations
				Array values = Enum.GetValues(value.GetType());
				foreach(Enum member in values)
				{
					// Do not check for zero..
					if(valueAsLong > 0 && IsFlagSet(value, member))
					{
						// Check for higher valued enums..
						if(!IsHigherFlagSetInternal(value, member))
						{
							collection.Add(Convert.ToString(member));
						}
					}
				}
				if(sort) collection.Sort();
				return collection;
			}
			catch(Exception ex)
			{
				string enumType = value == null ? "null" : value.GetType().Name;
				throw new EnumSupportException(string.Format(Resources.EnumSupport.GetFlagValuesException, value, enumType, ex.Message), ex);
			}
		}
		/// <summary>
		/// Scans only members numerically larger than value; it returns true when one of them is
		/// set in source and itself contains value, which is how composite members hide their
		/// parts.
		/// </summary>
		private static bool IsHigherFlagSetInternal(Enum source, Enum value)
		{
			Array values = Enum.GetValues(source.GetType());
			foreach(Enum check in values)
			{
				// Once we find a higher value, it must be set for us to ignore..
				if(Convert.ToInt64(check) > Convert.ToInt64(value))
				{
					// Is the higher value set for this check enumeration
					if(IsFlagSet(source, check) && IsFlagSet(check, value))
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// A default of the wrong type throws an EnumSupportException, which the first catch
		/// rethrows. Other failures are logged and give the default; a null defaultValue also ends
		/// in the general catch and returns null. Each comma token must match a member name, so a
		/// numeric string such as "2" matches no name and returns the default rather than reaching
		/// Enum.Parse.
		/// </summary>
		public static Enum TryParse(Type enumType, string value, Enum defaultValue)
		{
			try
			{
				// Protect against mismatch..
				if(enumType != defaultValue.GetType()) throw new EnumSupportException(string.Format(Resources.EnumSupport.TryParseInvalidDefaultValueException, value, enumType.FullName, defaultValue.GetType().FullName));

				// Protect against empty..
				if(string.IsNullOrEmpty(value)) return defaultValue;

				// Parse out potential flags
				SerializableStringCollection values = new SerializableStringCollection();
				values.Parse(value, ",");

				// Check each value..
				foreach(string check in values)
				{
					bool found = false;
					foreach(Enum member in Enum.GetValues(enumType))
					{
						if(StringSupport.Equals(check, Convert.ToString(member)))
						{
							found = true;
							break;
						}
					}

					// If we did not find the Enum...
					if(!found) return defaultValue;
				}
				return (Enum)Enum.Parse(enumType, value, true);
			}
			catch(EnumSupportException)
			{
				throw;
			}
			catch(Exception ex)
			{
				DiagnosticsSupport.Log(string.Format(Resources.EnumSupport.TryParseException, value, enumType.FullName, ex.Message));
				return defaultValue;
			}
		}
		/// <summary>
		/// Runs the same token check as TryParse but never calls Enum.Parse. An empty value gives
		/// false, while a null type throws, wrapped without an inner exception.
		/// </summary>
		public static bool CanParse(Type enumType, string value)
		{
			try
			{
				// Protect against not passing in a type...
				if(enumType == null) throw new System.ArgumentException(Resources.EnumSupport.EnumTypeNullException);

				// Protect against empty..
				if(string.IsNullOrEmpty(value)) return false;

				// Parse out potential flags
				SerializableStringCollection values = new SerializableStringCollection();
				values.Parse(value, ",");

				// Check each value..
				foreach(string check in values)
				{
					bool found = false;
					foreach(Enum member in Enum.GetValues(enumType))
					{
						if(StringSupport.Equals(check, Convert.ToString(member)))
						{
							found = true;
							break;
						}
					}

					// If we did not find the Enum...
					if(!found)  return false;
				}

				// We found all the necessary enum values...
				return true;
			}
			catch(Exception ex)
			{
				string type = enumType == null ? "null" : enumType.Name;
				throw new EnumSupportException(string.Format(Resources.EnumSupport.CanParseException, value, type, ex.Message));
			}
		}
		/// <summary>
		/// Counts only a FlagsAttribute declared directly on the type; a null value gives false.
		/// </summary>
		public static bool IsFlags(Enum value)
		{
			if(value == null) return false;
			return IsFlags(value.GetType());
		}
		public static bool IsFlags(Type enumType)
		{
			if(enumType == null) return false;
			return enumType.IsDefined(typeof(FlagsAttribute), false);
		}
		/// <summary>
		/// Lists the member names of the type and sorts them with the collection's Sort, so the
		/// order does not follow the numeric values.
		/// </summary>
		public static SerializableStringCollection GetValues(Type enumType)
		{
			try
			{
				if(enumType == null) throw new ArgumentException(Resources.EnumSupport.EnumTypeNullException);

				// Translate list
				SerializableStringCollection collection = new SerializableStringCollection();
				foreach(Enum value in Enum.GetValues(enumType)) collection.Add(Convert.ToString(value));
				collection.Sort();
				return collection;
			}
			catch(Exception ex)
			{
				string type = enumType == null ? "null" : enumType.Name;
				throw new EnumSupportException(string.Format(Resources.EnumSupport.GetValuesException, type, ex.Message));
			}
		}
    }
}
