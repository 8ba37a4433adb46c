/*
 * Serves a one-time download of binary data that other code has placed in application state. A
 * request names the entry by Identifier and the download by FileName. The handler requires an
 * authenticated request and checks that the entry is a BinaryDataHandlerObject owned by the
 * current user and holding data. It then removes the entry and hands the data to
 * WebSupport.WriteData. Any failure is logged, and its message is written back as HTML-encoded
 * text.
 */
namespace CALSANEX.XIA.Support
{
    using System;
    using System.Globalization;
    using System.Web;
    using System.Web.SessionState;

    public class BinaryDataHandler : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpApplicationState application = context.Application;
            HttpResponse response = context.Response;

            try
            {
                DiagnosticsSupport.Log(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.BinaryDataHandler.RenderingData, SecuritySupport.CurrentPrincipal.Identity.Name));

                // Anonymous requests fail here, before any parameter or application-state lookup.
                if (request.IsAuthenticated == false)
                {
                    throw new InvalidOperationException(CALSANEX.XIA.Support.Resources.BinaryDataHandler.NotAuthenticatedException);
                }

                string identifier = request.Params["Identifier"];
                string filename = request.Params["FileName"];

                if (string.IsNullOrEmpty(identifier))
                {
                    throw new ArgumentException(CALSANEX.XIA.Support.Resources.BinaryDataHandler.NoIdentifierSpecifiedException);
                }

                if (string.IsNullOrEmpty(filename))
                {
                    throw new ArgumentException(CALSANEX.XIA.Support.Resources.BinaryDataHandler.NoFileNameSpecifiedException);
                }

                if (application[identifier] == null)
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.BinaryDataHandler.NoDataFoundException, identifier));
                }

                // Kept apart from the null check so a missing entry and an entry of another type
                // report different messages.
                if ((application[identifier] is BinaryDataHandlerObject) == false)
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.BinaryDataHandler.BinaryDataHandlerObjectInvalidException, identifier));
                }

                BinaryDataHandlerObject bridgeObject = (BinaryDataHandlerObject)application[identifier];

                // The entry is bound to its Username, so a different signed-in user is refused
                // even with the right identifier.
                if (StringSupport.Equals(bridgeObject.Username, SecuritySupport.CurrentPrincipal.Identity.Name) == false)
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.BinaryDataHandler.InvalidUsernameException, SecuritySupport.CurrentPrincipal.Identity.Name));
                }

                if (bridgeObject.Data == null)
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.BinaryDataHandler.DataInvalidException, identifier));
                }

                // Removed before writing, so each entry can be downloaded once; a repeated request
                // with the same identifier fails with the no-data message.
                application.Remove(identifier);
                WebSupport.WriteData(bridgeObject.Data, filename);
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Only the message reaches the client, HTML-encoded, while the full exception text
                // goes to the log; a ThreadAbortException is caught separately and ignored.
                DiagnosticsSupport.Log(ex.ToString());
                response.Write(HttpUtility.HtmlEncode(ex.Message));
            }
        }

        /// <summary>
        /// False makes ASP.NET create a new handler instance for each request rather than reusing
        /// one.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
