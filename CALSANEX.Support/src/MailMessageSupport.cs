/*
 * Rewrites an HTML mail body so its images are embedded. The body is parsed as XML, each img src
 * is resolved to a file and replaced with a cid: reference, and an HTML alternate view carrying
 * the collected LinkedResources is added to the message. Any failure is wrapped in
 * MailMessageSupportException.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.Serialization;
using System.Xml;
using File = System.IO.File;
using Path = System.IO.Path;
using HostingEnvironment = System.Web.Hosting.HostingEnvironment;

namespace CALSANEX.Support
{
	public class MailMessageSupport
	{
		/// <summary>
		/// The body must be well-formed XML for LoadXml, so HTML that is not XHTML throws and is
		/// wrapped.
		/// </summary>
		public static void ConvertImagesToInline(MailMessage message)
		{
			try
			{
				// Verify expectations
				if(!message.IsBodyHtml) throw new InvalidOperationException(Resources.MailMessageSupport.MessageBodyNotHtmlException);

				// Process <images> and linkedResources
				List<LinkedResource> linkedResources = new System.Collections.Generic.List<LinkedResource>();

				// Replace content..
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver, loading fetches no external resources such as a DTD.
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(message.Body);
				MailMessageSupport.ReplaceImagesRecursive(xmlDocument.ChildNodes, linkedResources);
				// The body is rewritten before the alternate view is built, so both the body and
				// the view carry the cid: references.
				message.Body = xmlDocument.OuterXml;

				// Add alternate views...
				AlternateView view = AlternateView.CreateAlternateViewFromString(message.Body, null, MediaTypeNames.Text.Html);
				foreach(LinkedResource resource in linkedResources)
				{
					view.LinkedResources.Add(resource);
				}
				message.AlternateViews.Add(view);
			}
			catch(Exception ex)
			{
				// Log errors
				throw new MailMessageSupportException(string.Format(Resources.MailMessageSupport.ConvertImagesToInlineException, ex.Message), ex);
			}
		}
		/// <summary>
		/// Walks the tree depth-first and does not descend into img nodes. An img without a src
		/// attribute makes the lookup below fail outside the inner try, so the error reaches the
		/// outer catch in ConvertImagesToInline.
		/// </summary>
		private static void ReplaceImagesRecursive(XmlNodeList nodes, List<LinkedResource> linkedResources)
		{
			foreach(XmlNode node in nodes)
			{
				// Lookup image nodes
				if(!StringSupport.Equals(node.Name, "img"))
				{
					ReplaceImagesRecursive(node.ChildNodes, linkedResources);
					continue;
				}

				// Get SRC value
				string src = node.Attributes["src"].Value;

				try
				{
					// Must set SRC attribute using format cid:XXX, Convert SRC to a usable filename
					string mappedSrc = src.StartsWith("~") ? HostingEnvironment.MapPath(src) : src;
					if(!Path.IsPathRooted(mappedSrc))
					{
						// Rebase directory...
						mappedSrc = Path.Combine(Path.GetDirectoryName(ReflectionSupport.GetEntryAssembly().Location), mappedSrc);
					}

					// Check that the file exists..
					if(!File.Exists(mappedSrc))
					{
						// Not found
						throw new System.IO.FileNotFoundException(Resources.MailMessageSupport.FileNotFoundException);
					}

					// Create the new Linked Resource...
					string extension = Path.GetExtension(mappedSrc);
					string type = string.Empty;
					if(StringSupport.Equals(extension, ".jpg")) type = MediaTypeNames.Image.Jpeg;
					if(StringSupport.Equals(extension, ".png")) type = "image/png";
					if(StringSupport.Equals(extension, ".gif")) type = MediaTypeNames.Image.Gif;
					// An extension matching none of the three, including ".jpeg", falls back to
					// JPEG.
					if(string.IsNullOrEmpty(type)) type = MediaTypeNames.Image.Jpeg;

					LinkedResource resource = new LinkedResource(mappedSrc, type);
					// Every img gets a fresh Guid, so the same file used twice yields two separate
					// linked resources.
					resource.ContentId = Convert.ToString(Guid.NewGuid());
					linkedResources.Add(resource);

					// Rewrite the SRC attribute..
					node.Attributes["src"].Value = string.Format("cid:{0}", resource.ContentId);
				}
				catch(Exception ex)
				{
					// Log errors
					throw new MailMessageSupportException(string.Format(Resources.MailMessageSupport.ReplaceImageException, src, ex.Message), ex);
				}
			}
		}
	}
	/// <summary>
	/// Thrown by the mail helpers, with the inner exception attached when it wraps one.
	/// </summary>
	[Serializable]
	public class MailMessageSupportException: Exception
	{
		#region Constructors 
		public MailMessageSupportException(): base()
		{ 
		}
		public MailMessageSupportException(string message): base(message)
		{ 
		}
		public MailMessageSupportException(string message, Exception inner): base(message, inner)
		{
		}
		protected MailMessageSupportException(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}
		#endregion
	}
}
