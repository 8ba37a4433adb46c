using System;
using System.Collections.Generic;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Defines the account source settings.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("AccountSources")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.AccountSources")]
    public class AccountSources : GlobalSerializableBase
    {
        /// <summary>
        /// The collection is created up front so a source list read from XML without AccountSource
        /// elements is empty, not null.
        /// </summary>
        private AccountSourceCollection _Items = new AccountSourceCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountSources"/> class.
        /// </summary>
        public AccountSources()
        {
        }

        public override string ToString()
        {
            // The summary uses the item count, so it fails if Items has been set to null.
            return string.Format(Resources.AccountSources.AccountSourcesSummary, this.Items.Count);
        }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="AccountSources" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new AccountSources FromXml(string xml)
        {
            return (AccountSources)XmlSerializationSupport.FromXml(xml, typeof(AccountSources));
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        [System.Xml.Serialization.XmlElement("AccountSource")]
        public AccountSourceCollection Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
    }

    /// <summary>
    /// Defines the Account Source Collection.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("AccountSources")]
    [System.ComponentModel.Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class AccountSourceCollection : System.Collections.ObjectModel.Collection<AccountSource>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountSourceCollection"/> class.
        /// </summary>
        public AccountSourceCollection() : base(new System.Collections.Generic.List<AccountSource>())
        {
        }

        /// <summary>
        /// Sorts the list.
        /// </summary>
        public void Sort()
        {
            ((List<AccountSource>)this.Items).Sort();
        }

        /// <summary>
        /// Returns the first source whose name matches by StringSupport.Equals, or null when none
        /// does.
        /// </summary>
        public AccountSource FindByName(string name)
        {
            foreach (var item in this.Items)
            {
                if (StringSupport.Equals(name, item.Name))
                    return item;
            }

            return null;
        }

        public bool Exists(string name)
        {
            return this.FindByName(name) != null;
        }

        /// <summary>
        /// Names are kept unique: inserting a source whose name already exists is ignored without
        /// an error, so Add and Insert can leave the count unchanged.
        /// </summary>
        protected override void InsertItem(int index, AccountSource item)
        {
            // This reads item.Name, so inserting a null item throws here before the base
            // collection sees it.
            if (this.Exists(item.Name))
                return;

            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Defines the AccountSource.
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.AccountSources")]
    public class AccountSource : GlobalSerializableBase, System.IComparable<AccountSource>
    {
        private AccountSourceType _SourceType;
        /// <summary>
        /// Guid.Empty marks an identifier not yet assigned; the getter replaces it on first read.
        /// </summary>
        private Guid _Identifier = Guid.Empty;
        private string _Name = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountSource"/> class.
        /// </summary>
        public AccountSource()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountSource"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="sourceType">Type of the source.</param>
        public AccountSource(string name, AccountSourceType sourceType) : this()
        {
            this.Name = name;
            this.SourceType = sourceType;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public AccountSource Clone()
        {
            // The clone is a deep copy through binary serialization, so the class and everything
            // it holds must stay serializable.
            return (AccountSource)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        [System.Xml.Serialization.XmlAttribute()]
        public Guid Identifier
        {
            // Reading the identifier assigns a new Guid when none is set, so a read changes the
            // object and two reads of a fresh source return the same value.
            get
            {
                if (_Identifier == Guid.Empty)
                {
                    _Identifier = Guid.NewGuid();
                }

                return _Identifier;
            }
            // Setting Guid.Empty does not clear the identifier for good: the next read generates a
            // new one.
            set { _Identifier = value; }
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
        /// Gets or sets the source type.
        /// </summary>
        /// <value>The type of the source.</value>
        [System.Xml.Serialization.XmlAttribute()]
        public AccountSourceType SourceType
        {
            get { return _SourceType; }
            set { _SourceType = value; }
        }

        /// <summary>
        /// Gets the name of the source type.
        /// </summary>
        /// <value>The name of the source type.</value>
        [System.ComponentModel.ReadOnly(true)]
        public string SourceTypeName
        {
            // The display text is looked up in the resources by the source type, so each enum
            // member needs a matching resource entry.
            get { return StringSupport.ResolveString(Resources.AccountSources.ResourceManager, this.SourceType); }
        }

        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public int CompareTo(AccountSource other)
        {
            // Sources are ordered by name without regard to case.
            return String.Compare(this.Name, other.Name, true);
        }
    }
}
