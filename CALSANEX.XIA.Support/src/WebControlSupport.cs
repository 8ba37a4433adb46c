/*
 * Reports whether any WebControl ancestor of a web control is disabled, wrapping every failure
 * with the control's ID.
 */
namespace CALSANEX.XIA.Support
{
    using System;
    using System.Globalization;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using CALSANEX.Support;

    public static class WebControlSupport
    {
        public static bool IsEnabled(WebControl webControl)
        {
            try
            {
                if (webControl == null)
                {
                    throw new ArgumentException(CALSANEX.XIA.Support.Resources.WebControlSupport.ControlNotSpecifiedException);
                }

                // The walk starts at the parent, so the control's own Enabled flag is not
                // consulted.
                Control control = webControl.Parent;

                // Stops at the first ancestor that is not a WebControl, such as a plain Control or
                // the Page, and ancestors above it are not checked.
                while (control is WebControl)
                {
                    if (((WebControl)control).Enabled == false)
                    {
                        return false;
                    }

                    control = control.Parent;
                }

                return true;
            }
            catch (Exception ex)
            {
                // A null argument reaches here from the check above and is reported as "null".
                string id = (webControl == null) ? "null" : webControl.ID;
                throw new WebControlSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.WebControlSupport.IsEnabledException, id, ex.Message), ex);
            }
        }
    }
}
