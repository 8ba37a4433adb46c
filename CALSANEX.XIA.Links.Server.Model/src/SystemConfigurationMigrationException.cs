using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents an exception that ocurred during configuration migration
    /// </summary>
    [Serializable]
    public class SystemConfigurationMigrationException : Exception
    {
        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the SystemConfigurationMigrationException class
        /// </summary>
        public SystemConfigurationMigrationException()
        {
        }

        /// <summary>
        ///   Initializes a new instance of the SystemConfigurationMigrationException class with a specified error message
        /// </summary>
        /// <param name="message">The message that describes the error</param>
        public SystemConfigurationMigrationException(string message) : base(message)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the SystemConfigurationMigrationException class with a specified error message and a reference to the inner exception that is the cause of this exception
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception</param>
        /// <param name="inner">The exception that is the cause of the current exception, or a null reference if no inner exception is specified</param>
        public SystemConfigurationMigrationException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the SystemConfigurationMigrationException class with serialized data
        /// </summary>
        /// <param name="info">The object that holds the serialized object data</param>
        /// <param name="context">The contextual information about the source or destination</param>
        protected SystemConfigurationMigrationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        #endregion
    }
}
