using System;
using System.Xml.Serialization;

using CALSANEX.XIA.Links.Server.Model;

namespace XIALinksServer
{
	/// <summary>
	/// The account sources and accounts as the client's administration contract carries them: the server
	/// model's AccountSources and Accounts in the contract's data namespace, with one kind of source, Windows.
	/// </summary>
	[XmlType("AccountSources", Namespace = AccountSourcesMessage.DataNamespace)]
	public class AccountSourcesMessage
	{
		/// <summary>Namespace of the administration contract's data types.</summary>
		public const string DataNamespace = "https://calsanex-solutions.com/xialinks/ManagementWebService";

		[XmlElement("AccountSource")]
		public AccountSourceMessage[] Items { get; set; }
	}

	[XmlType("AccountSource", Namespace = AccountSourcesMessage.DataNamespace)]
	public class AccountSourceMessage
	{
		[XmlAttribute]
		public Guid Identifier { get; set; }

		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public AccountSourceMessageType SourceType { get; set; }
	}

	/// <summary>The contract's kinds of account source: machines and domains are all Windows account stores.</summary>
	[XmlType("AccountSourceType", Namespace = AccountSourcesMessage.DataNamespace)]
	public enum AccountSourceMessageType
	{
		Windows,
		Metabase
	}

	[XmlType("Accounts", Namespace = AccountSourcesMessage.DataNamespace)]
	public class AccountsMessage
	{
		[XmlElement("Account")]
		public AccountMessage[] Items { get; set; }
	}

	[XmlType("Account", Namespace = AccountSourcesMessage.DataNamespace)]
	public class AccountMessage
	{
		[XmlAttribute]
		public AccountType AccountType { get; set; }

		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public string Description { get; set; }

		[XmlAttribute]
		public string Sid { get; set; }

		[XmlAttribute]
		public bool IsEnabled { get; set; }
	}
}
