/*
 * Holds one named argument for a PowerShell command, with an optional value and a case-insensitive
 * ordering by name that the parameter collection uses when it sorts.
 */
using System;

using CALSANEX.Support.Resources.PowerShell;

namespace CALSANEX.Support
{
    public class PowerShellCommandParameter : GlobalSerializableBase, IComparable<PowerShellCommandParameter>
    {
        #region Private Fields

        private string _Name = string.Empty;
        private object _Value;

        #endregion

        #region Constructors

        public PowerShellCommandParameter()
        {
            ResourceManagers.Add(PowerShellCommandParameters.ResourceManager);
        }
        /// <summary>
        /// Gives the not-configured resource text when the name is null or empty. Gives the bare
        /// name when there is no value, which ExecuteCommand passes as a switch. Otherwise gives
        /// name, display value and the value's runtime type name in brackets.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(Name))
                return PowerShellCommandParameters.NotConfigured;
            else
            {
                if (Value == null)
                    return Name;
                else
                    return $"{Name}: {StringSupport.GetDisplayValue(Value)} [{Value.GetType().Name}]";
            }
        }

        public PowerShellCommandParameter(string name)
        {
            Name = name;
        }
        public PowerShellCommandParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }
        #endregion

        #region Public Properties

        public string Name
        {
            get => _Name;
            set => _Name = value;
        }
        public object Value
        {
            get => _Value;
            set => _Value = value;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Compares names ignoring case, so "Name" and "name" rank equal. The collection's Sort
        /// relies on this.
        /// </summary>
        public int CompareTo(PowerShellCommandParameter other)
        {
            return string.Compare(Name, other.Name, true);
        }
        #endregion
    }
}
