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
	/// Contains Xia Links title images.
	/// </summary>
	[XmlRoot("ClientTitleImages")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientTitleImages")]
	[Serializable()]
	public class ClientTitleImages : GlobalSerializableBase
	{
		/// <summary>
		/// Initializes a new instance of the title images class.
		/// </summary>
		public ClientTitleImages()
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
			// A null Items set through the setter makes this throw.
			return string.Format(Resources.ClientTitleImages.ClientTitleImagesSummary, Items.Count);
		}

		/// <summary>
		/// Deserializes xml into a ClientTitleImages object.
		/// </summary>
		/// 
		/// <param name="xml">The xml to deserialize into a ClientTitleImages object.</param>
		/// 
		/// <returns>Returns a ClientTitleImages object.</returns>
		/// 
		public static ClientTitleImages FromXml(string xml)
		{
			object returnObject = XmlSerializationSupport.FromXml(xml, typeof(ClientTitleImages));
			
			return (ClientTitleImages)returnObject;
		}

		/// <summary>
		/// Deserializes a file containing xml into a ClientTitleImages object.
		/// </summary>
		/// 
		/// <param name="filePath">The file containing the xml.</param>
		/// <param name="validate">true to validate the xml; otherwise false.</param>
		/// 
		/// <returns>Returns a ClientTitleImages object.</returns>
		/// 
		public static ClientTitleImages LoadXml(string filePath, bool validate)
		{
			// The cast throws if the file deserializes to another type; a null result passes
			// through as null.
			object returnObject = XmlSerializationSupport.LoadXml(filePath, typeof(ClientTitleImages), validate);
			
			return (ClientTitleImages)returnObject;
		}

		/// <summary>
		/// Gets or sets the list of ClientTitleImage objects.
		/// </summary>
		[XmlElement("ClientTitleImage")]
		public ClientTitleImageCollection Items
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
		/// The collection starts empty so that XML with no ClientTitleImage elements still gives a
		/// usable list.
		/// </summary>
		private ClientTitleImageCollection _Items = new ClientTitleImageCollection();
    }

	/// <summary>
	/// Contains ClientTitleImage objects.
	/// </summary>
	[Serializable()]
	[Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
	public class ClientTitleImageCollection : Collection<ClientTitleImage>
	{
		/// <summary>
		/// Initializes a new instance of the ClientTitleImageCollection class.
		/// </summary>
		public ClientTitleImageCollection() : base(new List<ClientTitleImage>())
		{
		}

		/// <summary>
		/// Finds a ClientTitleImage  object using an identifier.
		/// </summary>
		/// 
		/// <param name="identifier">The identifier to search.</param>
		/// 
		/// <returns>Returns the matching ClientTitleImage  object, or null if no match is found.</returns>
		/// 
		public ClientTitleImage FindByIdentifier(Guid identifier)
		{
			// This is a linear first-match search, so a duplicate identifier hides every later
			// entry.
			foreach (ClientTitleImage item in Items)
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
			// When there is no match, null reaches the base Remove and the collection does not
			// change.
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
		/// <param name="identifier">The identifier of the title image.</param>
		/// <param name="imageData">The image data.</param>
		/// 
		/// <returns>Returns the new image.</returns>
		/// 
		public ClientTitleImage Add(Guid identifier, byte[] imageData)
		{
			// Removing any existing entry first makes Add a replace-or-insert operation, and the
			// replacement is placed at the end.
			if (this.Contains(identifier))
			{
				this.Remove(identifier);
			}

			ClientTitleImage newImage = new ClientTitleImage();

			newImage.Identifier = identifier;
			// The caller's array is kept by reference rather than copied.
			newImage.ImageData = imageData;

			this.Add(newImage);

			return newImage;
		}

		/// <summary>
		/// Gets the image data for the title identified by the specified identifier.
		/// </summary>
		/// 
		/// <param name="identifier">The identifier.</param>
		/// 
		/// <returns>Returns the image data. Or null if the identifier does not exist.</returns>
		/// 
		public byte[] GetImageData(Guid identifier)
		{
			// The identifier is searched twice: once to check for it and once to fetch the data.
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
	/// Contains information on an Xia Links title image.
	/// </summary>
	[XmlRoot("ClientTitleImage")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientTitleImages")]
	[Serializable()]
	public class ClientTitleImage : GlobalSerializableBase
	{
		/// <summary>
		/// Initializes a new instance of the title image class.
		/// </summary>
		public ClientTitleImage()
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
			return Convert.ToString(this.Identifier);
		}

		/// <summary>
		/// Deserializes xml into a ClientTitleImage object.
		/// </summary>
		/// 
		/// <param name="xml">The xml to deserialize into a ClientTitleImage object.</param>
		/// 
		/// <returns>Returns a ClientTitleImage object.</returns>
		/// 
		public static ClientTitleImage FromXml(string xml)
		{
			object returnObject = XmlSerializationSupport.FromXml(xml, typeof(ClientTitleImage));
			
			return (ClientTitleImage)returnObject;
		}

		/// <summary>
		/// Deserializes xml into an ClientTitleImage object.
		/// </summary>
		/// 
		/// <param name="xml">The xml to deserialize into an ClientTitleImage object.</param>
		/// <param name="validate">true to validate the xml; otherwise false.</param>
		/// 
		/// <returns>Returns an ClientTitleImage object.</returns>
		/// 
		public static ClientTitleImage FromXml(string xml, bool validate)
		{
			object returnObject = XmlSerializationSupport.FromXml(xml, typeof(ClientTitleImage), validate);
			
			return (ClientTitleImage)returnObject;
		}

		/// <summary>
		/// Deserializes a file containing xml into an ClientTitleImage object.
		/// </summary>
		/// 
		/// <param name="filePath">The file containing the xml.</param>
		/// <param name="validate">true to validate the xml; otherwise false.</param>
		/// 
		/// <returns>Returns an ClientTitleImage object.</returns>
		/// 
		public static ClientTitleImage LoadXml(string filePath, bool validate)
		{
			object returnObject = XmlSerializationSupport.LoadXml(filePath, typeof(ClientTitleImage), validate);
			
			return (ClientTitleImage)returnObject;
		}

		/// <summary>
		/// Performs a deep clone on the object.
		/// </summary>
		/// 
		/// <returns>Returns a deep clone of the object.</returns>
		/// 
		public ClientTitleImage Clone()
		{
			// The copy is made by binary serialization, so the image bytes are duplicated rather
			// than shared.
			return (ClientTitleImage)BinarySerializationSupport.Clone(this);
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
		/// The identifier stays Guid.Empty until it is set; there is no lazy generation as there is
		/// for ClientSettings.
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
				// Each read decodes a fresh Bitmap that the caller owns and must dispose.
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
				// Setting null clears the data, and the getter then returns null.
				if (value == null)
				{
					this.ImageData = null;
				}
				else
				{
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
