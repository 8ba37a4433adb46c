using System;
using System.ComponentModel;
using System.Management.Automation;
using System.Net;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using CredentialsResources = CALSANEX.Support.Resources.SerializableCredentials;

namespace CALSANEX.Support
{
	/// <summary>
	/// Provides support for network connection credentials.
	/// </summary>
	[Serializable]
	[XmlRoot("Credentials")]
	[GlobalizedClass("CALSANEX.Support.Resources.SerializableCredentials")]
	public class SerializableCredentials : GlobalSerializableBase, INotifyPropertyChanged
	{
		#region Event Handler(s)
		/// <remarks/>
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Private Members
		private SerializableEncryptedPassword _Password;
		private bool _UseDefaultCredentials										= true;
		private string _Username												= string.Empty;
		private string _Domain													= string.Empty;
		#endregion

		#region Constructor(s)
		/// <remarks/>
		public SerializableCredentials()
		{
			// Field initialisers and deserialisation can leave the password unset, so one is
			// created here and its change notifications are forwarded.
			if (_Password == null)
				_Password														= new SerializableEncryptedPassword();

			_Password.PropertyChanged											+= Password_PropertyChanged;
		}

		/// <remarks/>
		public SerializableCredentials(string accountName, string plainTextPassword):this()
		{
			// Default credentials must be switched off first; while they are on, AccountName,
			// Username and Domain ignore assignments.
			UseDefaultCredentials												= false;
			AccountName															= accountName;

			// The chained constructor has already created and subscribed the password, so this
			// check never creates one; the handler is added a second time though, raising the
			// Password notification twice per change.
			if (_Password == null)
				_Password														= new SerializableEncryptedPassword();

			_Password.PropertyChanged											+= Password_PropertyChanged;

			// Set after subscription so the change raises a Password notification.
			_Password.SetPassword(plainTextPassword);
		}

		/// <remarks/>
		public SerializableCredentials(string username, string domain, string plainTextPassword):this()
		{
			UseDefaultCredentials												= false;
			Username															= username;
			Domain																= domain;

			if (_Password == null)
				_Password														= new SerializableEncryptedPassword();

			_Password.PropertyChanged											+= Password_PropertyChanged;

			_Password.SetPassword(plainTextPassword);
		}
		#endregion

		#region Private Methods
		/// <remarks/>
		private void Password_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Password");
		}
		#endregion

		#region Static Methods
		/// <summary>
		/// Restores the instance from the provided <paramref name="xml"/>.
		/// </summary>
		/// <param name="xml">The xml to restore from.</param>
		public static SerializableCredentials FromXml(string xml)
		{
			return (SerializableCredentials)XmlSerializationSupport.FromXml(xml, typeof(SerializableCredentials));
		}
		#endregion

		#region Public Methods
		/// <remarks/>
		public override string ToString()
		{
			if (UseDefaultCredentials)
				return CredentialsResources.ConnectDefaultCredentials;

			return CredentialsResources.ConnectSpecificCredentials;
		}

		/// <summary>
		/// Returns an instance of the <see cref="NetworkCredential"/> class.
		/// </summary>
		public NetworkCredential ToNetworkCredential()
		{
			if (UseDefaultCredentials)
				return CredentialCache.DefaultNetworkCredentials;

			// Both the network and PowerShell conversions decrypt the stored password each time
			// they are called.
			return new NetworkCredential(Username, Password.DecryptPassword(), Domain);
		}

		/// <summary>
		/// Returns an instance of the <see cref="PSCredential"/> class.
		/// </summary>
		public PSCredential ToPowerShellCredential()
		{
			// PowerShell needs an explicit user and password, so there are no default credentials
			// to hand over.
			if (UseDefaultCredentials)
				throw new InvalidOperationException(CredentialsResources.DefaultCredentialsInvalidException);

			return new PSCredential(Username, Password.DecryptPasswordSecure());
		}

		/// <summary>
		/// Returns a cloned version of the credentials.
		/// </summary>
		public SerializableCredentials Clone()
		{
			return (SerializableCredentials)BinarySerializationSupport.Clone(this);
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Whether the default network credentials should be used.
		/// </summary>
		/// <remarks>
		/// If <see cref="UseDefaultCredentials"/> is set, the <see cref="Username"/>, <see cref="Domain"/>, <see cref="Password"/> and <see cref="AccountName"/> properties will always return empty.
		/// </remarks>
		[XmlAttribute]
		public bool UseDefaultCredentials
		{
			get
			{
				return _UseDefaultCredentials;
			}
			set
			{
				if (_UseDefaultCredentials != value)
				{
					_UseDefaultCredentials										= value;
					// Username, Domain and Password change their visible values with this flag, so
					// bound views are told to refresh all of them.
					NotifyPropertyChanged("UseDefaultCredentials");
					NotifyPropertyChanged("Username");
					NotifyPropertyChanged("Domain");
					NotifyPropertyChanged("Password");
				}
			}
		}

		/// <summary>
		/// The account name, using the specific format 'Domain\Username'.
		/// </summary>
		/// <remarks>
		/// If <see cref="UseDefaultCredentials"/> is true, the property will be returned as String.Empty.
		/// </remarks>
		[XmlIgnore]
		[RefreshProperties(RefreshProperties.All)]
		public string AccountName
		{
			get
			{
				if (UseDefaultCredentials)
					return string.Empty;

				if (string.IsNullOrEmpty(Domain))
					return Username;

				return string.Format(@"{0}\{1}", Domain, Username);
			}
			set
			{
				if (UseDefaultCredentials)
					return;

				string cleaned													= StringSupport.CleanString(value);

				if (cleaned.Contains(@"@"))
				{
					// Empty parts are kept before indexing, so input with nothing on one side
					// of the separator gives an empty part.
					Username													= cleaned.Split(new string[] { @"@" }, StringSplitOptions.None)[0];
					Domain														= cleaned.Split(new string[] { @"@" }, StringSplitOptions.None)[1];
				}
				else if (cleaned.Contains(@"\"))
				{
					Username													= cleaned.Split(new string[] { @"\" }, StringSplitOptions.None)[1];
					Domain														= cleaned.Split(new string[] { @"\" }, StringSplitOptions.None)[0];
				}
				else
				{
					Username													= cleaned;
					Domain														= string.Empty;
				}
			}
		}

		/// <summary>
		/// The Username.
		/// </summary>
		/// <remarks>
		/// If <see cref="UseDefaultCredentials"/> is true, the property will be returned as String.Empty.
		/// </remarks>
		[XmlAttribute]
		[RefreshProperties(RefreshProperties.All)]
		public string Username
		{
			get
			{
				if (UseDefaultCredentials)
					return string.Empty;

				return _Username.Trim();
			}
			set
			{
				if (!StringSupport.Equals(_Username, value) && !UseDefaultCredentials)
				{
					_Username													= value;
					NotifyPropertyChanged("Username");
				}
			}
		}

		/// <summary>
		/// The Domain.
		/// </summary>
		/// <remarks>
		/// If <see cref="UseDefaultCredentials"/> is true, the property will be returned as String.Empty.
		/// </remarks>
		[XmlAttribute]
		[RefreshProperties(RefreshProperties.All)]
		public string Domain
		{
			get
			{
				if (UseDefaultCredentials)
					return string.Empty;

				return _Domain.Trim();
			}
			set
			{
				if (!StringSupport.Equals(_Domain, value) && !UseDefaultCredentials)
				{
					_Domain														= value;
					NotifyPropertyChanged("Domain");
				}
			}
		}

		/// <summary>
		/// The password.
		/// </summary>
		/// <remarks>
		/// If <see cref="UseDefaultCredentials"/> is true, the property will be returned as String.Empty.
		/// </remarks>
		public SerializableEncryptedPassword Password
		{
			get
			{
				// While default credentials are in use an empty password is returned and the stored
				// encrypted value is kept.
				if (UseDefaultCredentials)
					return new SerializableEncryptedPassword();
									
				return _Password;
			}
			set
			{
				if (!ReferenceEquals(_Password, value))
				{
					_Password													= value;
					// The previous password keeps its handler, and a null value throws here.
					_Password.PropertyChanged									+= Password_PropertyChanged;
					NotifyPropertyChanged("Password");
				}
			}
		}
		#endregion

		#region INotifyPropertyChanged Members
		/// <remarks/>
		private void NotifyPropertyChanged([CallerMemberName]String propertyName = "")
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}
}
