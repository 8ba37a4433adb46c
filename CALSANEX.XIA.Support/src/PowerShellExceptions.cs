/*
 * Defines four exception types, named for PowerShell command, connection and runspace errors and
 * process token errors, each deriving directly from Exception and passing every constructor
 * argument unchanged to it. They share no base class other than Exception, so a handler must name
 * each type or catch Exception itself.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
    /// <summary>
    /// The Serializable attribute and the SerializationInfo constructor together let the runtime
    /// rebuild instances on deserialization, so both are needed.
    /// </summary>
    [Serializable]
    public class PowerShellCommandException : Exception
    {
        public PowerShellCommandException()
        {
        }

        public PowerShellCommandException(string message) : base(message)
        {
        }

        /// <summary>
        /// Wraps a lower-level error so it stays reachable through InnerException.
        /// </summary>
        public PowerShellCommandException(string message, Exception inner) : base(message,inner)
        {
        }

        protected PowerShellCommandException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class PowerShellConnectionException : Exception
    {
        public PowerShellConnectionException()
        {
        }

        public PowerShellConnectionException(string message) : base(message)
        {
        }

        public PowerShellConnectionException(string message, Exception inner) : base(message, inner)
        {
        }

        protected PowerShellConnectionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class PowerShellRunspaceSupportException : Exception
    {
        public PowerShellRunspaceSupportException()
        {
        }

        public PowerShellRunspaceSupportException(string message) : base(message)
        {
        }

        public PowerShellRunspaceSupportException(string message, Exception inner) : base(message,inner)
        {
        }

        protected PowerShellRunspaceSupportException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class ProcessTokenSupportException : Exception
    {
        public ProcessTokenSupportException()
        {
        }

        public ProcessTokenSupportException(string message) : base(message)
        {
        }

        public ProcessTokenSupportException(string message, Exception inner) : base(message,inner)
        {
        }

        /// <summary>
        /// Unlike in the other three types, this deserialization constructor is public, so any code
        /// may call it.
        /// </summary>
        public ProcessTokenSupportException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
