/*
 * Delegate type for callbacks that receive a status message string.
 */
namespace CALSANEX.Support
{
    public delegate void EncryptionStatusEventHandler(string status);
}
