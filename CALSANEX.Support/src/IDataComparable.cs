/*
 * Contract for objects exposing a readable, writable CheckSum string.
 */
namespace CALSANEX.Support
{
    public interface IDataComparable
    {
        string CheckSum { get; set; }
    }
}
