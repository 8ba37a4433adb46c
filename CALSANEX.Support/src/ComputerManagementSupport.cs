using System;
using System.Management;

namespace CALSANEX.Support
{
  /// <summary>
  /// Provides methods/properties for miscellaneous computer management activities.
  /// </summary>
  public class ComputerManagementSupport
  {
    #region Methods (static)

    /// <summary>
    /// Gets the NetBIOS name of the specified computer.
    /// </summary>
    /// <param name="machineName">The name of the computer.</param>
    /// <returns>The NetBIOS name.</returns>
    public static String GetNetBiosName(String machineName)
    {
      try
      {
        // The returned management object is disposed as soon as the property is read.
        using (ManagementObject objMain = GetWin32ComputerSystem(machineName))
        {
          // The Name property of Win32_ComputerSystem.
          return ((String)objMain.Properties["Name"].Value);
        }
      }
      catch (Exception ex)
      {
        // Every WMI or lookup failure is rethrown as ArgumentException carrying the machine name.
        throw new System.ArgumentException(String.Format(Resources.ComputerManagementSupport.GetNetBiosNameException, machineName, ex.Message), ex);
      }
    }
    #endregion

    #region Properties (static)

    /// <summary>
    /// Gets the domain role of the local computer.
    /// </summary>
    /// <value>A eumerated type representing the domain role.</value>
    public static ComputerManagementDomainRole DomainRole
    {
      get
      {
        return GetDomainRole(System.Environment.MachineName);
      }
    }

    /// <summary>
    /// Gets the domain role of the specified computer.
    /// </summary>
    /// <param name="machineName">The name of the computer.</param>
    /// <returns>A eumerated type representing the domain role.</returns>
    public static ComputerManagementDomainRole GetDomainRole(String machineName)
    {
      try
      {
        using (ManagementObject objMain = GetWin32ComputerSystem(machineName))
        {
          // WMI returns DomainRole as an unsigned 16-bit value, which is unboxed before the cast
          // to the enumeration.
          return ((ComputerManagementDomainRole)(UInt16)objMain.Properties["DomainRole"].Value);
        }
      }
      catch (Exception ex)
      {
        throw new System.ArgumentException(String.Format(Resources.ComputerManagementSupport.GetDomainRoleException, machineName, ex.Message), ex);
      }
    }

    /// <summary>
    /// Gets the domain name of the local computer.
    /// </summary>
    /// <value>The computer's domain name.</value>
    public static String ComputerDomainName
    {
      get
      {
        return GetComputerDomainName(System.Environment.MachineName);
      }
    }

    /// <summary>
    /// Gets the domain name of the specified computer.
    /// </summary>
    /// <param name="machineName">The name of the computer.</param>
    /// <returns>The name of the computer's domain.</returns>
    public static String GetComputerDomainName(String machineName)
    {
      try
      {
        using (ManagementObject objMain = GetWin32ComputerSystem(machineName))
        {
          // The raw Domain value is passed through StringSupport.CleanString before it is
          // returned.
          return StringSupport.CleanString((String)objMain.Properties["Domain"].Value);
        }
      }
      catch (Exception ex)
      {
        throw new System.ArgumentException(String.Format(Resources.ComputerManagementSupport.GetComputerDomainNameException, machineName, ex.Message), ex);
      }
    }

    /// <summary>
    /// Gets if the local computer is a domain controller or not.
    /// </summary>
    /// <value><b>true</b> when the computer is a domain controller, otherwise <b>false</b>.</value>
    public static Boolean IsDomainController
    {
      get
      {
        return GetIsDomainController(System.Environment.MachineName);
      }
    }

    /// <summary>
    /// Gets if the specified computer is a domain controller or not.
    /// </summary>
    /// <param name="machineName">The name of the computer.</param>
    /// <returns><b>true</b> when the computer is a domain controller, otherwise <b>false</b>.</returns>
    public static Boolean GetIsDomainController(String machineName)
    {
      // Any failure from GetDomainRole propagates instead of returning false.
      switch (GetDomainRole(machineName))
      {
        case ComputerManagementDomainRole.PrimaryDomainController:
        case ComputerManagementDomainRole.BackupDomainController:
          // Only the primary and backup domain controller roles count.
          return true;

        default:
          return false;
      }
    }

    /// <summary>
    /// Gets if the local computer is a domain member.
    /// </summary>
    /// <value><b>true</b> when the computer is a domain member, otherwise <b>false</b>.</value>
    public static Boolean IsDomainMember
    {
      get
      {
        return GetIsDomainMember(System.Environment.MachineName);
      }
    }

    /// <summary>
    /// Gets if the specified computer is a domain member or not.
    /// </summary>
    /// <param name="machineName">The name of the computer.</param>
    /// <returns><b>true</b> when the computer is a domain member, otherwise <b>false</b>.</returns>
    public static Boolean GetIsDomainMember(String machineName)
    {
      switch (GetDomainRole(machineName))
      {
        case ComputerManagementDomainRole.PrimaryDomainController:
        case ComputerManagementDomainRole.BackupDomainController:
        case ComputerManagementDomainRole.MemberServer:
        case ComputerManagementDomainRole.MemberWorkstation:
          // Domain controllers also count as domain members; the remaining roles do not.
          return true;

        default:
          return false;
      }
    }

    /// <summary>
    /// Gets the name of the Operating System installed on the local computer.
    /// </summary>
    /// <value>The name of the Operating System installed (eg. Microsoft Windows Server 2003)</value>
    public static String OperatingSystemName
    {
      get
      {
        return GetOperatingSystemName(System.Environment.MachineName);
      }
    }

    /// <summary>
    /// Gets the name of the Operating System installed on the specified computer.
    /// </summary>
    /// <param name="machineName">The name of the computer.</param>
    /// <returns>he name of the Operating System installed (eg. Microsoft Windows Server 2003)</returns>
    public static String GetOperatingSystemName(String machineName)
    {
      try
      {
        using (ManagementObject objMain = GetWin32OperatingSystem(machineName))
        {
          // Caption is the display name of the operating system.
          return StringSupport.CleanString((String)objMain.Properties["Caption"].Value);
        }
      }
      catch (Exception ex)
      {
        throw new System.ArgumentException(String.Format(Resources.ComputerManagementSupport.GetOperatingSystemNameException, machineName, ex.Message), ex);
      }
    }

    /// <summary>
    /// Gets if the serial number of the local computer.
    /// </summary>
    /// <value>The computer's serial number.</value>
    public static String SerialNumber
    {
      get
      {
        return GetSerialNumber(Environment.MachineName);
      }
    }

    /// <summary>
    /// Gets the serial number of the specified computer.
    /// </summary>
    /// <param name="machineName">The name of the computer.</param>
    /// <returns>The computer's serial number.</returns>
    public static String GetSerialNumber(String machineName)
    {
      try
      {
        using (ManagementObject objMain = GetWin32ComputerSystemProduct(machineName))
        {
          // Serial number is read from IdentifyingNumber of Win32_ComputerSystemProduct.
          return StringSupport.CleanString((String)objMain.Properties["IdentifyingNumber"].Value);
        }
      }
      catch (Exception ex)
      {
        throw new System.ArgumentException(String.Format(Resources.ComputerManagementSupport.GetSerialNumberException, machineName, ex.Message), ex);
      }
    }
    #endregion

    #region Methods (private/static)

    /// <summary>
    /// Gets the Win32_ComputerSystem class of the specified computer.
    /// </summary>
    /// <param name="machineName">The computer where the class resides.</param>
    /// <returns>The <see cref="ManagementObject"/> representation of the class.</returns>
    private static ManagementObject GetWin32ComputerSystem(String machineName)
    {
      // When the name matches the local machine, the local namespace is used instead of a
      // \\machine path.
      using (ManagementClass mgmtMain = new ManagementClass(StringSupport.Equals(machineName, System.Environment.MachineName) ? @"root\cimv2:Win32_ComputerSystem" : String.Format(@"\\{0}\root\cimv2:Win32_ComputerSystem", machineName)))
      {
        foreach (ManagementBaseObject objMain in mgmtMain.GetInstances())
        {
          // Only the first instance is returned.
          return ((ManagementObject)objMain);
        }

        // Reached only when the class has no instances.
        throw new System.ArgumentException(Resources.ComputerManagementSupport.ComputerSystemClassNotFoundException);
      }
    }

    /// <summary>
    /// Gets the Win32_ComputerSystemProduct class of the specified computer.
    /// </summary>
    /// <param name="machineName">The computer where the class resides.</param>
    /// <returns>The <see cref="ManagementObject"/> representation of the class.</returns>
    private static ManagementObject GetWin32ComputerSystemProduct(String machineName)
    {
      // Same local or remote path choice as GetWin32ComputerSystem.
      using (ManagementClass mgmtMain = new ManagementClass(StringSupport.Equals(machineName, System.Environment.MachineName) ? @"root\cimv2:Win32_ComputerSystemProduct" : String.Format(@"\\{0}\root\cimv2:Win32_ComputerSystemProduct", machineName)))
      {
        foreach (ManagementBaseObject objMain in mgmtMain.GetInstances())
        {
          return ((ManagementObject)objMain);
        }

        // Reached only when the class has no instances.
        throw new System.ArgumentException(Resources.ComputerManagementSupport.ComputerSystemProductClassNotFoundException);
      }
    }

    /// <summary>
    /// Gets the Win32_OperatingSystem class of the specified computer.
    /// </summary>
    /// <param name="machineName">The computer where the class resides.</param>
    /// <returns>The <see cref="ManagementObject"/> representation of the class.</returns>
    private static ManagementObject GetWin32OperatingSystem(String machineName)
    {
      // Same local or remote path choice as GetWin32ComputerSystem.
      using (ManagementClass mgmtMain = new ManagementClass(StringSupport.Equals(machineName, System.Environment.MachineName) ? @"root\cimv2:Win32_OperatingSystem" : String.Format(@"\\{0}\root\cimv2:Win32_OperatingSystem", machineName)))
      {
        foreach (ManagementBaseObject objMain in mgmtMain.GetInstances())
        {
          return ((ManagementObject)objMain);
        }

        // Reached only when the class has no instances.
        throw new System.ArgumentException(Resources.ComputerManagementSupport.OperatingSystemClassNotFoundException);
      }
    }
    #endregion
  }
}
