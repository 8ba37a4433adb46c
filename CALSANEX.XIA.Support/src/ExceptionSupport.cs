using System;
using System.Net;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml;

using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{

	/// <summary>
	///   Provides method for working with exceptions.
	/// </summary>
	public class ExceptionSupport
	{

		/// <summary>
		///   Creates a <see cref="SoapException"/> object based on a specified <see cref="Exception"/> object.
		/// </summary>
		/// <param name="ex">
		///   The base <see cref="Exception"/> for the <see cref="SoapException"/> object.
		/// </param>
		/// <returns>
		///   A <see cref="SoapException"/> object based on the specified <see cref="Exception"/> object with an empty
		///   fault code.
		/// </returns>
		public static SoapException CreateSoapException(Exception ex)
		{
			// An empty fault code still produces an empty FaultCode element in the detail.
			return CreateSoapException(ex, string.Empty);
		}

		/// <summary>
		///   Creates a <see cref="SoapException"/> object based on a specified <see cref="Exception"/> object.
		/// </summary>
		/// <param name="ex">
		///   The base <see cref="Exception"/> for the <see cref="SoapException"/> object.
		/// </param>
		/// <param name="faultCode">
		///   A web server fault code to reference the client programatically.
		/// </param>
		/// <returns>
		///   A <see cref="SoapException"/> object based on the specified <see cref="Exception"/> object.
		/// </returns>
		public static SoapException CreateSoapException(Exception ex, string faultCode)
		{
			// Create a document to hold the detail node.
			XmlDocument doc = new XmlDocument();

			// Create the detail node.
			XmlNode soapExceptionNode = doc.CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace);

			// Create elements to hold the exception type for full namespace and the fault code as defined by the caller.
			XmlNode exceptionTypeNode = doc.CreateNode(XmlNodeType.Element, "ExceptionType", string.Empty);
			// Only the short type name is sent, without the namespace.
			exceptionTypeNode.InnerText = ex.GetType().Name;

			XmlNode faultCodeNode = doc.CreateNode(XmlNodeType.Element, "FaultCode", string.Empty);
			// The faultCode becomes the element's text; a null faultCode leaves the element empty.
			faultCodeNode.InnerText = faultCode;

			// Add the child nodes.
			soapExceptionNode.AppendChild(exceptionTypeNode);
			// The detail element must use SoapException.DetailElementName, or the SoapException
			// constructor rejects it.
			soapExceptionNode.AppendChild(faultCodeNode);

			// Get the URI of the current request.
			string absoluteUri = HttpContext.Current.Request.Url.AbsoluteUri;

			// The fault is always marked as a client fault, and this call requires an active
			// HttpContext; outside a web request HttpContext.Current is null and this throws.
			return new SoapException(ex.Message, SoapException.ClientFaultCode, absoluteUri, soapExceptionNode);
		}

		/// <summary>
		///   Indicates whether a specified exception, or any of its inner exception's, is of a specified type.
		/// </summary>
		/// <param name="ex">
		///   The <see cref="Exception"/> to be tested.
		/// </param>
		/// <param name="exceptionType">
		///   The type of exception to test for.
		/// </param>
		/// <returns>
		///   True if the exception or any inner exception is of the specified type; false otherwise.
		///   </returns>
		public static bool ContainsExceptionType(Exception ex, Type exceptionType)
		{
			// The match is on the exact type; subclasses of exceptionType do not count.
			return FindInnerExceptionByType(ex, exceptionType) != null;
		}

		/// <summary>
		///   Queries a specified <see cref="Exception"/> for a specific inner <see cref="Exception"/>.
		/// </summary>
		/// <param name="ex">
		///   The outer <see cref="Exception"/> from this first search commences.
		///   </param>
		/// <param name="exceptionType">
		///   The type of exception to search for.
		/// </param>
		/// <returns>
		///   The first type of exception that is specified, starting with the outer exception through all inner exceptions;
		///   null if no search result was found.
		///   </returns>
		public static Exception FindInnerExceptionByType(Exception ex, Type exceptionType)
		{
			return FindInnerExceptionByType(ex, exceptionType, false);
		}

		/// <summary>
		///   Queries a specified <see cref="Exception"/> for a specific inner <see cref="Exception"/> and returns the last exception
		///   in the branch if not found.
		/// </summary>
		/// <param name="ex">
		///   The outer <see cref="Exception"/> from this first search commences.
		///   </param>
		/// <param name="exceptionType">
		///   The type of exception to search for.
		/// </param>
		/// <param name="returnLastIfNotFound">
		///   True to return the last inner exception if the inner exception type was not not found; false otherwise.
		///   </param>
		/// <returns>
		///   The first type of exception that is specified, starting with the outer exception through all inner exceptions;
		///   The last inner exception encountered if <paramref name="returnLastIfNotFound"/> is true and no exception was found;
		///   null if no search result was found.
		///   </returns>
		public static Exception FindInnerExceptionByType(Exception ex, Type exceptionType, bool returnLastIfNotFound)
		{
			return RecurseFindInnerExceptionByType(ex, exceptionType, returnLastIfNotFound);
		}

		/// <summary>
		///   Recursively searches a specified <see cref="Exception"/> and each inner <see cref="Exception"/> for
		///   a specific <see cref="Exception"/> type, and returns the last exception, if the inner exception type was not not found.
		/// </summary>
		/// <param name="ex">
		///   The outer <see cref="Exception"/> from this first search commences.
		///   </param>
		/// <param name="exceptionType">
		///   The type of exception to search for.
		/// </param>
		/// <param name="returnLastIfNotFound">
		///   True to return the last inner exception if the inner exception type was not not found; false otherwise.
		///   </param>
		/// <returns>
		///   The first type of exception that is specified, starting with the outer exception through all inner exceptions;
		///   The last inner exception encountered if <paramref name="returnLastIfNotFound"/> is true and no exception was found;
		///   null if no search result was found.
		///   </returns>
		private static Exception RecurseFindInnerExceptionByType(Exception ex, Type exceptionType, bool returnLastIfNotFound)
		{
			// The exception is null - thus return null.
			if (ex == null)
			{
				// A null starting exception returns null even when returnLastIfNotFound is true.
				return null;
			}

			// The exception is of the specified type - thus return the exception.
			if (ex.GetType() == exceptionType)
			{
				// The comparison is by exact type, so a subclass of exceptionType is never
				// matched.
				return ex;
			}

			// The exception is not of the specified type, however the user has specified that they the search to succeed
			// if the last exception possible has been reached, thus return the exception.
			if (ex.InnerException == null & returnLastIfNotFound)
			{
				return ex;
			}

			return RecurseFindInnerExceptionByType(ex.InnerException, exceptionType, returnLastIfNotFound);
		}


		/// <summary>
		///   Queries a specified <see cref="Exception"/> and each inner <see cref="Exception"/> for an HTTP status code.
		/// </summary>
		/// <param name="ex">
		///   The <see cref="Exception"/> from which the search for a status code for commences.
		///   The search uses the <see cref="System.Net.WebException"/> object to determine the status code of
		///   the exception, or any of the specified inner exception that is a <see cref="System.Net.WebException"/> object.
		///   </param>
		/// <exception cref="ArgumentException">
		///   No <see cref="System.Net.WebException"/> with an <see cref="HttpWebResponse"/> was found.
		///   </exception>
		public static HttpStatusCode GetHttpStatusCode(Exception ex)
		{

			try
			{
				// Only an exception whose type is exactly WebException is found; derived types are
				// skipped.
				WebException webEx = (WebException)RecurseFindInnerExceptionByType(ex, typeof(WebException), false);

				if (webEx == null)
				{
					throw new ArgumentException(CALSANEX.Support.Resources.ExceptionSupport.WebExceptionNotFoundException);
				}

				if (!(webEx.Response is HttpWebResponse))
				{
					throw new ArgumentException(CALSANEX.Support.Resources.ExceptionSupport.HttpWebResponseNotFoundException);
				}

				return ((HttpWebResponse)webEx.Response).StatusCode;

			}
			catch (Exception ex2)
			{
				// Every failure, including a missing WebException, is rewrapped as an
				// ArgumentException. Callers should test HasHttpStatusCode first.
				throw new ArgumentException(string.Format(CALSANEX.Support.Resources.ExceptionSupport.GetHttpStatusCodeException, ex2.Message), ex2);
			}
		}


		/// <summary>
		///   Indicates whether a specified <see cref="Exception"/> and it's branch of inner <see cref="Exception"/> objects
		///   has a <see cref="System.Net.HttpStatusCode"/> value associated with it.
		///   </summary>
		/// <param name="ex">
		///   The first <see cref="Exception"/> object at the start of the branch to be searched for a contained
		///   <see cref="System.Net.HttpStatusCode"/> value.
		/// </param>
		/// <param name="statusCode">
		///   The specific <see cref="System.Net.HttpStatusCode"/> value to test for.
		/// </param>
		/// <returns>
		///   True if any point in the branch contains a <see cref="System.Net.HttpWebResponse"/> object that contains the
		///   specified <paramref name="statusCode"/> value; false otherwise.
		///   </returns>
		public static bool HasHttpStatusCode(Exception ex, System.Net.HttpStatusCode statusCode)
		{
			if (!HasHttpStatusCode(ex))
			{
				return false;
			}
			// HasHttpStatusCode is checked first, so GetHttpStatusCode will not throw for a
			// missing response.
			return GetHttpStatusCode(ex) == statusCode;
		}

		/// <summary>
		///   Indicates whether a specified <see cref="Exception"/> and it's branch of inner <see cref="Exception"/> objects
		///   has a <see cref="System.Net.HttpStatusCode"/> value associated with it.
		/// </summary>
		/// <param name="ex">
		///   The first <see cref="Exception"/> object at the start of the branch to be searched for a contained
		///   <see cref="System.Net.HttpStatusCode"/> value.
		/// </param>
		/// <returns>
		///   True if any point in the branch contains a <see cref="System.Net.HttpWebResponse"/> object; false otherwise.
		///   </returns>
		public static bool HasHttpStatusCode(Exception ex)
		{

			WebException webEx = (WebException)RecurseFindInnerExceptionByType(ex, typeof(WebException), false);

			// The WebException parameter was not found.
			if (webEx == null)
			{
				return false;
			}

			// A WebException without a response, such as a DNS or timeout failure, has no status
			// code.
			return webEx.Response is HttpWebResponse;
		}
	}
}
