/*
 * Builds an instance of a type derived from the source object's runtime type and copies the
 * source's public properties onto it. Any failure, including the argument checks, is rethrown as a
 * ClassConverterException with the original as inner exception.
 */
using System;
using System.Reflection;

namespace CALSANEX.XIA.Support
{
	public class ClassConverter
	{
		#region Methods

		/// <summary>
		/// Returns a instance of the given destination type from the source object
		/// </summary>
		/// <param name="source"></param>
		/// <param name="destinationType">a derive type of the object source</param>
		/// <returns></returns>
		public static object ToDerivedType(object source, Type destinationType)
		{
			try
			{
				if (source == null)
				{
					throw new ArgumentException(Resources.ClassConverter.ValueNullException);
				}
				if (destinationType == null)
				{
					throw new ArgumentException(Resources.ClassConverter.DestinationTypeNullException);
				}
				Type sourceType = source.GetType();

				// IsSubclassOf is strict, so the source's own type is rejected as well: for a
				// source of type Animal, Dog : Animal passes but Animal fails.
				if (!destinationType.IsSubclassOf(sourceType))
				{
					throw new ArgumentException(
						String.Format(
							Resources.ClassConverter.DestinationTypeNotDerivedTypeException,
							destinationType.Name, 
							sourceType.Name));
				}

				// Requires a public parameterless constructor on destinationType.
				object destination = Activator.CreateInstance(destinationType);

				//get the properties of the source type
				PropertyInfo[] destinationProperties = sourceType.GetProperties();

				// The properties come from the source type, which the destination inherits, so
				// each applies to the new instance; properties declared only on the derived type
				// keep their constructor values.
				foreach (PropertyInfo destinationProperty in destinationProperties)
				{
					if (destinationProperty.CanWrite)
					{
						if (destinationProperty.PropertyType != typeof(System.Resources.ResourceManager))
						{
							object destinationValue = destinationProperty.GetValue(source, null);
							// Reference-type values are assigned by reference, so source and
							// destination then share those objects.
							destinationProperty.SetValue(destination, destinationValue, null);
						}
					}
				}
				return destination;
			}
			catch (Exception exception)
			{
				throw new ClassConverterException(String.Format(Resources.ClassConverter.ToDerivedTypeException, exception.Message), exception);
			}
		}

		#endregion
	}
}
