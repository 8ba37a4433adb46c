using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using AccountResources = CALSANEX.Support.Resources.SerializableAccountReferences;

namespace CALSANEX.Support
{
	/// <remarks/>
	[Serializable]
	[XmlRoot("Accounts")]
	[GlobalizedClass("CALSANEX.Support.Resources.SerializableAccountReferences")]
	public class SerializableAccountReferences : GlobalSerializableBase
	{
		#region Private Memebrs
		private SerializableAccountReferenceCollection _Items			= new SerializableAccountReferenceCollection();
		#endregion

		#region Constructor(s)
		/// <remarks/>
		public SerializableAccountReferences() : base()
		{
		}
		#endregion

		#region Public Overridden Properties(s)
		/// <remarks/>
		public override string ToString()
		{
			return string.Format(AccountResources.SerializableAccountReferencesSummary, Items.Count);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns a clone of the object.
		/// </summary>
		public SerializableAccountReferences Clone()
		{
			return (SerializableAccountReferences)BinarySerializationSupport.Clone(this);
		}

		/// <summary>
		/// Returns a collection of account names
		/// </summary>
		public SerializableStringCollection ToAccountNames()
		{
			SerializableStringCollection result												= new SerializableStringCollection();

			foreach(SerializableAccountReference references in Items)
			{
				// Names are added as stored, including empty ones for unresolved entries.
				result.Add(references.AccountName);
			}

			return result;
		}

		/// <summary>
		/// Instructs each member of the <see cref="Items"/> collection to resolve <see cref="SerializableAccountReference.AccountName"/> from <see cref="SerializableAccountReference.SecurityIdentifier"/>.
		/// </summary>
		public void ResolveAccountNames()
		{
			foreach(SerializableAccountReference references in Items)
			{
				references.ResolveAccountName();
			}
		}

		/// <summary>
		/// Instructs each member of the <see cref="Items"/> collection to resolve <see cref="SerializableAccountReference.SecurityIdentifier"/> from <see cref="SerializableAccountReference.AccountName"/>.
		/// </summary>
		public void ResolveSecurityIdentifiers()
		{
			foreach(SerializableAccountReference references in Items)
			{
				references.ResolveSecurityIdentifier();
			}
		}

		/// <summary>
		/// Returns whether the current credentials (user) is a member of at least one account specified in the <see cref="Items"/> collection.
		/// </summary>
		/// <remarks>
		/// You should execute <see cref="ResolveSecurityIdentifiers"/> prior to calling this method.
		/// </remarks>
		public bool IsCurrentUserInRole()
		{
			return IsCurrentUserInRole(false);
		}

		/// <summary>
		/// Returns whether the current credentials (user) is a member of at least one account specified in the <see cref="Items"/> collection.
		/// </summary>
		/// <remarks>
		/// You should execute <see cref="ResolveSecurityIdentifiers"/> prior to calling this method.
		/// </remarks>
		public bool IsCurrentUserInRole(bool includeAdministrators)
		{
			// - Default to succces if the current user is the local machine administrator and that privilege should also be honoured.
			if (includeAdministrators && SecuritySupport.IsAdministrator)
				return true;

			// Membership is checked by account name, so it is the names and not the security
			// identifiers that need to resolve.
			foreach(SerializableAccountReference references in Items)
			{
				if (SecuritySupport.IsInRole(references.AccountName))
					return true;
			}

			return false;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Each item in the collection represents an account that should be honoured if any of them.
		/// </summary>
		[XmlElement("Account")]
		public SerializableAccountReferenceCollection Items
		{
			get
			{
				return _Items;
			}
			set
			{
				// Assigning null here makes the methods that enumerate Items throw.
				_Items														= value;
			}
		}
		#endregion
	}

	/// <remarks/>
	[Serializable]
	[XmlRoot("Accounts")]
	[Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
	public class SerializableAccountReferenceCollection : Collection<SerializableAccountReference>
	{
		#region Constructor(s)
		/// <remarks/>
		public SerializableAccountReferenceCollection() : base(new System.Collections.Generic.List<SerializableAccountReference>())
		{
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Sorts the collection.
		/// </summary>
		public void Sort()
		{
			((System.Collections.Generic.List<SerializableAccountReference>)Items).Sort();
		}

		/// <summary>
		/// Adds the <paramref name="accountNames"/> into the collection.
		/// </summary>
		public void Add(SerializableStringCollection accountNames)
		{
			foreach(string accountName in accountNames)
			{
				Add(accountName);
			}
		}

		/// <summary>
		/// Adds the <paramref name="accountName"/> into the collection.
		/// </summary>
		public void Add(string accountName)
		{
			// Each added name is resolved straight away, so adding an unknown name with no prior
			// identifier throws and nothing is added.
			SerializableAccountReference reference = new SerializableAccountReference();
			reference.AccountName = accountName;
			reference.ResolveSecurityIdentifier();
			base.Add(reference);
		}

		/// <summary>
		/// Returns a string collection of the contained account names.
		/// </summary>
		public SerializableStringCollection ToStringCollection()
		{
			SerializableStringCollection results												= new SerializableStringCollection();
			// Empty account names are dropped from the result, which is then sorted.
			results.AllowEmptyValues															= false;

			foreach(SerializableAccountReference reference in Items)
			{
				results.Add(reference.AccountName);
			}

			results.Sort();

			return results;
		}
		#endregion
	}

	/// <remarks/>
	[Serializable]
	[XmlRoot("Account")]
	[GlobalizedClass("CALSANEX.Support.Resources.SerializableAccountReferences")]
	public class SerializableAccountReference : GlobalSerializableBase, IComparable<SerializableAccountReference>
	{
		#region Private Memebrs
		private SerializableStringCollection _ShortAccountNameSecurityIdentifiers;
		private String _AccountName														= string.Empty;
		private string _SecurityIdentifier												= string.Empty;
		#endregion

		#region Constructor(s)
		/// <remarks/>
		public SerializableAccountReference() : base()
		{
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns a clone of the object.
		/// </summary>
		public SerializableAccountReference Clone()
		{
			return (SerializableAccountReference)BinarySerializationSupport.Clone(this);
		}

		/// <remarks/>
		public override string ToString()
		{
			if (string.IsNullOrEmpty(AccountName))
				return AccountResources.NotConfigured;
			
			return AccountName;
		}

		/// <summary>
		/// Returns whether the current credentials (user) specified <see cref="SerializableAccountReference.AccountName"/>.
		/// </summary>
		public bool IsCurrentUserInRole(bool includeAdministrators)
		{
			// - Default to succces if the current user is the local machine administrator and that privilege should also be honoured.
			if (includeAdministrators && SecuritySupport.IsAdministrator)
				return true;

			if (SecuritySupport.IsInRole(AccountName))
				return true;

			return false;
		}

		/// <summary>
		/// Resolved the <see cref="AccountName"/> from the <see cref="SecurityIdentifier"/> property.
		/// </summary>
		public void ResolveAccountName()
		{
			// Overwrites the account name with whatever the conversion returns.
			AccountName																		= SecuritySupport.ConvertToAccountName(SecurityIdentifier);
		}
		
		/// <summary>
		/// Resolved the <see cref="SecurityIdentifier"/> from the <see cref="AccountName"/> property.
		/// </summary>
		public void ResolveSecurityIdentifier()
		{
			try
			{
			SecurityIdentifier																= SecuritySupport.ConvertToSddl(AccountName);

			}
			catch(Exception ex)
			{
				// A failure is only tolerated when an earlier identifier exists; it is kept and
				// the error is logged, otherwise the exception propagates.
				if (string.IsNullOrEmpty(SecurityIdentifier))
				throw;

				DiagnosticsSupport.Log(ex.Message);
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The name of the current account reference.
		/// </summary>
		[XmlAttribute]
		public String AccountName
		{
			get
			{
				return _AccountName;
			}
			set
			{
				_AccountName												= value;
			}
		}

		/// <remarks/>
		[ReadOnly(true)]
		public string AccountDisplayName
		{
			get
			{
				if (string.IsNullOrEmpty(AccountName))
					return SecurityIdentifier;

				// - Check for the generic case which requires the account name to be displayed explicitly.
				if (!AccountName.Contains(@"\"))
					return AccountName;

				// For the listed identifiers only the part after the backslash is shown, e.g.
				// "DOMAIN\Name" shows as "Name".
				if (ShortAccountNameSecurityIdentifiers.Contains(SecurityIdentifier))
					return AccountName.Split(new string[] { @"\" }, StringSplitOptions.None)[1];
				else
					return AccountName;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		[ReadOnly(true)]
		private SerializableStringCollection ShortAccountNameSecurityIdentifiers
		{
			get
			{
				if (_ShortAccountNameSecurityIdentifiers == null)
				{
					_ShortAccountNameSecurityIdentifiers						= new SerializableStringCollection();
					_ShortAccountNameSecurityIdentifiers.Add("S-1-15-2-1");
					_ShortAccountNameSecurityIdentifiers.Add("S-1-15-2-2");
				}

				return _ShortAccountNameSecurityIdentifiers;
			}
		}

		/// <summary>
		/// The security identifier for the system.
		/// </summary>
		[XmlAttribute]
		public string SecurityIdentifier
		{
			get
			{
				return _SecurityIdentifier;
			}
			set
			{
				_SecurityIdentifier											= value;
			}
		}

		/// <summary>
		/// Whether the attributes of the current instance have been populated.
		/// </summary>
		[XmlIgnore]
		[ReadOnly(true)]
		[DataComparable(ValueType = DataComparableValueType.Shortcut)]
		public bool IsAccountUnknown
		{
			get
			{
				if (string.IsNullOrEmpty(AccountName))
					return true;

				// A name equal to its identifier means the lookup produced no readable name.
				if (StringSupport.Equals(AccountName, SecurityIdentifier))
					return true;

				return false;
			}
		}
		#endregion

		#region IComparable<SerializableAccountReference> Members
		/// <remarks/>
		public int CompareTo(SerializableAccountReference other)
		{
			// Case-insensitive comparison by name, used by Sort; a null other throws.
			return string.Compare(AccountName, other.AccountName, true);
		}
		#endregion
	}
}
