namespace CALSANEX.XIA.Links.Server.Model
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Xml.Serialization;
	using CALSANEX.Support;

	/// <summary>
	/// Contains Xia Links header panel images.
	/// </summary>
	[XmlRoot("ClientHeaderPanelImages")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientHeaderPanelImages")]
	[Serializable()]
	public class ClientHeaderPanelImages : GlobalSerializableBase
	{
		/// <summary>
		/// Initializes a new instance of the header panel images class.
		/// </summary>
		public ClientHeaderPanelImages()
		{
		}

		/// <summary>
		/// <para>Returns a String that represents the current Object.</para>
		/// </summary>
		/// 
		/// <returns>
		/// A String that represents the current Object.
		/// </returns>
		/// 
		public override string ToString()
		{
			// As with ClientsSettings, a null Items set through the setter makes this throw.
			return string.Format(Resources.ClientHeaderPanelImages.ClientHeaderPanelImagesSummary, Items.Count);
		}

		/// <summary>
		/// Deserializes xml into a ClientHeaderPanelImages object.
		/// </summary>
		/// 
		/// <param name="xml">The xml to deserialize into a ClientHeaderPanelImages object.</param>
		/// 
		/// <returns>Returns a ClientHeaderPanelImages object.</returns>
		/// 
		public static ClientHeaderPanelImages FromXml(string xml)
		{
			object returnObject = XmlSerializationSupport.FromXml(xml, typeof(ClientHeaderPanelImages));

			return (ClientHeaderPanelImages)returnObject;
		}

		/// <summary>
		/// Deserializes a file containing xml into a ClientHeaderPanelImages object.
		/// </summary>
		/// 
		/// <param name="filePath">The file containing the xml.</param>
		/// <param name="validate">true to validate the xml; otherwise false.</param>
		/// 
		/// <returns>Returns a ClientHeaderPanelImages object.</returns>
		/// 
		public static ClientHeaderPanelImages LoadXml(string filePath, bool validate)
		{
			// The cast throws if the file does not deserialize to this type; a null result is
			// returned unchanged.
			object returnObject = XmlSerializationSupport.LoadXml(filePath, typeof(ClientHeaderPanelImages), validate);

			return (ClientHeaderPanelImages)returnObject;
		}

		/// <summary>
		/// Gets or sets the list of ClientHeaderPanelImage objects.
		/// </summary>
		[XmlElement("ClientHeaderPanelImage")]
		public ClientHeaderPanelImageCollection Items
		{
			get
			{
				return this._Items;
			}
			set
			{
				this._Items = value;
			}
		}

		/// <summary>
		/// The collection starts empty so that XML with no ClientHeaderPanelImage elements still
		/// yields a usable list.
		/// </summary>
		private ClientHeaderPanelImageCollection _Items = new ClientHeaderPanelImageCollection();
    }

	/// <summary>
	/// Contains ClientHeaderPanelImage objects.
	/// </summary>
	[Serializable()]
	[Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
	public class ClientHeaderPanelImageCollection : Collection<ClientHeaderPanelImage>
	{
		/// <summary>
		/// Initializes a new instance of the ClientHeaderPanelImageCollection class.
		/// </summary>
		public ClientHeaderPanelImageCollection() : base(new List<ClientHeaderPanelImage>())
		{
		}

		/// <summary>
		/// Finds a ClientHeaderPanelImage  object using an identifier.
		/// </summary>
		/// 
		/// <param name="identifier">The identifier to search.</param>
		/// 
		/// <returns>Returns the matching ClientHeaderPanelImage  object, or null if no match is found.</returns>
		/// 
		public ClientHeaderPanelImage FindByIdentifier(Guid identifier)
		{
			// Images are matched by identifier alone, so if identifiers are duplicated only the
			// first matching image is returned.
			foreach (ClientHeaderPanelImage item in Items)
			{
				if (item.Identifier == identifier)
				{
					return item;
				}
			}

			return null;
		}

		/// <summary>
		/// Removes the first element in the collection that matches the specified identiifer.
		/// </summary>
		/// 
		/// <param name="identifier">The identifier.</param>
		/// 
		public void Remove(Guid identifier)
		{
			// Only the first match is removed. If nothing matches, null goes to the base Remove
			// and no change is made.
			this.Remove(FindByIdentifier(identifier));
		}

		/// <summary>
		/// Determines whether a element in the collection matches the specified identifier.
		/// </summary>
		/// 
		/// <param name="identifier">The identifier.</param>
		/// 
		public bool Contains(Guid identifier)
		{
			return FindByIdentifier(identifier) != null;
		}

		/// <summary>
		/// Adds the specified identifier and image data to the collection.
		/// </summary>
		/// 
		/// <param name="identifier">The identifier of the header panel image.</param>
		/// <param name="imageData">The image data.</param>
		/// 
		/// <returns>Returns the new image.</returns>
		/// 
		public ClientHeaderPanelImage Add(Guid identifier, byte[] imageData)
		{
			// Any existing image with this identifier is removed first, so Add behaves as
			// replace-or-insert. If duplicates were already present, only one of them is removed.
			if (this.Contains(identifier))
			{
				this.Remove(identifier);
			}

			// The new image is appended at the end, so replacing an image moves it from its old
			// position to the last one.
			ClientHeaderPanelImage newImage = new ClientHeaderPanelImage();

			newImage.Identifier = identifier;
			// The array reference is stored directly, so later changes the caller makes to that
			// array show up in this image.
			newImage.ImageData = imageData;

			this.Add(newImage);

			return newImage;
		}

		/// <summary>
		/// Gets the image data for the header panel identified by the specified identifier.
		/// </summary>
		/// 
		/// <param name="identifier">The identifier.</param>
		/// 
		/// <returns>Returns the image data. Or null if the identifier does not exist.</returns>
		/// 
		public byte[] GetImageData(Guid identifier)
		{
			// The collection is scanned twice; the checked identifier is then looked up again to
			// return its data.
			if (this.Contains(identifier))
			{
				return this.FindByIdentifier(identifier).ImageData;
			}
			else
			{
				return null;
			}
		}
	}

	/// <summary>
	/// Contains information on an Xia Links header panel image.
	/// </summary>
	[XmlRoot("ClientHeaderPanelImage")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientHeaderPanelImages")]
	[Serializable()]
	public class ClientHeaderPanelImage : GlobalSerializableBase
	{
		/// <summary>
		/// Initializes a new instance of the header panel image class.
		/// </summary>
		public ClientHeaderPanelImage()
		{
		}

		/// <summary>
		/// <para>Returns a String that represents the current Object.</para>
		/// </summary>
		/// 
		/// <returns>
		/// A String that represents the current Object.
		/// </returns>
		/// 
		public override string ToString()
		{
			// Images have no display name, so the identifier is their only text representation.
			return Convert.ToString(this.Identifier);
		}

		/// <summary>
		/// Deserializes xml into a ClientHeaderPanelImage object.
		/// </summary>
		/// 
		/// <param name="xml">The xml to deserialize into a ClientHeaderPanelImage object.</param>
		/// 
		/// <returns>Returns a ClientHeaderPanelImage object.</returns>
		/// 
		public static ClientHeaderPanelImage FromXml(string xml)
		{
			object returnObject = XmlSerializationSupport.FromXml(xml, typeof(ClientHeaderPanelImage));

			return (ClientHeaderPanelImage)returnObject;
		}

		/// <summary>
		/// Deserializes xml into an ClientHeaderPanelImage object.
		/// </summary>
		/// 
		/// <param name="xml">The xml to deserialize into an ClientHeaderPanelImage object.</param>
		/// <param name="validate">true to validate the xml; otherwise false.</param>
		/// 
		/// <returns>Returns an ClientHeaderPanelImage object.</returns>
		/// 
		public static ClientHeaderPanelImage FromXml(string xml, bool validate)
		{
			object returnObject = XmlSerializationSupport.FromXml(xml, typeof(ClientHeaderPanelImage), validate);

			return (ClientHeaderPanelImage)returnObject;
		}

		/// <summary>
		/// Deserializes a file containing xml into an ClientHeaderPanelImage object.
		/// </summary>
		/// 
		/// <param name="filePath">The file containing the xml.</param>
		/// <param name="validate">true to validate the xml; otherwise false.</param>
		/// 
		/// <returns>Returns an ClientHeaderPanelImage object.</returns>
		/// 
		public static ClientHeaderPanelImage LoadXml(string filePath, bool validate)
		{
			object returnObject = XmlSerializationSupport.LoadXml(filePath, typeof(ClientHeaderPanelImage), validate);

			return (ClientHeaderPanelImage)returnObject;
		}

		/// <summary>
		/// Performs a deep clone on the object.
		/// </summary>
		/// 
		/// <returns>Returns a deep clone of the object.</returns>
		/// 
		public ClientHeaderPanelImage Clone()
		{
			// Clone relies on binary serialization, and the byte array is copied along with the
			// rest of the object.
			object returnObject = BinarySerializationSupport.Clone(this);
			
			return (ClientHeaderPanelImage)returnObject;
		}

		/// <summary>
		/// Gets or sets the image identifier.
		/// </summary>
		[XmlAttribute()]
		public Guid Identifier
		{
			get
			{
                return _Identifier;
			}
			set
			{
				this._Identifier = value;
			}
		}

		/// <summary>
		/// Unlike ClientSettings, an empty identifier stays empty here; nothing generates one
		/// automatically.
		/// </summary>
		private Guid _Identifier = Guid.Empty;

		/// <summary>
		/// Gets or sets the image in bitmap format.
		/// </summary>
		[XmlIgnore()]
		public System.Drawing.Bitmap Image
		{
			get
			{
				// A new Bitmap is decoded on every read, so repeated reads create separate objects
				// that each need disposing by the caller.
				if (this.ImageData != null)
				{
					return ImageSupport.ConvertToBitmap(this.ImageData);
				}
				else
				{
					return null;
				}
			}
			set
			{
				// Setting null clears the stored data, and the getter then returns null.
				if (value == null)
				{
					this.ImageData = null;
				}
				else
				{
					// The bitmap is encoded into bytes at once, so later changes to the passed
					// bitmap are not stored.
					this.ImageData = ImageSupport.ConvertToBinary(value);
				}
			}
		}

		/// <summary>
		/// Gets or sets the image in binary format.
		/// </summary>
		public byte[] ImageData
		{
			get
			{
                return _ImageData;
			}
			set
			{
				this._ImageData = value;
			}
		}

		private byte[] _ImageData;

    }
}
