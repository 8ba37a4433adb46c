/*
 * Wraps an Azure resource ID string and derives its parts on demand. The setter cleans the text
 * once. Each read-only property then splits it on slashes, drops empty segments and checks fixed
 * segment positions. When the shape does not match, a property returns an empty string or
 * Guid.Empty instead of throwing.
 */
namespace CALSANEX.Support
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel.Design;
	using System.ComponentModel;
	using CALSANEX.Support.Resources;

	[GlobalizedClass("CALSANEX.Support.Resources.MicrosoftAzureResourceIdentifier")]
	public class MicrosoftAzureResourceIdentifier : GlobalSerializableBase
	{
		private string _ResourceIdentifier = String.Empty;
		#region Public instance methods

		public MicrosoftAzureResourceIdentifier()
		{
		}

		/// <summary>
		/// Assigns through the property, so the argument is cleaned too.
		/// </summary>
		public MicrosoftAzureResourceIdentifier(string resourceIdentifier)
		{
			this.ResourceIdentifier = resourceIdentifier;
		}
		#endregion

		#region Public instance properties

		[XmlAttribute()]
		[RefreshProperties(RefreshProperties.All)]
		public string ResourceIdentifier
		{
			get { return _ResourceIdentifier; }
			// Cleaned on assignment, so every derived property works on the same normalized text.
			set { _ResourceIdentifier = StringSupport.CleanString(value); }
		}

		[ReadOnly(true)]
		public bool IsManagementGroup
		{
			get
			{
				// A lone slash is treated as the root management group.
				if (StringSupport.Equals(_ResourceIdentifier, "/"))
					return true;

				// The prefix test ignores case, so a lowercase providers path also counts.
				return _ResourceIdentifier.StartsWith("/providers/Microsoft.Management/managementGroups/", StringComparison.OrdinalIgnoreCase);
			}
		}

		[ReadOnly(true)]
		public bool IsResourceGroup
		{
			get
			{
				if (String.IsNullOrEmpty(_ResourceIdentifier))
					return false;

				// Exactly four segments are required, as in
				// /subscriptions/{guid}/resourceGroups/rg1. Anything longer, such as a resource
				// inside the group, is not a resource group.
				string[] parts = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length != 4)
					return false;

				if (!StringSupport.Equals(parts[0], "subscriptions"))
					return false;

				if (!StringSupport.IsGuid(parts[1]))
					return false;

				if (!StringSupport.Equals(parts[2], "resourcegroups"))
					return false;

				return true;
			}
		}

		[ReadOnly(true)]
		public bool IsSubscription
		{
			get
			{
				if (String.IsNullOrEmpty(_ResourceIdentifier))
					return false;

				string[] parts = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				// Exactly two segments, subscriptions and a GUID, are required.
				if (parts.Length != 2)
					return false;

				if (!StringSupport.Equals(parts[0], "subscriptions"))
					return false;

				if (!StringSupport.IsGuid(parts[1]))
					return false;

				return true;
			}
		}

		[ReadOnly(true)]
		public string ManagementGroupName
		{
			get
			{
				if (StringSupport.Equals(_ResourceIdentifier, "/"))
					return "/";

				if (String.IsNullOrEmpty(_ResourceIdentifier))
					return String.Empty;

				string[] parts = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				// For /providers/Microsoft.Management/managementGroups/mg1, the fourth segment,
				// mg1, is returned.
				if (parts.Length < 4)
					return String.Empty;

				if (!StringSupport.Equals(parts[0], "providers"))
					return String.Empty;

				if (!StringSupport.Equals(parts[1], "Microsoft.Management"))
					return String.Empty;

				if (!StringSupport.Equals(parts[2], "managementGroups"))
					return String.Empty;

				return parts[3];
			}
		}

		[ReadOnly(true)]
		public string Name
		{
			get
			{
				if (String.IsNullOrEmpty(_ResourceIdentifier))
					return String.Empty;

				string[] parts = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length == 0)
					return String.Empty;

				// Returns the last segment, so /subscriptions/{guid}/resourceGroups/rg1 gives rg1.
				return parts[parts.Length - 1];
			}
		}

		[ReadOnly(true)]
		public string ResourceGroupName
		{
			get
			{
				if (String.IsNullOrEmpty(_ResourceIdentifier))
					return String.Empty;

				string[] parts = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				// Works for any ID of at least four segments under a subscription, so a resource
				// path also yields its group name.
				if (parts.Length < 4)
					return String.Empty;

				if (!StringSupport.Equals(parts[0], "subscriptions"))
					return String.Empty;

				if (!StringSupport.IsGuid(parts[1]))
					return String.Empty;

				if (!StringSupport.Equals(parts[2], "resourcegroups"))
					return String.Empty;

				return parts[3];
			}
		}

		[ReadOnly(true)]
		public string ParentResourceType
		{
			get
			{
				if (String.IsNullOrEmpty(_ResourceIdentifier))
					return String.Empty;

				string[] parts = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);

				// Needs twelve segments with providers at zero-based positions 4 and 8. For
				// .../resourceGroups/rg/providers/Microsoft.Compute/virtualMachines/vm1/providers/ns/type/name
				// this returns Microsoft.Compute/virtualMachines.
				if (parts.Length < 12)
					return String.Empty;

				if (!StringSupport.Equals(parts[0], "subscriptions"))
					return String.Empty;

				if (!StringSupport.Equals(parts[2], "resourceGroups"))
					return String.Empty;

				if (!StringSupport.Equals(parts[4], "providers"))
					return String.Empty;

				if (!StringSupport.Equals(parts[8], "providers"))
					return String.Empty;

				return String.Format("{0}/{1}", parts[5], parts[6]);
			}
		}

		[ReadOnly(true)]
		public string ParentName
		{
			get
			{
				if (String.IsNullOrEmpty(_ResourceIdentifier))
					return String.Empty;

				string[] parts = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);

				if (parts.Length < 12)
					return String.Empty;

				if (!StringSupport.Equals(parts[0], "subscriptions"))
					return String.Empty;

				if (!StringSupport.Equals(parts[2], "resourceGroups"))
					return String.Empty;

				if (!StringSupport.Equals(parts[4], "providers"))
					return String.Empty;

				if (!StringSupport.Equals(parts[8], "providers"))
					return String.Empty;

				// With the same layout, this returns the segment after the parent type, vm1 in
				// that example.
				return parts[7];
			}
		}

		[ReadOnly(true)]
		public string ResourceType
		{
			get
			{
				if (String.IsNullOrEmpty(_ResourceIdentifier))
					return String.Empty;

				string[] parts = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length < 4)
					return String.Empty;

				// Reads the provider block from the end. For
				// .../providers/Microsoft.Web/sites/app1 the fourth-last segment is providers and
				// the result is Microsoft.Web/sites, while a deeper child path such as
				// .../sites/app1/slots/s1 gives an empty string.
				if (!StringSupport.Equals(parts[(parts.Length - 4)], "providers"))
					return String.Empty;

				return String.Format("{0}/{1}", parts[(parts.Length - 3)], parts[(parts.Length - 2)]);
			}
		}

		[ReadOnly(true)]
		public Guid SubscriptionIdentifier
		{
			get
			{
				// Guid.Empty stands for no subscription in the ID.
				if (String.IsNullOrEmpty(_ResourceIdentifier))
					return Guid.Empty;

				string[] parts = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				// Needs at least two segments, so any ID under a subscription, not only the
				// subscription itself, yields its GUID.
				if (parts.Length < 2)
					return Guid.Empty;

				if (!StringSupport.Equals(parts[0], "subscriptions"))
					return Guid.Empty;

				if (!StringSupport.IsGuid(parts[1]))
					return Guid.Empty;

				return Guid.Parse(parts[1]);
			}
		}
		#endregion

	}
}
