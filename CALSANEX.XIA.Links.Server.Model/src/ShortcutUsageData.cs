using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Represents the serializable shortcut usage data.
	/// </summary>
	[
	Serializable(),
	Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))
	]
	public class ShortcutUsageDataCollection : Collection<ShortcutUsageData>
	{
		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ShortcutUsageDataCollection"/> class.
		/// </summary>
		public ShortcutUsageDataCollection() : base(new System.Collections.Generic.List<ShortcutUsageData>()) {}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sorts the usage data by usage count.
		/// </summary>
		public void Sort()
		{
			(Items as System.Collections.Generic.List<ShortcutUsageData>).Sort();
		}

		/// <summary>
		/// Increments the usage count for the specified identifier.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		public void IncrementUsageCount(Guid identifier)
		{
			// Every failure here, including the empty-identifier check below, reaches the caller
			// as an InvalidOperationException wrapping the original exception.
			try
			{
				if(identifier == Guid.Empty)
				{
					throw new ArgumentException(Resources.ShortcutsUsageData.IdentifierNotSpecifiedException);
				}

				// Exists and FindByIdentifier each scan the list, so an increment costs up to two
				// linear passes. Only one entry per identifier is ever created here.
				if(!Exists(identifier))
				{
					ShortcutUsageData shortcutUsageData = new ShortcutUsageData();
					shortcutUsageData.Identifier = identifier;
					// A new entry starts at 1, not 0, because this call is itself the first use.
					shortcutUsageData.UsageCount = 1;

					Add(shortcutUsageData);
				}
				else
				{
					ShortcutUsageData shortcutUsageData = FindByIdentifier(identifier);
					// UsageCount is a plain int with no overflow check, so past int.MaxValue it
					// wraps to a negative value unless the build enables checked arithmetic.
					shortcutUsageData.UsageCount++;
				}
			}
			catch(Exception exception)
			{
				throw new InvalidOperationException(string.Format(Resources.ShortcutsUsageData.IncrementUsageCountException, identifier, exception.Message), exception);
			}
		}

		/// <summary>
		/// Returns the <see cref="ShortcutUsageData"/> for the specified identifier.
		/// </summary>
		/// <param name="identifier">The identifier of the shortcut.</param>
		/// <returns>A <see cref="ShortcutUsageData"/> instance or null.</returns>
		public ShortcutUsageData FindByIdentifier(Guid identifier)
		{
			// This is a linear search that returns the first match. If duplicates were added
			// directly through Add, later ones are never found.
			foreach(ShortcutUsageData shortcutUsageData in Items)
			{
				if(identifier.Equals(shortcutUsageData.Identifier))
				{
					return shortcutUsageData;
				}
			}

			return null;
		}
		/// <summary>
		/// Determines whether the specified shortcut usage count exists in this collection.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		/// <returns>
		///		<b>True</b> when the specified shortcut usage count has been found; otherwise <b>False</b>.
		/// </returns>
		public bool Exists(Guid identifier)
		{
			return FindByIdentifier(identifier) != null;
		}

		#endregion
	}

	/// <summary>
	/// Represents the serializable shortcut usage data.
	/// </summary>
	[Serializable()]	
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutsUsageData")]
	public class ShortcutUsageData : GlobalSerializableBase, IComparable<ShortcutUsageData>
	{
		#region Private Variables

		private int _UsageCount;
		private Guid _Identifier = Guid.Empty;

		#endregion

		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ShortcutUsageData"/> class.
		/// </summary>
		public ShortcutUsageData(){}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="ShortcutUsageData"/> usage count.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="ShortcutUsageData"/> usage count.
		/// </returns>
		public override string ToString()
		{
			// An identifier of Guid.Empty marks an entry that was never configured.
			if(Identifier == Guid.Empty)
			{
				return Resources.ShortcutsUsageData.NotConfigured;
			}

			return string.Format("{0} [{1}]", Identifier, UsageCount);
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
		[System.Xml.Serialization.XmlAttribute]
		public Guid Identifier
		{
			get
			{
				return _Identifier;
			}
			set
			{
				_Identifier = value;
			}
		}
		/// <summary>
		/// Gets or sets the usage count.
		/// </summary>
		/// <remarks>
		/// The usage count is incremented by the server when a user accesses the shortcut and the
		/// shortcut usage data server setting is set to <b>True</b>.
		/// </remarks>
		/// <seealso cref="ServerSettings.ShortcutUsageData"/>
		/// <seealso cref="ShortcutUsageDataSettings.Enabled"/>
		[System.Xml.Serialization.XmlAttribute]
		public int UsageCount
		{
			get
			{
				return _UsageCount;
			}
			set
			{
				_UsageCount = value;
			}
		}

		#endregion

		#region IComparable<ShortcutUsageData> Members

		/// <summary>
		/// Compares to.
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns></returns>
		public int CompareTo(ShortcutUsageData other)
		{
			// Ascending by usage count, so Sort puts the least used shortcuts first. A null other
			// throws NullReferenceException. Equal counts keep no defined order, because List.Sort
			// is not stable.
			return this.UsageCount.CompareTo(other.UsageCount);
		}

		#endregion
	}
}
