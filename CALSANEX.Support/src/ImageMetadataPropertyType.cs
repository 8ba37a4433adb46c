/*
 * Metadata fields keyed by explicit consecutive property identifiers 40091 to 40095.
 */
namespace CALSANEX.Support
{
    public enum ImageMetadataPropertyType
    {
        Title = 40091,
        Comment = 40092,
        Author = 40093,
        Keywords = 40094,
        Subject = 40095
    }
}
