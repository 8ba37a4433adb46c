namespace ActiveDs
{
    /// <summary>
    /// The name translator (IADsNameTranslate); the NameTranslate coclass is created from its CLSID and cast to this
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B1B272A3-3625-11D1-A3A4-00C04FB950DC")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface NameTranslate
    {
        [System.Runtime.InteropServices.DispId(1)]
        int ChaseReferral
        {
            [System.Runtime.InteropServices.DispId(1)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(2)]
        void Init([System.Runtime.InteropServices.In] int lnSetType, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrADsPath);

        [System.Runtime.InteropServices.DispId(3)]
        void InitEx([System.Runtime.InteropServices.In] int lnSetType, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrADsPath, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUserID, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDomain, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPassword);

        [System.Runtime.InteropServices.DispId(4)]
        void Set([System.Runtime.InteropServices.In] int lnSetType, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrADsPath);

        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Get([System.Runtime.InteropServices.In] int lnFormatType);
    }
}
