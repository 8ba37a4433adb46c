/*
 * Holds client settings that can be copied through BinarySerializationSupport and written as XML
 * attributes under a ClientRegistrySettings root. Most members are plain stored values.
 * AuthenticationMode, however, is read through ConfigurationSource, and the two credential flags,
 * Username and Domain are in turn read through AuthenticationMode. Changing either the source or
 * the mode therefore changes what several getters report. Clone returns the object built by
 * BinarySerializationSupport.Clone.
 */
using System;
using System.ComponentModel;
using System.Security.Principal;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Model.Resources;


namespace CALSANEX.XIA.Links.Client.Model
{
	/// <summary>
	/// Strongly typed client configuration settings
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("ClientRegistrySettings")]
  [CALSANEX.Support.GlobalizedClass("CALSANEX.XIA.Links.Client.Model.Resources.ClientRegistrySettings")]
	public class ClientRegistrySettings : GlobalSerializableBase
	{
		#region Private Fields
		private bool _AllowMultipleInstances;
		/// <summary>
		/// Holds the raw stored mode; callers see it only through the AuthenticationMode getter,
		/// which may substitute a default for a stored 0.
		/// </summary>
		private ClientAuthenticationMode _AuthenticationMode;
		private ClientConfigurationSource _ConfigurationSource;
		private bool _EnableTrace;
		private string _Url = string.Empty;
		private int _MaxReceivedMessageSize = 10;
		private int _ReceiveTimeout = 600;
		private int _SendTimeout = 60;
		/// <summary>
		/// _Username and _Domain keep their text even while the getters hide it, so switching back
		/// to a prompting mode makes the stored values visible again.
		/// </summary>
		private string _Username = string.Empty;
		private string _Domain = string.Empty;
		private int _WindowWidth;
		private int _WindowHeight;
		#endregion


		#region Public Constructor
		public ClientRegistrySettings()
		{
		}
		#endregion


		#region Public Methods
		#region Clone()
    public ClientRegistrySettings Clone()
    {
      // The cast assumes BinarySerializationSupport.Clone hands back an instance of this same
      // type, otherwise InvalidCastException is thrown; the [Serializable] attribute is what lets
      // binary serialization process this class.
      return (ClientRegistrySettings)BinarySerializationSupport.Clone(this);
    }
    #endregion
    #endregion


    #region Properties
    #region Url
    [System.Xml.Serialization.XmlAttribute]
    [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
    public string Url
    {
      get { return _Url; }
      set { _Url = value; }
    }
    #endregion

		#region IsPromptCredentialsEnabled
		[System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.ReadOnly(true)]
    [System.ComponentModel.Browsable(false)]
    public bool IsPromptCredentialsEnabled
		{
			get
			{
				// True for exactly two modes. When the source is not GroupPolicy and no mode was
				// stored, the getter yields CurrentCredentialsOptional, so this reports true.
				if (this.AuthenticationMode == ClientAuthenticationMode.CurrentCredentialsOptional ||
					this.AuthenticationMode == ClientAuthenticationMode.Prompt)
				{
					return true;
				}

				return false;
			}
		}
		#endregion

		#region IsCurrentCredentialsEnabled
		[System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.ReadOnly(true)]
    [System.ComponentModel.Browsable(false)]
    public bool IsCurrentCredentialsEnabled
		{
			get
			{
				// CurrentCredentialsOptional counts both here and in IsPromptCredentialsEnabled,
				// so both flags can be true at once; plain CurrentCredentials sets only this one.
				if (this.AuthenticationMode == ClientAuthenticationMode.CurrentCredentials ||
					this.AuthenticationMode == ClientAuthenticationMode.CurrentCredentialsOptional)
				{
					return true;
				}

				return false;
			}
		}
		#endregion

		#region IsConfigured
		[System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.ReadOnly(true)]
    [System.ComponentModel.Browsable(false)]
    public bool IsConfigured
		{
			get
			{
				// Only Local and GroupPolicy count as configured; every other source value returns
				// false.
				if (this.ConfigurationSource == ClientConfigurationSource.Local ||
						this.ConfigurationSource == ClientConfigurationSource.GroupPolicy)
				{
					return true;
				}

                return false;
			}
		}
		#endregion

		#region AllowMultipleInstances
		public bool AllowMultipleInstances
		{
			get { return _AllowMultipleInstances; }
			set { _AllowMultipleInstances = value; }
		}
		#endregion

		#region AuthenticationMode
		[System.Xml.Serialization.XmlAttribute()]
		public ClientAuthenticationMode AuthenticationMode
		{
			get
			{
				// Locally or not configured as a policy means that the default setting of CurrentCredentialsOptional should be returned
				// The default setting has a value of 0.
				if (this.ConfigurationSource != ClientConfigurationSource.GroupPolicy)
				{
					// Example: source Local with nothing stored (0) reads as
					// CurrentCredentialsOptional, while source GroupPolicy with a stored 0 falls
					// through to return the raw 0 unchanged.
					if (this._AuthenticationMode == 0)
					{
						return ClientAuthenticationMode.CurrentCredentialsOptional;
					}

					return _AuthenticationMode;
				}

				// Under GroupPolicy the stored value is returned as is, with no default
				// substituted.
				return _AuthenticationMode;
			}
			set
			{
				// Values that EnumSupport.IsEnumResolved rejects are replaced by
				// CurrentCredentials rather than stored, so the field holds only accepted values;
				// this fallback is not the getter's CurrentCredentialsOptional default.
				if (EnumSupport.IsEnumResolved(value))
				{
					_AuthenticationMode = value;
				}
				else
				{
					_AuthenticationMode = ClientAuthenticationMode.CurrentCredentials;
				}
			}
		}
		#endregion

		#region ConfigurationSource
		[System.Xml.Serialization.XmlAttribute]
		public ClientConfigurationSource ConfigurationSource
		{
			get { return _ConfigurationSource; }
			set { _ConfigurationSource = value; }
		}
		#endregion

		#region ConfigurationSourceString
		[System.Xml.Serialization.XmlAttribute]
		[System.ComponentModel.ReadOnly(true)]
		public string ConfigurationSourceString
		{
			// Resolves display text for the current source through this class's resource manager;
			// there is no setter, so the text always follows ConfigurationSource.
			get { return StringSupport.ResolveString(Resources.ClientRegistrySettings.ResourceManager, this.ConfigurationSource); }
		}
		#endregion

		#region EnableTrace
		[System.Xml.Serialization.XmlAttribute]
    public bool EnableTrace
		{
			get { return _EnableTrace; }
			set { _EnableTrace = value; }
		}
		#endregion

		#region MaxReceivedMessageSize
		[System.Xml.Serialization.XmlAttribute]
		public int MaxReceivedMessageSize
		{
			get { return _MaxReceivedMessageSize; }
			set { _MaxReceivedMessageSize = value; }
		}
		#endregion

		#region ReceiveTimeout
		[System.Xml.Serialization.XmlAttribute]
		public int ReceiveTimeout
		{
			get { return _ReceiveTimeout; }
			set { _ReceiveTimeout = value; }
		}
		#endregion

		#region SendTimeout
		[System.Xml.Serialization.XmlAttribute]
		public int SendTimeout
		{
			get { return _SendTimeout; }
			set { _SendTimeout = value; }
		}
		#endregion

		#region Username
		[System.Xml.Serialization.XmlAttribute]
		public string Username
		{
			get
			{
				// Returns empty whenever the effective mode does not prompt, so every reader, the
				// XML serializer included, sees no user name for non-prompting modes even if one
				// was stored.
				if (this.IsPromptCredentialsEnabled == false)
				{
					return string.Empty;
				}

				return _Username;
			}
			set { _Username = value; }
		}
		#endregion

		#region Domain
		[System.Xml.Serialization.XmlAttribute]
		public string Domain
		{
			get
			{
				// Same gating as Username: empty unless IsPromptCredentialsEnabled is true.
				if (this.IsPromptCredentialsEnabled == false)
				{
					return string.Empty;
				}

				return _Domain;
			}
			set { _Domain = value; }
		}
		#endregion

		#region WindowWidth
		[System.Xml.Serialization.XmlAttribute()]
		public int WindowWidth
		{
			get { return _WindowWidth; }
			set { _WindowWidth = value; }
		}
		#endregion

		#region WindowHeight
		[System.Xml.Serialization.XmlAttribute()]
		public int WindowHeight
		{
			get { return _WindowHeight; }
			set { _WindowHeight = value; }
		}
		#endregion
		#endregion
	}
}
