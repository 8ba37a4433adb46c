using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using CALSANEX.Support.Resources.PowerShell;

namespace CALSANEX.Support
{
    /// <summary>
    /// Represents a collection of PowerShell command parameters.
    /// </summary>
    [Serializable]
    [Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
    public class PowerShellCommandParameterCollection : Collection<PowerShellCommandParameter>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerShellCommandParameterCollection"/> class.
        /// </summary>
        public PowerShellCommandParameterCollection()
            : base(new List<PowerShellCommandParameter>())
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Gets all parameters as a string.
        /// </summary>
        /// <returns><see cref="String"/> containing all the parameters.</returns>
        public override string ToString()
        {
            // Each parameter is formatted by its own ToString, in insertion order, and joined by
            // SerializableStringCollection. ExecuteCommand logs this text when logging is on.
            var parameters = new SerializableStringCollection();

            foreach (var parameter in this)
            {
                // parameter must not be null; Add accepts null entries through the base
                // collection.
                parameters.Add(parameter.ToString());
            }

            // Insertion order is also the order in which ExecuteCommand adds the parameters to the
            // command.
            return (parameters.ToString());
        }

        /// <summary>
        /// Adds a command parameter.
        /// </summary>
        /// <param name="name">Name of the parameter.</param>
        public void Add(string name)
        {
            // Create the parameter
            var parameter = new PowerShellCommandParameter(name);

            // Add it
            this.Add(parameter);
        }

        /// <summary>
        /// Adds a command parameter.
        /// </summary>
        /// <param name="name">Name of the parameter.</param>
        /// <param name="value">Value of the parameter.</param>
        public void Add(string name, object value)
        {
            // Create the parameter
            var parameter = new PowerShellCommandParameter(name, value);

            // Add it
            this.Add(parameter);
        }

        /// <summary>
        /// Sorts the collection.
        /// </summary>
        public void Sort()
        {
            ((List<PowerShellCommandParameter>)Items).Sort();
        }

        #endregion
    }
}
