using System;
using System.Collections.Generic;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Defines the account settings.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Accounts")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Accounts")]
    public class Accounts : GlobalSerializableBase
    {
        /// <summary>
        /// The collection is created up front so a new or deserialized instance without Account
        /// elements still has an empty, non-null list to count and search.
        /// </summary>
        private AccountCollection _Items = new AccountCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="Accounts"/> class.
        /// </summary>
        public Accounts()
        {
        }

        public override string ToString()
        {
            // The summary shown in the property grid is a resource format string filled with the
            // item count, so it fails if Items has been set to null.
            return string.Format(Resources.Accounts.AccountsSummary, this.Items.Count);
        }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="Accounts" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new Accounts FromXml(string xml)
        {
            // The result is cast straight to Accounts, so XML whose root does not deserialize to
            // this type fails at the cast.
            return (Accounts)XmlSerializationSupport.FromXml(xml, typeof(Accounts));
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        [System.Xml.Serialization.XmlElement("Account")]
        public AccountCollection Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
    }

    /// <summary>
    /// Defines the Account Collection.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Accounts")]
    [System.ComponentModel.Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class AccountCollection : System.Collections.ObjectModel.Collection<Account>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountCollection"/> class.
        /// </summary>
        public AccountCollection() : base(new System.Collections.Generic.List<Account>())
        {
        }

        /// <summary>
        /// Sorts the list.
        /// </summary>
        public void Sort()
        {
            ((List<Account>)this.Items).Sort();
        }

        /// <summary>
        /// Returns the first account whose name matches by StringSupport.Equals, or null when none
        /// does; duplicates after the first are never returned.
        /// </summary>
        public Account FindByName(string name)
        {
            foreach (var item in this.Items)
            {
                if (StringSupport.Equals(name, item.Name))
                    return item;
            }

            return null;
        }

        /// <summary>
        /// Exists is only as strict as FindByName, so name matching rules live in one place.
        /// </summary>
        public bool Exists(string name)
        {
            return this.FindByName(name) != null;
        }
    }

    /// <summary>
    /// Defines the Account.
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Accounts")]
    public class Account : GlobalSerializableBase, System.IComparable<Account>
    {
        /// <summary>
        /// With no value set, the account type is the enum's default member.
        /// </summary>
        private AccountType _AccountType;
        /// <summary>
        /// Text fields start empty rather than null so ToString, comparisons and XML attributes
        /// have a value on a new account.
        /// </summary>
        private string _Name = string.Empty;
        private string _Description = string.Empty;
        private string _Sid = string.Empty;
        /// <summary>
        /// New accounts are enabled unless the XML or the editor turns them off.
        /// </summary>
        private bool _IsEnabled = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="Account"/> class.
        /// </summary>
        public Account()
        {

        }

        /// <summary>
        /// Gets or sets the type of the account.
        /// </summary>
        /// <value>The type of the account.</value>
        [System.Xml.Serialization.XmlAttribute()]
        public AccountType AccountType
        {
            get { return _AccountType; }
            set { _AccountType = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [System.Xml.Serialization.XmlAttribute()]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [System.Xml.Serialization.XmlAttribute()]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Gets or sets the sid.
        /// </summary>
        /// <value>The sid.</value>
        [System.Xml.Serialization.XmlAttribute()]
        public string Sid
        {
            get { return _Sid; }
            set { _Sid = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        [System.Xml.Serialization.XmlAttribute()]
        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set { _IsEnabled = value; }
        }

        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public int CompareTo(Account other)
        {
            // Name order ignores case, so "alice" and "Alice" compare equal and their relative
            // order after Sort is not fixed.
            return String.Compare(this.Name, other.Name, true);
        }
    }
}
