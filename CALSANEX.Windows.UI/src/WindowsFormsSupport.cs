using System;
using System.Reflection;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// Help support for the controls of this library.
    /// </summary>
    public static class WindowsFormsSupport
    {
        /// <summary>
        /// Returns the first help provider held by the control or one of its parents, the form
        /// included, or null when none holds one. A designer keeps its help provider in a field
        /// of the form, so the fields are searched.
        /// </summary>
        public static HelpProvider GetHelpProvider(Control control)
        {
            for (Control current = control; current != null; current = current.Parent)
            {
                for (Type type = current.GetType(); type != null && type != typeof(Control); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!typeof(HelpProvider).IsAssignableFrom(field.FieldType)) continue;

                        HelpProvider helpProvider = (HelpProvider)field.GetValue(current);
                        if (helpProvider != null) return helpProvider;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the help namespace of the help provider found for the control, or an empty
        /// string when there is none.
        /// </summary>
        public static string GetHelpNamespace(Control control)
        {
            HelpProvider helpProvider = GetHelpProvider(control);
            return (helpProvider == null || helpProvider.HelpNamespace == null ? string.Empty : helpProvider.HelpNamespace);
        }
    }
}
