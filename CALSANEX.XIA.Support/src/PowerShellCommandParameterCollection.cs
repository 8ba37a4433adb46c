/*
 * Keeps an ordered, designer-editable list of command parameters that ExecuteCommand turns into
 * arguments. It adds by name or name and value, sorts in place, and sums itself up as one string
 * for the execution log.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using CALSANEX.XIA.Support.Resources.PowerShell;

namespace CALSANEX.XIA.Support
{
    [Serializable]
    [Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class PowerShellCommandParameterCollection : Collection<PowerShellCommandParameter>
    {
        #region Constructors

        /// <summary>
        /// The base is given a List so that Sort can cast Items back to List. A different backing
        /// list would make that cast fail.
        /// </summary>
        public PowerShellCommandParameterCollection()
            : base(new List<PowerShellCommandParameter>())
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Formats each parameter through its own ToString and lets SerializableStringCollection
        /// join them. ExecuteCommand writes this text to the log when logging is on.
        /// </summary>
        public override string ToString()
        {
            var commandParameters = new SerializableStringCollection();

            foreach (var commandParameter in this)
                commandParameters.Add(commandParameter.ToString());

            return commandParameters.ToString();
        }

        public void Add(string name)
        {
            var parameter = new PowerShellCommandParameter(name);

            Add(parameter);
        }
        public void Add(string name, object value)
        {
            var parameter = new PowerShellCommandParameter(name, value);

            Add(parameter);
        }
        /// <summary>
        /// Sorts in place by CompareTo, so by name ignoring case. List.Sort is unstable, so entries
        /// with equal names may swap places.
        /// </summary>
        public void Sort()
        {
            ((List<PowerShellCommandParameter>)Items).Sort();
        }
        #endregion
    }
}
