using System;
using CALSANEX.XIA.Support.Resources;
using System.IO;
using System.Net.Mail;
using System.Web.Hosting;
using System.Xml;

namespace CALSANEX.XIA.Support
{

	/// <summary>
	///   Helper methods for <see cref="MailMessage"/> objects.
	/// </summary>
	public class MailMessageSupport
	{

		/// <summary>
		///   Iterates the HTML of a specified <see cref="MailMessage"/> and converts all image source attributes images embedded images.
		/// </summary>
		/// <param name="message">
		///   The <see cref="MailMessage"/> for which any images are to be embedded.
		/// </param>
		/// <exception cref="MailMessageSupportException">
		///   An exception occurred in the method.  The <see cref="Exception.InnerException">inner exception</see> will specify the exact cause.
		/// </exception>
		public static void ConvertImagesToInline(MailMessage message)
		{

			// Any failure here, including a body that is not well-formed XML, surfaces as a
			// MailMessageSupportException wrapping the original cause.
			try
			{

				// Check whether this is a HTML email.
				if (!message.IsBodyHtml)
				{
					throw new InvalidOperationException(CALSANEX.XIA.Support.Resources.MailMessageSupport.MessageBodyNotHtmlException);
				}

				// Create the necessary objects.
				var linkedResources = new System.Collections.Generic.List<LinkedResource>();
				// The body is parsed as XML, so HTML that is not well-formed (unclosed tags, bare
				// ampersands) makes LoadXml throw and no images are embedded.
				var doc = new XmlDocument();

				// Load in the email from the body
				doc.LoadXml(message.Body);

				// Start the recursive replacement from the first node
				ReplaceImagesRecursive(doc.ChildNodes, linkedResources);
				// The body is written back before the view is built so that the view carries the
				// rewritten cid: sources rather than the original paths.
				message.Body = doc.OuterXml;


				// Create a new view
				AlternateView view = AlternateView.CreateAlternateViewFromString(message.Body, null, "text/html");

				// Add all the linked resources to the message view
				foreach (LinkedResource resource in linkedResources)
				{
					// Each resource's ContentId must match a cid: value written into the body, or
					// the mail client cannot resolve the image.
					view.LinkedResources.Add(resource);
				}

				// Add the view to the message's alternate views
				message.AlternateViews.Add(view);

			}
			catch (Exception ex)
			{
				throw new MailMessageSupportException(String.Format(CALSANEX.XIA.Support.Resources.MailMessageSupport.ConvertImagesToInlineException, ex.Message), ex);
			}

		}

		/// <summary>
		///   Iterates the specified nodes and replaces the 'src' tags of any 'img' nodes for this message body.
		/// </summary>
		/// <exception cref="MailMessageSupportException">
		///   An exception occurred in the method.  The <see cref="Exception.InnerException">inner exception</see> will specify the exact cause.
		/// </exception>
		private static void ReplaceImagesRecursive(XmlNodeList nodes, System.Collections.Generic.List<LinkedResource> linkedResources)
		{
			// The search descends depth first, so an img element nested at any depth is reached;
			// an img node's own children are not visited.
			foreach (XmlNode node in nodes)
			{

				// The name is compared through StringSupport, so any case rule it applies decides
				// whether IMG and img both match.
				if (!StringSupport.Equals(node.Name, "img"))
				{
					ReplaceImagesRecursive(node.ChildNodes, linkedResources);
					continue;
				}

				// Declare the variables before the try/catch block below.
				string source = node.Attributes["src"].Value;

				try
				{

					// A leading tilde is resolved against the web application root, which only
					// works while running under ASP.NET hosting.
					string absPath = source.StartsWith("~") ? HostingEnvironment.MapPath(source) : source;

					// Make the request absolute.
					if (!Path.IsPathRooted(absPath))
					{
						// Relative paths are resolved against the entry assembly's folder, not the
						// process working directory; for example "images\logo.png" becomes
						// "<assembly folder>\images\logo.png".
						absPath = Path.Combine(Path.GetDirectoryName(ReflectionSupport.GetEntryAssembly().Location), absPath);
					}

					if (!File.Exists(absPath))
					{
						throw new FileNotFoundException(CALSANEX.XIA.Support.Resources.MailMessageSupport.FileNotFoundException);
					}

					// Get the file extension
					string fileExtension = Path.GetExtension(absPath);

					// Only .jpg, .png and .gif are recognised; any other extension, including
					// .jpeg, falls back to image/jpeg.
					string mimeType = String.Empty;
					if (StringSupport.Equals(fileExtension, ".jpg"))
					{
						mimeType = "image/jpeg";
					}
					if (StringSupport.Equals(fileExtension, ".png"))
					{
						mimeType = "image/png";
					}
					if (StringSupport.Equals(fileExtension, ".gif"))
					{
						mimeType = "image/gif";
					}

					if (String.IsNullOrEmpty(mimeType))
					{
						mimeType = "image/jpeg";
					}

					// Add the image to the linked resources collection.
					LinkedResource linkedResource = new LinkedResource(absPath, mimeType);
					// A fresh GUID per image keeps content ids unique even when the same file is
					// referenced twice, at the cost of attaching it twice.
					linkedResource.ContentId = Convert.ToString(Guid.NewGuid());
					linkedResources.Add(linkedResource);

					// Replace the source attribute with the cid of the content.
					node.Attributes["src"].Value = string.Format("cid:{0}", linkedResource.ContentId);

				}
				catch (Exception ex)
				{
					// The message names the failing src value so the offending image can be
					// identified; an img without a src attribute fails before this try and is not
					// wrapped with it.
					throw new MailMessageSupportException(String.Format(CALSANEX.XIA.Support.Resources.MailMessageSupport.ReplaceImageException, source, ex.Message), ex);
				}

			}
		}
	}
}
