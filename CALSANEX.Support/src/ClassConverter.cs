using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
    public class ClassConverter
    {
        /// <summary>
        /// Converts the source object into a derived type.
        /// </summary>
        /// <param name="destinationType">The type of the new object expected to be returned.</param>
        public static object ToDerivedType(object source, Type destinationType)
        {
            try
            {
                // --------------------------------------------------------------------
                // Vailidation Processing

                // Validate source object
                if (source == null)
                    throw new ArgumentException(Resources.ClassConverter.ValueNullException);

                // Validate destination Type
                if (destinationType == null)
                    throw new ArgumentException(Resources.ClassConverter.DestinationTypeNullException);

                // Validate destination type is subclassed from the source type
                Type sourceType = source.GetType();
                // IsSubclassOf is strict: the same type fails, and the destination must derive
                // from the source, directly or indirectly.
                if (!destinationType.IsSubclassOf(sourceType))
                    throw new ArgumentException(
                        string.Format(Resources.ClassConverter.DestinationTypeNotDerivedTypeException,
                        destinationType.Name, sourceType.Name));

                // --------------------------------------------------------------------
                // Conversion Processing

                // Build the destination type object
                object result = Activator.CreateInstance(destinationType);

                // Build PropertyInfo lists
                PropertyInfo[] sourceProperties = sourceType.GetProperties();
                
                // Copy each matching property from the source to destination object
                foreach (PropertyInfo sourceProperty in sourceProperties)
                {
                    // Ignore readonly and resource manager properties
                    if (!sourceProperty.CanWrite)
                        continue;
                    if (sourceProperty.PropertyType == typeof(System.Resources.ResourceManager))
                        continue;

                    // Copy property to new object
                    object value = sourceProperty.GetValue(source, null);
                    // The setter comes from the source type and works on the destination because
                    // the destination derives from it. The copy is shallow, so referenced objects
                    // are shared, and fields are not copied.
                    sourceProperty.SetValue(result, value, null);
                }

                // Return the new object
                return result;
            }
            catch (Exception e)
            {
                // Every failure, including the checks above, becomes a ClassConverterException
                // with the original as the inner exception.
                throw new ClassConverterException(
                    string.Format(Resources.ClassConverter.ToDerivedTypeException, e.Message), e);
            }
        }
    }

    [Serializable]
    public class ClassConverterException : Exception
    {
        public ClassConverterException() { }
        public ClassConverterException(string message) : base(message) { }
        public ClassConverterException(string message, Exception inner) : base(message, inner) { }
        protected ClassConverterException(
          SerializationInfo info,
          StreamingContext context) : base(info, context) { }
    }
}
