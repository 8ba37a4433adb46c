using System;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.Drawing.Design;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Represents the serializable shortcut behavior settings.
	/// </summary>
	[Serializable(), GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutBehaviorSettings")]
	public class ShortcutBehaviorSettings : GlobalSerializableBase
	{
		#region Private Variables
		private bool _IsFavorite;
		private bool _MinimizeOnOpen;
		/// <summary>
		/// Shortcuts are available offline by default, while favourite and minimize default to
		/// false.
		/// </summary>
		private bool _IsAvailableOffline = true;

		#endregion

		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ShortcutBehaviorSettings"/> class.
		/// </summary>
		public ShortcutBehaviorSettings(){}

		#endregion
		#region Public Methods

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public ShortcutBehaviorSettings Clone()
		{
			return (ShortcutBehaviorSettings)BinarySerializationSupport.Clone(this);
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// Gets or sets a value indicating whether this instance is available offline.
		/// </summary>
		/// <value><c>true</c> if this instance is available offline; otherwise, <c>false</c>.</value>
		[XmlAttribute]
		public bool IsAvailableOffline
		{
			get
			{
				return _IsAvailableOffline;
			}
			set
			{
				_IsAvailableOffline = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this shortcut should be favorited by default.
		/// </summary>
		/// <value><c>true</c> if this shortcut is a favorite; otherwise, <c>false</c>.</value>
		[XmlAttribute]
		public bool IsFavorite
		{
			get
			{
				return _IsFavorite;
			}
			set
			{
				_IsFavorite = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this client should minimize itself on open.
		/// </summary>
		/// <value><c>true</c> if minimize on open; otherwise, <c>false</c>.</value>
		[XmlAttribute]
		public bool MinimizeOnOpen
		{
			get
			{
				return _MinimizeOnOpen;
			}
			set
			{
				_MinimizeOnOpen = value;
			}
		}
		#endregion
	}
	
}
