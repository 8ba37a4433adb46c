using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Collections.ObjectModel;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Represents the serializable user favorites.
	/// </summary>
	[Serializable(), XmlRoot("Favorites"), GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.UserFavorites")]
	public class UserFavorites : GlobalSerializableBase
	{
		#region Private Variables

		private string _AccountName = string.Empty;
		private UserFavoriteCollection _Items = new UserFavoriteCollection();

		#endregion

		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="UserFavorites"/> class.
		/// </summary>
		public UserFavorites() {}

		/// <summary>
		/// Creates a new instance of the <see cref="UserFavorites"/> class.
		/// </summary>
		/// <param name="accountName">The account name.</param>
		public UserFavorites(string accountName)
		{
			AccountName = accountName;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public UserFavorites Clone()
		{
			return (UserFavorites)BinarySerializationSupport.Clone(this);
		}

		/// <summary>
		/// Returns the <see cref="UserFavorites"/> given the XML that represents the instance.
		/// </summary>
		/// <param name="xml">The XML that represents the <see cref="UserFavorites"/> instance.</param>
		/// <returns>An instance of the <see cref="UserFavorites"/> given the XML.</returns>
		public static UserFavorites FromXml(string xml)
		{
			return (UserFavorites)XmlSerializationSupport.FromXml(xml, typeof(UserFavorites));
		}

		/// <summary>
		/// Returns the <see cref="UserFavorites"/> given the XML that represents the instance.
		/// </summary>
		/// <param name="xml">The XML that represents the <see cref="UserFavorites"/> instance.</param>
		/// <param name="validateSignature">if set to <c>true</c> [validate signature].</param>
		/// <returns>
		/// An instance of the <see cref="UserFavorites"/> given the XML.
		/// </returns>
		public static UserFavorites FromXml(string xml, bool validateSignature)
		{
			return (UserFavorites)XmlSerializationSupport.FromXml(xml, typeof(UserFavorites), validateSignature);
		}
		/// <summary>
		/// Returns the <see cref="UserFavorites"/> given the XML file that represents the instance.
		/// </summary>
		/// <param name="filePath">The XML file that contains the <see cref="UserFavorites"/> instance.</param>
		/// <returns>An instance of the <see cref="UserFavorites"/> given the XML.</returns>
		public static UserFavorites LoadXml(string filePath)
		{
			return (UserFavorites)XmlSerializationSupport.LoadXml(filePath, typeof(UserFavorites));
		}
		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="UserFavorites"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="UserFavorites"/>.
		/// </returns>
		public override string ToString()
		{
			// Null or empty account name counts as not configured.
			if(string.IsNullOrEmpty(AccountName))
			{
				return Resources.UserFavorites.NotConfigured;
			}

			return string.Format(Resources.UserFavorites.UserFavoritesSummary, AccountName, Items.Count);
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the name of the account.
		/// </summary>
		/// <value>The name of the account.</value>
		[XmlAttribute]
		public string AccountName
		{
			get
			{
				return _AccountName;
			}
			set
			{
				_AccountName = value;
			}
		}

		/// <summary>
		/// Gets or sets the collection of favorites.
		/// </summary>
		[XmlElement("Favorite")]
		public UserFavoriteCollection Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
			}
		}

		#endregion
	}

	/// <summary>
	/// Represents the serializable user favorites.
	/// </summary>
	[Serializable()]	
	[Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
	public class UserFavoriteCollection : Collection<UserFavorite>
	{
		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UserFavoriteCollection"/> class.
		/// </summary>
		public UserFavoriteCollection() : base(new System.Collections.Generic.List<UserFavorite>()) { }
		#endregion

		#region Public Methods
		/// <summary>
		/// Sorts the favorites.
		/// </summary>
		public void Sort()
		{
			(Items as System.Collections.Generic.List<UserFavorite>).Sort();
		}

		/// <summary>
		/// Adds the specified shortcut identifier.
		/// </summary>
		/// <param name="shortcutIdentifier">The shortcut identifier.</param>
		public void Add(Guid shortcutIdentifier)
		{
			// Adding an identifier that is already a favourite does nothing, because InsertItem
			// drops duplicates.
			Add(new UserFavorite(shortcutIdentifier));
		}
		
		/// <summary>
		/// Inserts the item.
		/// </summary>
		/// <param name="index">The index at which to insert the object.</param>
		/// <param name="item">The object to insert. The value can be null for reference types.</param>
		protected override void InsertItem(int index, UserFavorite item) 
		{
			// Every insertion path (Add, Insert, the designer editor, XML deserialization) passes
			// through here, so a shortcut is never listed twice. A duplicate is silently dropped
			// rather than rejected. A null item throws NullReferenceException.
			if(Exists(item.ShortcutIdentifier))
			{
				return;
			}
			base.InsertItem (index, item);
		}
		

		/// <summary>
		/// Finds the <see cref="UserFavorite"/> by shortcut id.
		/// </summary>
		/// <param name="shortcutIdentifier">The shortcut identifier.</param>
		/// <returns>
		/// The <see cref="UserFavorite"/> or null.
		/// </returns>
		public UserFavorite FindByShortcutIdentifier(Guid shortcutIdentifier)
		{
			// This is a linear scan. Uniqueness enforced by InsertItem means at most one match
			// exists.
			foreach(UserFavorite userFavorite in Items)
			{
				if(userFavorite.ShortcutIdentifier == shortcutIdentifier)
				{
					return userFavorite;
				}
			}

			return null;
		}

		/// <summary>
		/// Removes the specified favorite from this collection.
		/// </summary>
		/// <param name="shortcutIdentifier">The shortcut identifier.</param>
		public void RemoveByShortcutIdentifier(Guid shortcutIdentifier)
		{
			UserFavorite favorite = FindByShortcutIdentifier(shortcutIdentifier);

			// Removing a shortcut that is not a favourite is a no-op.
			if(favorite == null)
			{
				return;
			}

			Remove(favorite);
		}

		/// <summary>
		/// Determines whether the specified favorite exists in this collection.
		/// </summary>
		/// <param name="shortcutIdentifier">The shortcut identifier.</param>
		/// <returns>
		///		<b>True</b> when the specified favorite has been found; otherwise <b>False</b>.
		/// </returns>
		public bool Exists(Guid shortcutIdentifier)
		{
			return FindByShortcutIdentifier(shortcutIdentifier) != null;
		}
		#endregion

		/// <summary>
		/// Gets a value indicating whether this instance has values.
		/// </summary>
		/// <value><c>true</c> if this instance has values; otherwise, <c>false</c>.</value>
		[
		XmlIgnore,
		ReadOnly(true),
		Browsable(false)
		]
		public bool HasValues
		{
			get
			{
				// XmlIgnore keeps this derived flag out of the serialized favourites.
				return Items.Count > 0;
			}
		}
	}

	/// <summary>
	/// Represents the serializable user favorite.
	/// </summary>
	[
	Serializable(),
	GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.UserFavorites")
	]
	public class UserFavorite : GlobalSerializableBase, IComparable<UserFavorite>
	{
		#region Private Variables

		private Guid _ShortcutIdentifier = Guid.Empty;

		#endregion

		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="UserFavorite"/> class.
		/// </summary>
		public UserFavorite(){}

		/// <summary>
		/// Creates a new instance of the <see cref="UserFavorite"/> class.
		/// </summary>
		/// <param name="shortcutIdentifier">The shortcut identifier.</param>
		public UserFavorite(Guid shortcutIdentifier) : this()
		{
			ShortcutIdentifier = shortcutIdentifier;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="UserFavorite"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="UserFavorite"/>.
		/// </returns>
		public override string ToString()
		{
			// An empty identifier means the favourite was never assigned a shortcut.
			if(ShortcutIdentifier == Guid.Empty)
			{
				return Resources.UserFavorites.NotConfigured;
			}

			return Convert.ToString(ShortcutIdentifier);
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the identifier of the shortcut.
		/// </summary>
		/// <remarks>
		/// The identifier of the shortcut is the unique globally identifier assigned to the shortcut.
		/// </remarks>
		/// <seealso cref="Shortcut.Identifier"/>
		[XmlAttribute]
		public Guid ShortcutIdentifier
		{
			get
			{
				return _ShortcutIdentifier;
			}
			set
			{
				_ShortcutIdentifier = value;
			}
		}

		#endregion
		#region IComparable<UserFavorite> Members

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this instance.</param>
		/// <returns>
		/// A 32-bit signed integer that indicates the relative order of the objects being compared. The return value has the following meanings:
		/// 
		/// Value
		/// Meaning
		/// Less than zero
		/// This instance is less than <paramref name="other"/>.
		/// Zero
		/// This instance is equal to <paramref name="other"/>.
		/// Greater than zero
		/// This instance is greater than <paramref name="other"/>.
		/// </returns>
		public int CompareTo(UserFavorite other)
		{
			// Sorting orders favourites by Guid byte value, not by name or usage. A null other
			// throws.
			return ShortcutIdentifier.CompareTo(other.ShortcutIdentifier);
		}

		#endregion
	}
}
