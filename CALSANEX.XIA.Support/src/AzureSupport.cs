/*
 * Classifies Azure resource ID strings as management group, subscription or resource group by
 * their path shape. Each check first cleans the input with StringSupport.CleanString and returns
 * false if nothing is left.
 */
using System;
using CALSANEX.Support;

namespace CALSANEX.XIA.Support;

public static class AzureSupport {
	public static bool IsManagementGroup(string resourceId) {
		resourceId = StringSupport.CleanString(resourceId);
		if (string.IsNullOrEmpty(resourceId)) {
			return false;
		}
		// Only the prefix is tested, ignoring case, so any text after the final slash still
		// matches, even none.
		return resourceId.StartsWith("/providers/Microsoft.Management/managementGroups/", StringComparison.OrdinalIgnoreCase);
	}
	public static bool IsResourceGroup(string resourceId) {
		resourceId = StringSupport.CleanString(resourceId);
		if (string.IsNullOrEmpty(resourceId)) {
			return false;
		}
		resourceId = StringSupport.Trim(resourceId, "/");
		// Empty entries are dropped, so doubled slashes do not add segments.
		string[] array = resourceId.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
		// There must be four segments, as in subscriptions/{guid}/resourcegroups/{name}. The group
		// name is not checked, and a longer ID for a resource inside the group fails here.
		if (array.Length != 4) {
			return false;
		}
		if (StringSupport.Equals(array[0], "subscriptions") == false) {
			return false;
		}
		if (StringSupport.IsGuid(array[1]) == false) {
			return false;
		}
		if (StringSupport.Equals(array[2], "resourcegroups") == false) {
			return false;
		}
		return true;
	}
	public static bool IsSubscription(string resourceId) {
		resourceId = StringSupport.CleanString(resourceId);
		if (string.IsNullOrEmpty(resourceId)) {
			return false;
		}
		resourceId = StringSupport.Trim(resourceId, "/");
		string[] array = resourceId.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
		// There must be two segments, subscriptions and then a GUID, so a resource group ID fails
		// here.
		if (array.Length != 2) {
			return false;
		}
		if (StringSupport.Equals(array[0], "subscriptions") == false) {
			return false;
		}
		if (StringSupport.IsGuid(array[1]) == false) {
			return false;
		}
		return true;
	}
}
