/*
 * Internal three-state marker for CSV scanning relative to quotation marks.
 */
namespace CALSANEX.Support
{
    internal enum CsvParserLocationType
    {
        None,
        InsideQuotation,
        OutsideQuotation
    }
}
