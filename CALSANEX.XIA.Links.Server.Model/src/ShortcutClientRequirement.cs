using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Represents the serializable shortcut client file requirement settings.
	/// </summary>
	[Serializable(), XmlRoot("File"), GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutClientFileRequirementFileSettings")]
	public class ShortcutClientFileRequirementFileSettings : GlobalSerializableBase
	{
		#region Private Variables

		private string _Path = string.Empty;
		/// <summary>
		/// Both versions default to a new SerializableVersion. The getters below substitute a fresh
		/// one whenever the validation type is NotExists.
		/// </summary>
		private SerializableVersion _MinimumVersion = new SerializableVersion();
		private SerializableVersion _MaximumVersion = new SerializableVersion();
		private ShortcutClientFileValidationType _ValidationType = ShortcutClientFileValidationType.Exists;

		#endregion
		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ShortcutClientFileRequirementFileSettings"/> class.
		/// </summary>
		public ShortcutClientFileRequirementFileSettings() {}

		#endregion		
		#region Public Methods

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public ShortcutClientFileRequirementFileSettings Clone()
		{
			return (ShortcutClientFileRequirementFileSettings)BinarySerializationSupport.Clone(this);
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="ShortcutClientFileRequirementFileSettings"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="ShortcutClientFileRequirementFileSettings"/>.
		/// </returns>
		public override string ToString()
		{
            if (!string.IsNullOrEmpty(Path))
			{
				return Path;
			}

			return Resources.ShortcutClientFileRequirementFileSettings.NotConfigured;
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// File path.
		/// </summary>
		/// <value>The path.</value>
		[XmlAttribute]
		public string Path
		{
			get
			{
				return _Path;
			}
			set
			{
				_Path = value;
			}
		}

		/// <summary>
		/// Gets or sets the minimum version.
		/// </summary>
		/// <value>The version.</value>
        public SerializableVersion MinimumVersion
		{
			get
			{
				// In NotExists mode the stored minimum is hidden but kept, so switching the
				// validation type back restores it. Each read returns a new instance, so changes
				// made through the returned object are lost.
				if(ValidationType == ShortcutClientFileValidationType.NotExists)
				{
					return new SerializableVersion();
				}

				return _MinimumVersion;
			}
			set
			{
				_MinimumVersion = value;
			}
		}

		/// <summary>
		/// Gets or sets the maximum version.
		/// </summary>
		/// <value>The version.</value>
        public SerializableVersion MaximumVersion
		{
			get
			{
				// This matches the minimum: with NotExists, no maximum version is applied, and the
				// stored value stays hidden.
				if(ValidationType == ShortcutClientFileValidationType.NotExists)
				{
					return new SerializableVersion();
				}

				return _MaximumVersion;
			}
			set
			{
				_MaximumVersion = value;
			}
		}
		/// <summary>
		/// Gets or sets the type of the validation.
		/// </summary>
		/// <value>The type of the validation.</value>
		[XmlAttribute]
		public ShortcutClientFileValidationType ValidationType
		{
			get
			{
				return _ValidationType;
			}
			set
			{
				_ValidationType = value;
			}
		}
		#endregion
	}
	/// <summary>
	/// Represents the serializable shortcut client registry requirement settings.
	/// </summary>
	[Serializable(), XmlRoot("Registry"), GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutClientRegistryRequirementRegistrySettings")]
	public class ShortcutClientRegistryRequirementRegistrySettings : GlobalSerializableBase
	{
		#region Private Variables

		private string _KeyName = string.Empty;
		private string _ValueName = string.Empty;
		private RegistryValueValidationType _ValueValidationType = RegistryValueValidationType.Numeric;
		private string _RegularExpression = string.Empty;
		/// <summary>
		/// The defaults span the full uint range, so a numeric check accepts any value until
		/// narrowed.
		/// </summary>
		private uint _MinimumValue = 0, _MaximumValue = uint.MaxValue;

		#endregion
		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ShortcutClientRegistryRequirementRegistrySettings"/> class.
		/// </summary>
		public ShortcutClientRegistryRequirementRegistrySettings() {}

		#endregion		
		#region Public Methods

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public ShortcutClientRegistryRequirementRegistrySettings Clone()
		{
			return (ShortcutClientRegistryRequirementRegistrySettings)BinarySerializationSupport.Clone(this);
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="ShortcutClientRegistryRequirementRegistrySettings"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="ShortcutClientRegistryRequirementRegistrySettings"/>.
		/// </returns>
		public override string ToString()
		{
			if(string.IsNullOrEmpty(KeyName))
			{
				return Resources.ShortcutClientRegistryRequirementRegistrySettings.NotConfigured;
			}

			if(string.IsNullOrEmpty(ValueName))
			{
				return KeyName;
			}

			// The value name is joined with a backslash. With ValueName "Path" this yields
			// "KeyName\Path".
			return string.Format("{0}\\{1}", KeyName, ValueName);
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// Key name.
		/// </summary>
		/// <value>The name of the key.</value>
		[XmlAttribute]
		public string KeyName
		{
			get
			{
				// A trailing backslash is removed on read and written back into the field. For
				// example, "HKEY_CURRENT_USER\Software\" becomes "HKEY_CURRENT_USER\Software". A
				// null key would throw here.
				if(_KeyName.EndsWith("\\"))
				{
					_KeyName = _KeyName.TrimEnd(char.Parse("\\"));
				}

				return _KeyName;
			}

			set
			{
				_KeyName = value;
			}
		}


		/// <summary>
		/// Gets or sets the name of the value.
		/// </summary>
		/// <value>The name of the value.</value>
		[XmlAttribute]
		public string ValueName
		{
			get
			{
				return _ValueName;
			}
			set
			{
				_ValueName = value;
			}
		}
		[XmlAttribute]
		public RegistryValueValidationType ValueValidationType
		{
			get
			{
				return _ValueValidationType;
			}
			set
			{
				_ValueValidationType = value;
			}
		}

		/// <summary>
		/// Gets or sets the regular expression.
		/// </summary>
		/// <value>The regular expression.</value>
		[XmlAttribute]
		public string RegularExpression
		{
			get
			{
				// The pattern is exposed only for String validation, otherwise it reads as empty.
				// The stored value is kept.
				if(ValueValidationType != RegistryValueValidationType.String)
				{
					return string.Empty;
				}

				return _RegularExpression;
			}
			set
			{
				_RegularExpression = value;
			}
		}
		/// <summary>
		/// Gets or sets the minimum value.
		/// </summary>
		/// <value>The minimum value.</value>
		[XmlAttribute]
		public uint MinimumValue
		{
			get
			{
				// Outside Numeric validation the range reads as the full 0 to uint.MaxValue.
				if(ValueValidationType != RegistryValueValidationType.Numeric)
				{
					return 0;
				}

				// An inverted range falls back to a minimum of 0. For example, min 10 and max 5
				// reads as 0 to 5.
				if(_MinimumValue > _MaximumValue)
				{
					return 0;
				}

				return _MinimumValue;
			}
			set
			{
				_MinimumValue = value;
			}
		}
		/// <summary>
		/// Gets or sets the maximum value.
		/// </summary>
		/// <value>The maximum value.</value>
		[XmlAttribute]
		public uint MaximumValue
		{
			get
			{
				if(ValueValidationType != RegistryValueValidationType.Numeric)
				{
					return uint.MaxValue;
				}

				return _MaximumValue;
			}
			set
			{
				_MaximumValue = value;
			}
		}
		#endregion
	}
	/// <summary>
	/// Represents the serializable shortcut client registry requirement settings.
	/// </summary>
	[Serializable(), XmlRoot("Shortcut"), GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutClientRegistryRequirement")]
	public class ShortcutClientRegistryRequirement : ShortcutClientRequirementBase
	{
		private ShortcutClientRegistryRequirementRegistrySettings _Registry = new ShortcutClientRegistryRequirementRegistrySettings();

		/// <summary>
		/// Creates a new instance of the <see cref="ShortcutClientRegistryRequirement"/> class.
		/// </summary>
		public ShortcutClientRegistryRequirement() {}

		#region Public Properties

		/// <summary>
		/// Gets a value indicating whether this <see cref="ShortcutClientRegistryRequirement"/> is valid.
		/// </summary>
		/// <value><c>true</c> if valid; otherwise, <c>false</c>.</value>
		[XmlIgnore(), ReadOnly(true)]
		public override bool IsValid
		{
			get
			{
				// IsValid and Validate apply the same three checks in the same order. IsValid
				// reports false, while Validate throws. Keep them in step.
				if(string.IsNullOrEmpty(Registry.KeyName))
				{
					return false;
				}

				// Only HKEY_LOCAL_MACHINE and HKEY_CURRENT_USER roots are accepted, matched
				// case-insensitively, and each must be followed by a backslash. A bare root such
				// as "HKEY_CURRENT_USER" fails.
				if(!Registry.KeyName.StartsWith("HKEY_LOCAL_MACHINE\\", StringComparison.InvariantCultureIgnoreCase) &&
					!Registry.KeyName.StartsWith("HKEY_CURRENT_USER\\", StringComparison.InvariantCultureIgnoreCase))
				{
					return false;
				}

				// Regex syntax is checked only when String validation is selected. Otherwise
				// RegularExpression reads as empty anyway.
				if(Registry.ValueValidationType == RegistryValueValidationType.String &&
					!StringSupport.IsRegexValid(Registry.RegularExpression))
				{
					return false;
				}
				// The base checks run last here, but first in Validate.
				return base.IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Validates this instance.
		/// </summary>
		public override void Validate()
		{
			// Base validation runs first, so its exceptions take precedence over the registry
			// checks.
			base.Validate();

			if(string.IsNullOrEmpty(Registry.KeyName))
			{
				throw new ArgumentException(Resources.ShortcutClientRegistryRequirement.KeyNameNotSpecifiedException);
			}

			if(!Registry.KeyName.StartsWith("HKEY_LOCAL_MACHINE\\", StringComparison.InvariantCultureIgnoreCase) &&
				!Registry.KeyName.StartsWith("HKEY_CURRENT_USER\\", StringComparison.InvariantCultureIgnoreCase))
			{
				throw new ArgumentException(Resources.ShortcutClientRegistryRequirement.KeyNameInvalidException);
			}

			if(Registry.ValueValidationType == RegistryValueValidationType.String &&
				!StringSupport.IsRegexValid(Registry.RegularExpression))
			{
				throw new ArgumentException(Resources.ShortcutClientRegistryRequirement.RegularExpressionInvalidException);
			}
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public new ShortcutClientRegistryRequirement Clone()
		{
			// The new modifier hides the base Clone. A call through a
			// ShortcutClientRequirementBase reference does not reach this method.
			return (ShortcutClientRegistryRequirement)BinarySerializationSupport.Clone(this);
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the registry settings.
		/// </summary>
		/// <value>The registry settings.</value>
		public ShortcutClientRegistryRequirementRegistrySettings Registry 
		{
			get
			{
				return _Registry;
			}
			set
			{
				_Registry = value;
			}
		}
		
		#endregion
	}
	 
	/// <summary>
	/// Represents the serializable shortcut client file requirement settings.
	/// </summary>
	[Serializable(), XmlRoot("Shortcut"), GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutClientFileRequirement")]
	public class ShortcutClientFileRequirement : ShortcutClientRequirementBase
	{
		private ShortcutClientFileRequirementFileSettings _File = new ShortcutClientFileRequirementFileSettings();

		/// <summary>
		/// Creates a new instance of the <see cref="ShortcutClientFileRequirement"/> class.
		/// </summary>
		public ShortcutClientFileRequirement() {}


		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public new ShortcutClientFileRequirement Clone()
		{
			// This hides the base Clone in the same way, returning the derived type only when
			// called on this type.
			return (ShortcutClientFileRequirement)BinarySerializationSupport.Clone(this);
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="ShortcutClientFileRequirement"/> is valid.
		/// </summary>
		/// <value><c>true</c> if valid; otherwise, <c>false</c>.</value>
		[XmlIgnore(), ReadOnly(true)]
		public override bool IsValid
		{
			get
			{
				// Only the path is checked. The version range is not validated here.
				if(string.IsNullOrEmpty(File.Path))
				{
					return false;
				}

				return base.IsValid;
			}
		}
		/// <summary>
		/// Validates this instance.
		/// </summary>
		public override void Validate()
		{
			base.Validate();

			if(string.IsNullOrEmpty(File.Path))
			{
				throw new ArgumentException(Resources.ShortcutClientFileRequirement.PathNotSpecifiedException);
			}
		}

		#region Public Properties

		/// <summary>
		/// Gets or sets the file settings.
		/// </summary>
		/// <value>The file settings.</value>
		public ShortcutClientFileRequirementFileSettings File
		{
			get
			{
				return _File;
			}
			set
			{
				_File = value;
			}
		}
		#endregion

	}

	/// <summary>
	/// Represents the serializable shortcut client requirement general settings.
	/// </summary>
	[
	Serializable(),
	XmlRoot("General"),
	GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutClientRequirementGeneralSettings")
	]
	public class ShortcutClientRequirementGeneralSettings : GlobalSerializableBase
	{
		#region Private Variables

		private string _DisplayName = string.Empty;
		private string _Description = string.Empty;
		/// <summary>
		/// Requirements are enabled by default.
		/// </summary>
		private bool _Enabled = true;

		#endregion
		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ShortcutClientRequirementGeneralSettings"/> class.
		/// </summary>
		public ShortcutClientRequirementGeneralSettings(){}

		#endregion
		#region Public Methods

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public ShortcutClientRequirementGeneralSettings Clone()
		{
			return (ShortcutClientRequirementGeneralSettings)BinarySerializationSupport.Clone(this);
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// Gets or sets the display name.
		/// </summary>
		/// <value>The display name.</value>
		[XmlAttribute]
		public string DisplayName 
		{
			get
			{
				return _DisplayName;
			}
			set
			{
				_DisplayName = value;
			}
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		[
		XmlAttribute,
		Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))
		]
		public string Description 
		{
			get
			{
				return _Description;
			}
			set
			{
				_Description = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is enabled.
		/// </summary>
		/// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
		[XmlAttribute]
		public bool Enabled
		{
			get
			{
				return _Enabled;
			}
			set
			{
				_Enabled = value;
			}
		}
		#endregion
	}
}
