/*
 * Reads computer facts from WMI, such as NetBIOS name, domain role, domain, operating system
 * caption and hardware identifying number, for the local machine or a named remote one. Each
 * public getter calls one private helper that binds to a WMI class and returns its first instance,
 * then reads a single property from it. The parameterless static properties pass
 * Environment.MachineName. Nothing is cached, so every call runs a new WMI query. Failures,
 * including a missing instance, are rethrown as ArgumentException with the machine name and the
 * inner message, keeping the original as the inner exception.
 */
using System;
using System.Management;

namespace CALSANEX.XIA.Support
{
  public class ComputerManagementSupport
  {
    /// <summary>
    /// Returns the Name property as-is, without StringSupport.CleanString, unlike the domain,
    /// caption and serial getters.
    /// </summary>
    public static string GetNetBiosName(string machineName)
    {
      try
      {
        using (ManagementObject system = GetWin32ComputerSystem(machineName))
        {
          return ((string)system.Properties["Name"].Value);
        }
      }
      catch (Exception ex)
      {
        throw new ArgumentException(string.Format(CALSANEX.XIA.Support.Resources.ComputerManagementSupport.GetNetBiosNameException, machineName, ex.Message), ex);
      }
    }

    public static ComputerManagementDomainRole DomainRole
    {
      get
      {
        return GetDomainRole(Environment.MachineName);
      }
    }

    public static ComputerManagementDomainRole GetDomainRole(string machineName)
    {
      try
      {
        // The returned instance is disposed here; the ManagementClass that produced it was already
        // disposed inside the helper.
        using (ManagementObject system = GetWin32ComputerSystem(machineName))
        {
          // Unboxing needs the boxed value to be exactly UInt16; any other type throws
          // InvalidCastException, which the catch below wraps.
          return (ComputerManagementDomainRole)((UInt16)system.Properties["DomainRole"].Value);
        }
      }
      catch (Exception ex)
      {
        throw new ArgumentException(string.Format(CALSANEX.XIA.Support.Resources.ComputerManagementSupport.GetDomainRoleException, machineName, ex.Message), ex);
      }
    }

    public static string ComputerDomainName
    {
      get
      {
        return GetComputerDomainName(Environment.MachineName);
      }
    }

    public static string GetComputerDomainName(string machineName)
    {
      try
      {
        using (ManagementObject system = GetWin32ComputerSystem(machineName))
        {
          return (StringSupport.CleanString((string)system.Properties["Domain"].Value));
        }
      }
      catch (Exception ex)
      {
        throw new ArgumentException(string.Format(CALSANEX.XIA.Support.Resources.ComputerManagementSupport.GetComputerDomainNameException, machineName, ex.Message), ex);
      }
    }

    public static bool IsDomainController
    {
      get
      {
        return GetIsDomainController(Environment.MachineName);
      }
    }

    /// <summary>
    /// This method uses the remote machine's WMI repository to determine whether the computer is a domain controller.
    /// </summary>
    /// <param name="machineName">The name of the computer to be queried.</param>
    /// <returns>True if Domain Controller, or false otherwise.</returns>
    public static bool GetIsDomainController(string machineName)
    {
      // Exceptions from GetDomainRole are not caught here and reach the caller as
      // ArgumentException.
      ComputerManagementDomainRole role = GetDomainRole(machineName);
      return (role == ComputerManagementDomainRole.PrimaryDomainController || role == ComputerManagementDomainRole.BackupDomainController);
    }

    public static bool IsDomainMember
    {
      get
      {
        return (GetIsDomainMember(Environment.MachineName));
      }
    }

    public static bool GetIsDomainMember(string machineName)
    {
      // Standalone workstation or server roles fall outside these four values and give false.
      ComputerManagementDomainRole role = GetDomainRole(machineName);
      return (role == ComputerManagementDomainRole.PrimaryDomainController || role == ComputerManagementDomainRole.BackupDomainController || role == ComputerManagementDomainRole.MemberServer || role == ComputerManagementDomainRole.MemberWorkstation);
    }

    public static string OperatingSystemName
    {
      get
      {
        return GetOperatingSystemName(Environment.MachineName);
      }
    }

    public static string GetOperatingSystemName(string machineName)
    {
      try
      {
        using (ManagementObject operatingSystem = GetWin32OperatingSystem(machineName))
        {
          return (StringSupport.CleanString((string)operatingSystem.Properties["Caption"].Value));
        }
      }
      catch (Exception ex)
      {
        throw new ArgumentException(string.Format(CALSANEX.XIA.Support.Resources.ComputerManagementSupport.GetOperatingSystemNameException, machineName, ex.Message), ex);
      }
    }

    public static string SerialNumber
    {
      get
      {
        return (GetSerialNumber(Environment.MachineName));
      }
    }

    public static string GetSerialNumber(string machineName)
    {
      try
      {
        using (ManagementObject computerSystemProduct = GetWin32ComputerSystemProduct(machineName))
        {
          return (StringSupport.CleanString((string)computerSystemProduct.Properties["IdentifyingNumber"].Value));
        }
      }
      catch (Exception ex)
      {
        throw new ArgumentException(string.Format(CALSANEX.XIA.Support.Resources.ComputerManagementSupport.GetSerialNumberException, machineName, ex.Message), ex);
      }
    }

    private static ManagementObject GetWin32ComputerSystem(string machineName)
    {
      // A matching local name uses the local namespace path; otherwise the name goes into a
      // UNC-style path, e.g. "SRV01" becomes \\SRV01\root\cimv2:Win32_ComputerSystem.
      using (ManagementClass managementClass = new ManagementClass(StringSupport.Equals(machineName, Environment.MachineName) ? "root\\cimv2:Win32_ComputerSystem" : (string.Format("\\\\{0}\\root\\cimv2:Win32_ComputerSystem", machineName))))
      {
        // The loop returns on its first pass, so only the first instance is used; with zero
        // instances control reaches the throw below.
        foreach (ManagementObject managementObject in managementClass.GetInstances())
        {
          return (managementObject);
        }
        // The public callers catch this and wrap it again in their own ArgumentException.
        throw new ArgumentException(CALSANEX.XIA.Support.Resources.ComputerManagementSupport.ComputerSystemClassNotFoundException);
      }
    }

    private static ManagementObject GetWin32ComputerSystemProduct(string machineName)
    {
      using (ManagementClass managementClass = new ManagementClass(StringSupport.Equals(machineName, Environment.MachineName) ? "root\\cimv2:Win32_ComputerSystemProduct" : (string.Format("\\\\{0}\\root\\cimv2:Win32_ComputerSystemProduct", machineName))))
      {
        foreach (ManagementObject managementObject in managementClass.GetInstances())
        {
          return (managementObject);
        }
        throw new ArgumentException(CALSANEX.XIA.Support.Resources.ComputerManagementSupport.ComputerSystemProductClassNotFoundException);
      }
    }

    private static ManagementObject GetWin32OperatingSystem(string machineName)
    {
      using (ManagementClass managementClass = new ManagementClass(StringSupport.Equals(machineName, Environment.MachineName) ? "root\\cimv2:Win32_OperatingSystem" : (string.Format("\\\\{0}\\root\\cimv2:Win32_OperatingSystem", machineName))))
      {
        foreach (ManagementObject managementObject in managementClass.GetInstances())
        {
          return (managementObject);
        }
        throw new ArgumentException(CALSANEX.XIA.Support.Resources.ComputerManagementSupport.OperatingSystemClassNotFoundException);
      }
    }
  }
}
