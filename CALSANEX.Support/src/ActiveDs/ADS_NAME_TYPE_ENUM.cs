namespace ActiveDs
{
    /// <summary>
    /// The name formats a name translator reads and writes.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("97d25db0-0363-11cf-abc4-02608c9e7553", "ActiveDs.ADS_NAME_TYPE_ENUM")]
    public enum ADS_NAME_TYPE_ENUM
    {
        ADS_NAME_TYPE_1779 = 1,
        ADS_NAME_TYPE_CANONICAL = 2,
        ADS_NAME_TYPE_NT4 = 3
    }
}
