/*
 * Gathers WMI ManagementObject instances into a serializable, List-backed collection that can be
 * filled from a query result or from an array, and copied back out with ToArray.
 */
namespace CALSANEX.XIA.Support
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    [Serializable]
    public class AdvancedManagementObjectCollection : System.Collections.ObjectModel.Collection<ManagementObject>
    {
        public AdvancedManagementObjectCollection()
            : base(new List<ManagementObject>())
        {
        }

        /// <summary>
        /// Copies each object in the result's enumeration order; a null argument makes the foreach
        /// throw.
        /// </summary>
        public AdvancedManagementObjectCollection(ManagementObjectCollection results)
            : base(new List<ManagementObject>())
        {
            foreach (ManagementObject management in results)
            {
                this.Add(management);
            }
        }

        public AdvancedManagementObjectCollection(ManagementObject[] results)
            : base(new List<ManagementObject>())
        {
            foreach (ManagementObject management in results)
            {
                this.Add(management);
            }
        }

        /// <summary>
        /// Sizes the array from the current count, so an empty collection gives a zero-length
        /// array.
        /// </summary>
        public ManagementObject[] ToArray()
        {
            var result = new ManagementObject[this.Items.Count];
            
            this.CopyTo(result, 0);

            return result;
        }
    }
}
