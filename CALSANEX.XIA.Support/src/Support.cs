/*
 * Provides general support types: parsing of slash-separated resource identifiers, web cache
 * clearing, an XML-serializable list of file names with byte content, CSV parsing and DataTable
 * conversion, a filtered and range-limited DateTime collection, event-log writing, and a trace
 * listener that filters by category. CsvDataTableSupport is built on CsvParser.ParseLine for every
 * line it reads and on CsvSupport.PrepareValue for every value it writes. Many paths report
 * through DiagnosticsSupport.Log rather than throwing: CSV format problems, failed event-log
 * writes and event-log source creation. The types share no state except the static event-log
 * source name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Xml.Serialization;
using CALSANEX.XIA.Support;
using CALSANEX.XIA.Support.Resources;
using Xceed.Compression;
using Xceed.Compression.Formats;
using Xceed.FileSystem;
using Xceed.Zip;

namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// Wraps one identifier string and derives its parts on every property read. Each derived
    /// property splits the stored string on "/" and drops empty segments, so leading, trailing or
    /// doubled slashes do not shift token positions. None of them caches its result.
    /// </summary>
    [GlobalizedClass("CALSANEX.XIA.Support.Resources.MicrosoftAzureResourceIdentifier")]
    public class MicrosoftAzureResourceIdentifier : GlobalSerializableBase
    {
        /// <summary>
        /// Starts as String.Empty, so every parsing property sees an empty identifier until one is
        /// assigned.
        /// </summary>
        private String _ResourceIdentifier = String.Empty;

        public MicrosoftAzureResourceIdentifier()
        {
        }

        public MicrosoftAzureResourceIdentifier(String resourceIdentifier)
        {
            // Goes through the property setter so the value passes through
            // StringSupport.CleanString, as it would for any later assignment.
            ResourceIdentifier = resourceIdentifier;
        }

        [XmlAttribute()]
        [RefreshProperties(RefreshProperties.All)]
        public String ResourceIdentifier
        {
            get { return _ResourceIdentifier; }
            // Every assignment, including XML deserialization of the attribute, is passed through
            // StringSupport.CleanString before it is stored.
            set { _ResourceIdentifier = StringSupport.CleanString(value); }
        }

        [ReadOnly(true)]
        public Boolean IsManagementGroup
        {
            get
            {
                // A lone "/" counts as a management group: the root of the hierarchy in this
                // model.
                if (StringSupport.Equals(_ResourceIdentifier,"/"))
                {
                    return true;
                }

                // Any deeper identifier counts as a management group only when it starts with this
                // exact prefix, compared without regard to case.
                return _ResourceIdentifier.StartsWith("/providers/Microsoft.Management/managementGroups/",StringComparison.OrdinalIgnoreCase);
            }
        }

        [ReadOnly(true)]
        public Boolean IsResourceGroup
        {
            get
            {
                if (String.IsNullOrEmpty(_ResourceIdentifier))
                {
                    return false;
                }

                // For example "/subscriptions/{guid}/resourceGroups/rg1" yields four tokens:
                // "subscriptions", the GUID, the group keyword and "rg1".
                String[] tokens = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                // Exactly four tokens are required, so an identifier of a resource inside the
                // group is not itself reported as a resource group.
                if (tokens.Length != 4)
                {
                    return false;
                }

                if (!StringSupport.Equals(tokens[0],"subscriptions")) { return false; }
                // The second token must parse as a GUID, so a subscription given by name rather
                // than identifier is rejected.
                if (!StringSupport.IsGuid(tokens[1])) { return false; }
                if (!StringSupport.Equals(tokens[2],"resourcegroups")) { return false; }

                return true;
            }
        }

        [ReadOnly(true)]
        public Boolean IsSubscription
        {
            get
            {
                if (String.IsNullOrEmpty(_ResourceIdentifier))
                {
                    return false;
                }

                String[] tokens = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                // Only the two-token form "/subscriptions/{guid}" qualifies. Anything longer is a
                // resource group or a resource below the subscription.
                if (tokens.Length != 2)
                {
                    return false;
                }

                if (!StringSupport.Equals(tokens[0],"subscriptions")) { return false; }
                if (!StringSupport.IsGuid(tokens[1])) { return false; }

                return true;
            }
        }

        [ReadOnly(true)]
        public String ManagementGroupName
        {
            get
            {
                // The root identifier "/" has no tokens after splitting, so it is answered here,
                // before the token checks.
                if (StringSupport.Equals(_ResourceIdentifier,"/"))
                {
                    return "/";
                }

                if (String.IsNullOrEmpty(_ResourceIdentifier)) { return String.Empty; }
                String[] tokens = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                // For "/providers/Microsoft.Management/managementGroups/mg1", tokens are
                // "providers", "Microsoft.Management", "managementGroups", "mg1", and the result
                // is "mg1". Anything shorter yields String.Empty.
                if (tokens.Length < 4) { return String.Empty; }
                if (!StringSupport.Equals(tokens[0],"providers")) { return String.Empty; }
                if (!StringSupport.Equals(tokens[1],"Microsoft.Management")) { return String.Empty; }
                if (!StringSupport.Equals(tokens[2],"managementGroups")) { return String.Empty; }

                return tokens[3];
            }
        }

        [ReadOnly(true)]
        public String Name
        {
            get
            {
                // Returns the last path segment, whatever kind of identifier this is.
                if (String.IsNullOrEmpty(_ResourceIdentifier)) {return String.Empty; }

                String[] tokens = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                // "/" alone splits into zero tokens, so the root yields String.Empty here rather
                // than "/".
                if (tokens.Length == 0) { return String.Empty; }
                return tokens[tokens.Length-1];
            }
        }

        [ReadOnly(true)]
        public String ResourceGroupName
        {
            get
            {
                if (String.IsNullOrEmpty(_ResourceIdentifier)) { return String.Empty; }
                String[] tokens = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                // At least four tokens are required, not exactly four, so an identifier of a
                // resource inside a group still yields that group's name from tokens[3].
                if (tokens.Length < 4) { return String.Empty; }
                if (!StringSupport.Equals(tokens[0],"subscriptions")) { return String.Empty; }
                if (!StringSupport.IsGuid(tokens[1])) { return String.Empty; }
                if (!StringSupport.Equals(tokens[2],"resourcegroups")) { return String.Empty; }
                return tokens[3];
            }
        }

        [ReadOnly(true)]
        public String ParentResourceType
        {
            get
            {
                if (String.IsNullOrEmpty(_ResourceIdentifier)) { return String.Empty; }
                String[] tokens = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                // Needs the twelve-token nested layout
                // "subscriptions/{id}/resourceGroups/{rg}/providers/{ns}/{type}/{parent}/providers/{ns2}/{type2}/{name}".
                // Unlike the group checks, it does not test token 1 as a GUID.
                if (tokens.Length < 12) { return String.Empty; }
                if (!StringSupport.Equals(tokens[0],"subscriptions")) { return String.Empty; }
                if (!StringSupport.Equals(tokens[2],"resourceGroups")) { return String.Empty; }
                if (!StringSupport.Equals(tokens[4],"providers")) { return String.Empty; }
                if (!StringSupport.Equals(tokens[8],"providers")) { return String.Empty; }
                // With the layout above this returns "{ns}/{type}", the type of the resource that
                // the identifier is nested under.
                return String.Format("{0}/{1}",tokens[5],tokens[6]);
            }
        }

        [ReadOnly(true)]
        public String ParentName
        {
            get
            {
                if (String.IsNullOrEmpty(_ResourceIdentifier)) { return String.Empty; }
                String[] tokens = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length < 12) { return String.Empty; }
                if (!StringSupport.Equals(tokens[0],"subscriptions")) { return String.Empty; }
                if (!StringSupport.Equals(tokens[2],"resourceGroups")) { return String.Empty; }
                if (!StringSupport.Equals(tokens[4],"providers")) { return String.Empty; }
                if (!StringSupport.Equals(tokens[8],"providers")) { return String.Empty; }
                // Token 7 is the parent resource's name in the same twelve-token layout that
                // ParentResourceType checks.
                return tokens[7];
            }
        }

        [ReadOnly(true)]
        public String ResourceType
        {
            get
            {
                if (String.IsNullOrEmpty(_ResourceIdentifier)) { return String.Empty; }
                String[] tokens = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                // Reads from the end of the path, so it works at any depth as long as the fourth
                // token from the end is "providers".
                if (tokens.Length < 4) { return String.Empty; }
                if (!StringSupport.Equals(tokens[tokens.Length-4],"providers")) { return String.Empty; }
                // For ".../providers/NS/type/name" the result is "NS/type". A child segment added
                // after the name moves "providers" away from that position, and the result becomes
                // String.Empty.
                return String.Format("{0}/{1}",tokens[tokens.Length-3],tokens[tokens.Length-2]);
            }
        }

        [ReadOnly(true)]
        public Guid SubscriptionIdentifier
        {
            get
            {
                if (String.IsNullOrEmpty(_ResourceIdentifier)) { return Guid.Empty; }

                String[] tokens = _ResourceIdentifier.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                // Returns Guid.Empty, not an exception, when the identifier does not start with
                // "subscriptions/{guid}". The GUID check guards the Guid.Parse call.
                if (tokens.Length < 2) { return Guid.Empty; }
                if (!StringSupport.Equals(tokens[0],"subscriptions")) { return Guid.Empty; }
                if (!StringSupport.IsGuid(tokens[1])) { return Guid.Empty; }
                return Guid.Parse(tokens[1]);
            }
        }
    }

    #region XIA Classes

    /// <summary>
    /// Has only a static method, which works on the process-wide ASP.NET cache.
    /// </summary>
    public class CacheSupport
    {
        static CacheSupport()
        {
        }

        public static void ClearCache()
        {
            // Removes each entry that the cache enumerator yields. Keys are cast to String, so a
            // key of another type throws InvalidCastException.
            foreach (DictionaryEntry entry in HttpRuntime.Cache)
            {
                HttpRuntime.Cache.Remove((String)entry.Key);
            }
        }

    }


    /// <summary>
    /// Serializes as an "UncompressedFiles" root holding one "UncompressedFile" element per item,
    /// with no wrapping list element, because of the XmlElement attribute on Items.
    /// </summary>
    [Serializable()]
    [XmlRoot("UncompressedFiles")]
    public class UncompressedFiles : GlobalSerializableClassicBase
    {
        public UncompressedFiles()
        {
            // Points the base class at this type's localized resources. UncompressedFile uses the
            // same resource set.
            ResourceManager = CALSANEX.XIA.Support.Resources.UncompressedFiles.ResourceManager;
        }

        [XmlElement("UncompressedFile")]
        public UncompressedFileCollection Items
        {
            get { return _Items; }
            // Accepts any collection, including null. The field initializer only guarantees a
            // non-null list for a new instance.
            set { _Items = value; }
        }

        private UncompressedFileCollection _Items = new UncompressedFileCollection();
    }

    [Serializable()]
    [Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
    public class UncompressedFileCollection : Collection<UncompressedFile>
    {
        /// <summary>
        /// Backs the collection with a List so Sort can cast Items and use List.Sort.
        /// </summary>
        public UncompressedFileCollection() : base(new List<UncompressedFile>())
        {
        }

        /// <summary>
        /// Orders the files by UncompressedFile.CompareTo, which compares FullName without regard
        /// to case.
        /// </summary>
        public void Sort()
        {
            ((List<UncompressedFile>)Items).Sort();
        }
    }

    /// <summary>
    /// Pairs a file's full name with its raw bytes. When serialized to XML, the name is an
    /// attribute and the bytes are an element, which XmlSerializer writes as base64.
    /// </summary>
    [Serializable()]
    [XmlRoot("UncompressedFile")]
    public class UncompressedFile : GlobalSerializableClassicBase, IComparable<UncompressedFile>
    {
        public UncompressedFile()
        {
            ResourceManager = CALSANEX.XIA.Support.Resources.UncompressedFiles.ResourceManager;
        }

        public override String ToString()
        {
            // Returns the name alone, so editors and lists show the file's path.
            return FullName;
        }

        [XmlAttribute]
        public String FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }

        [XmlElement]
        public Byte[] FileData
        {
            get { return _FileData; }
            set { _FileData = value; }
        }

        public int CompareTo(UncompressedFile other)
        {
            // Compares FullName case-insensitively, so "A.txt" and "a.txt" sort as equal. other
            // must not be null, since its FullName is read directly.
            return String.Compare(FullName, other.FullName, true);
        }

        private String _FullName = String.Empty;
        private Byte[] _FileData;
    }

    /// <summary>
    /// Splits one delimited line into values with a small state machine. None means no quote has
    /// been seen in the current value, InsideQuotation means inside quotes, and OutsideQuotation
    /// means just after a closing quote.
    /// </summary>
    public static class CsvParser
    {
        public static SerializableStringCollection ParseLine(String line)
        {
            // Defaults to a comma, with empty and duplicate values both kept.
            return ParseLine(line, ",");
        }

        public static SerializableStringCollection ParseLine(String line, String delimiter)
        {
            return ParseLine(line, delimiter, true, true);
        }

        /// <summary>
        /// Each character is compared as a one-character string against delimiter, so a delimiter
        /// longer than one character never matches. Newline delimiters are first reduced to "\n"
        /// for that reason.
        /// </summary>
        public static SerializableStringCollection ParseLine(String line, String delimiter, bool allowEmptyValues, bool allowDuplicateValues)
        {
            SerializableStringCollection tokens = new SerializableStringCollection();
            // Setting these flags before any Add lets the collection drop empty or repeated values
            // as each token is added.
            tokens.AllowDuplicateValues = allowDuplicateValues;
            tokens.AllowEmptyValues = allowEmptyValues;
            // A null or empty line returns zero tokens, not one empty token.
            if (String.IsNullOrEmpty(line)) { return tokens; }

            StringBuilder value = new StringBuilder();
            CsvParserLocationType location = CsvParserLocationType.None;
            if (StringSupport.Equals(delimiter, "\n", false) || StringSupport.Equals(delimiter, Environment.NewLine, false))
            {
                // Turns Environment.NewLine pairs into single "\n" characters so that the
                // one-character comparison below can find them.
                line = line.Replace(Environment.NewLine, "\n");
                delimiter = "\n";
            }

            foreach (Char character in line.ToCharArray())
            {
                String currentCharacter = Convert.ToString(character);

                // Delimiters inside quotes become part of the value. Outside quotes, a delimiter
                // ends the value and resets the state for the next field.
                if (IsDelimiter(currentCharacter, delimiter) && (location != CsvParserLocationType.InsideQuotation))
                {
                    // Trace of a,"b,c",d: the first comma yields "a", the quoted comma is appended
                    // to the value, and the comma after the closing quote yields "b,c". The final
                    // "d" is added after the loop.
                    tokens.Add(StringSupport.CleanString(Convert.ToString(value)));
                    value = new StringBuilder();
                    location = CsvParserLocationType.None;
                }
                else if (IsDoubleQuote(currentCharacter))
                {
                    // A quote right after a closing quote is a doubled quote. It writes one
                    // literal quote and returns inside the quotation, so "a""b" parses to a"b.
                    if (location == CsvParserLocationType.OutsideQuotation)
                    {
                        value.Append("\"");
                        location = CsvParserLocationType.InsideQuotation;
                    }
                    else if (location == CsvParserLocationType.InsideQuotation)
                    {
                        location = CsvParserLocationType.OutsideQuotation;
                    }
                    else
                    {
                        // A quote seen in state None opens a quotation. It is not appended,
                        // because only doubled quotes keep a literal quote character.
                        location = CsvParserLocationType.InsideQuotation;
                    }
                }
                else
                {
                    // Text after a closing quote, as in "a"x, is logged as a format problem but
                    // still kept. That example yields ax and parsing continues in state None.
                    if (location == CsvParserLocationType.OutsideQuotation)
                    {
                        DiagnosticsSupport.Log(String.Format(CALSANEX.XIA.Support.Resources.CsvParser.CsvFormatValueOutsideQuotation, line));
                        location = CsvParserLocationType.None;
                    }

                    value.Append(currentCharacter);
                }
            }

            // An unclosed quote is only logged. Everything from the opening quote to the end of
            // the line becomes the last value.
            if (location == CsvParserLocationType.InsideQuotation)
            {
                DiagnosticsSupport.Log(String.Format(CALSANEX.XIA.Support.Resources.CsvParser.CsvFormatTerminatesInsideQuotation, line));
            }

            // The last value is always added, so "a," yields "a" and an empty value (the empty one
            // is dropped when allowEmptyValues is false).
            tokens.Add(StringSupport.CleanString(Convert.ToString(value)));

            return tokens;
        }

        private static Boolean IsDelimiter(String character, String delimiter)
        {
            return StringSupport.Equals(character, delimiter);
        }

        private static Boolean IsDoubleQuote(String character)
        {
            return StringSupport.Equals(character, "\"");
        }
    }

    /// <summary>
    /// Converts between DataTables and delimited text in which each row is one line ended by
    /// Environment.NewLine. The reading side splits on that same sequence.
    /// </summary>
    public class CsvDataTableSupport
    {
        public static String FromDataTable(DataTable dataTable)
        {
            // The shortest overload writes headers and highlights them in brackets. The one-flag
            // includeHeaders overload instead turns highlighting off.
            return FromDataTable(dataTable, true, true);
        }

        public static String FromDataTable(DataTable dataTable, SerializableStringCollection ignoreColumns)
        {
            return FromDataTable(dataTable, true, true, ",", false, ignoreColumns);
        }

        public static String FromDataTable(DataTable dataTable, String delimiter)
        {
            return FromDataTable(dataTable, true, true, delimiter, false, new SerializableStringCollection());
        }

        public static String FromDataTable(DataTable dataTable, bool includeHeaders)
        {
            return FromDataTable(dataTable, includeHeaders, false, ",", false, new SerializableStringCollection());
        }

        public static String FromDataTable(DataTable dataTable, bool includeHeaders, bool highlightHeaders)
        {
            return FromDataTable(dataTable, includeHeaders, highlightHeaders, ",", false, new SerializableStringCollection());
        }

        /// <summary>
        /// ignoreColumns must not be null, because Contains is called on it for every column.
        /// Columns named in it are left out of both the header line and every row.
        /// </summary>
        public static String FromDataTable(DataTable dataTable, bool includeHeaders, bool highlightHeaders, String delimiter, bool preserveWhiteSpace, SerializableStringCollection ignoreColumns)
        {
            StringBuilder values = new StringBuilder();

            if (includeHeaders)
            {
                StringBuilder headers = new StringBuilder();
                foreach (DataColumn column in dataTable.Columns)
                {
                    if (ignoreColumns.Contains(column.ColumnName)) { continue; }

                    // Header separators are placed by checking whether anything has been written
                    // yet. Rows instead use the firstField flag.
                    if (headers.ToString().Length != 0) { headers.Append(delimiter); }

                    String columnHeader = column.ColumnName;
                    // With highlighting, columns Id and Name give the header line "[Id],[Name]"
                    // before PrepareValue is applied.
                    if (highlightHeaders) { columnHeader = String.Format("[{0}]", columnHeader); }
                    columnHeader = CsvSupport.PrepareValue(columnHeader, delimiter, preserveWhiteSpace);
                    headers.Append(columnHeader);
                }
                values.AppendLine(headers.ToString());
            }

            foreach (DataRow row in dataTable.Rows)
            {
                StringBuilder rowValues = new StringBuilder();
                bool firstField = true;
                foreach (DataColumn column in dataTable.Columns)
                {
                    if (ignoreColumns.Contains(column.ColumnName)) { continue; }

                    if (!firstField) { rowValues.Append(delimiter); }
                    firstField = false;

                    String columnValue = String.Empty;
                    // Each cell goes through StringSupport.GetDisplayValue and then
                    // CsvSupport.PrepareValue, so null, DBNull and non-string values are turned
                    // into text the same way as elsewhere in StringSupport.
                    columnValue = CsvSupport.PrepareValue(StringSupport.GetDisplayValue(row[column.ColumnName]), delimiter, preserveWhiteSpace);
                    rowValues.Append(columnValue);
                }

                values.AppendLine(rowValues.ToString());
            }

            return values.ToString();
        }

        /// <summary>
        /// Without headers, columns are named Col0, Col1 and so on, up to the widest line's field
        /// count.
        /// </summary>
        public static DataTable ToDataTable(String data)
        {
            return ToDataTable(data, false, ",");
        }

        public static DataTable ToDataTable(String data, bool includeHeaders)
        {
            return ToDataTable(data, includeHeaders, ",");
        }

        public static DataTable ToDataTable(String data, bool includeHeaders, String delimiter)
        {
            DataTable dataTable = new DataTable();
            // Null or empty input gives a table with no columns and no rows.
            if (String.IsNullOrEmpty(data)) { return dataTable; }

            // Columns must exist before any row is added. They are taken from the header line or
            // from the widest line, in a separate pass over the data.
            AddColumns(dataTable, data, includeHeaders, delimiter);

            bool hasReadHeader = false;
            int lineCount = 0;

            foreach (String line in data.Split(new String[] { Environment.NewLine }, StringSplitOptions.None))
            {
                // lineCount counts every line, empty ones included, so the number in the error
                // message matches the line's position in the input, starting at 1.
                lineCount++;

                if (String.IsNullOrEmpty(line)) { continue; }

                // The first non-empty line is treated as the header and skipped, since AddColumns
                // has already turned it into columns.
                if (includeHeaders && !hasReadHeader)
                {
                    hasReadHeader = true;
                    continue;
                }

                SerializableStringCollection tokens = CsvParser.ParseLine(line, delimiter);
                // Only data lines wider than the header can reach this error. Without headers the
                // column count is the maximum found by GetMaxFieldCount, so no line exceeds it.
                if (tokens.Count > dataTable.Columns.Count) { throw new ArgumentException(String.Format(CALSANEX.XIA.Support.Resources.CsvSupport.LineExceedsFieldCount, lineCount)); }

                // The tokens fill columns from the left. A line with fewer fields than the table
                // has leaves the remaining cells to be filled below.
                DataRow row = dataTable.Rows.Add(tokens.ToArray());

                // NOTE: The following column adjustment is necessary for T-SQL string concatenations.
                //       If a column is all NULL on a line, the column will be excluded from the tokens.

                if (dataTable.Columns.Count > tokens.Count)
                {
                    // With three columns and a line that parses to one token, cells 1 and 2 are
                    // set to String.Empty so that no cell is left null.
                    for (int columnIndex = tokens.Count; columnIndex < dataTable.Columns.Count; columnIndex++)
                    {
                        row[columnIndex] = String.Empty;
                    }
                }
            }

            return dataTable;
        }

        private static void AddColumns(DataTable table, String data, bool includeHeaders, String delimiter)
        {
            if (includeHeaders)
            {
                // Empty lines are dropped here, so the first line that has content supplies the
                // column names, which matches the header skip in ToDataTable.
                String[] lines = data.Split(new String[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length == 0) { return; }

                foreach (String token in CsvParser.ParseLine(lines[0], delimiter))
                {
                    // Header tokens become column names as parsed. A duplicate name makes
                    // DataColumnCollection.Add throw, because column names in a table must be
                    // unique.
                    table.Columns.Add(token);
                }
            }
            else
            {
                int maxFields = GetMaxFieldCount(data, delimiter);

                for (int fieldCounter = 0; fieldCounter < maxFields; fieldCounter++)
                {
                    table.Columns.Add("Col" + fieldCounter);
                }
            }

            return;
        }

        /// <summary>
        /// Parses every non-empty line a first time to find the widest one. ToDataTable then parses
        /// each line again.
        /// </summary>
        private static int GetMaxFieldCount(String data, String delimiter)
        {
            int max = 0;
            foreach (String line in data.Split(new String[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                SerializableStringCollection tokens = CsvParser.ParseLine(line, delimiter);
                if (tokens.Count > max) { max = tokens.Count; }
            }
            return max;
        }

    }

    public static class DataSetDataConverter
    {
        /// <summary>
        /// Returns String.Empty for null or DBNull, and the cleaned string for a String value.
        /// Every failure, including a missing column, a non-string value or a null row, is rethrown
        /// as DatabaseSupportException with the column name and the inner message.
        /// </summary>
        public static String GetString(DataRow row, String columnName)
        {
            try
            {
                if (row == null) { throw new ArgumentException(CALSANEX.XIA.Support.Resources.DataSetDataConverter.RowNotSpecifiedException); }
                if (String.IsNullOrEmpty(columnName)) { throw new ArgumentException(CALSANEX.XIA.Support.Resources.DataSetDataConverter.ColumnNameNotSpecifiedException); }

                if ((row[columnName] == null) || (row[columnName] == DBNull.Value)) { return String.Empty; }

                // Values are never converted: an integer column throws here rather than being
                // formatted.
                if (!(row[columnName] is String)) { throw new InvalidCastException(String.Format(CALSANEX.XIA.Support.Resources.DataSetDataConverter.InvalidTypeException, row[columnName].GetType().Name)); }
                return StringSupport.CleanString((String)row[columnName]);
            }
            catch (Exception ex)
            {
                throw new DatabaseSupportException(String.Format(CALSANEX.XIA.Support.Resources.DataSetDataConverter.GetStringException,columnName,ex.Message), ex);
            }
        }

    }

    /// <summary>
    /// A List-backed DateTime collection whose inserts silently drop values outside
    /// MinAllowedValue..MaxAllowedValue and, unless AllowDuplicateValues is set, values it already
    /// contains.
    /// </summary>
    [Serializable()]
    [Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
    public class SerializableDateTimeCollection : Collection<DateTime>
    {
        private bool _AllowDuplicateValues = false;
        private DateTime _MinAllowedValue = DateTime.MinValue;
        private DateTime _MaxAllowedValue = DateTime.MaxValue;

        public SerializableDateTimeCollection() : base(new List<DateTime>())
        {
        }

        /// <summary>
        /// Wraps the given list rather than copying it, and existing entries are not checked
        /// against the range or duplicate rules.
        /// </summary>
        public SerializableDateTimeCollection(List<DateTime> list) : base(list)
        {
        }

        /// <summary>
        /// Constructors that add values run with the default settings (no duplicates, full DateTime
        /// range), since the properties can only be changed after construction.
        /// </summary>
        public SerializableDateTimeCollection(DateTime value) : base(new List<DateTime>())
        {
            Add(value);
        }

        /// <summary>
        /// A second value equal to the first is dropped, because duplicates are off by default.
        /// </summary>
        public SerializableDateTimeCollection(DateTime value1, DateTime value2) : this(value1)
        {
            Add(value2);
        }

        public SerializableDateTimeCollection(DateTime[] values) : base(new List<DateTime>())
        {
            if (values == null) { return; }

            foreach (DateTime item in values)
            {
                Add(item);
            }
        }

        public SerializableDateTimeCollection(String value) : base(new List<DateTime>())
        {
            Parse(value);
        }

        public SerializableDateTimeCollection(String value, String delimiter) : base(new List<DateTime>())
        {
            Parse(value, delimiter);
        }

        public SerializableDateTimeCollection Clone()
        {
            // Produces a full copy through binary serialization, which relies on the Serializable
            // attribute on this type.
            return (SerializableDateTimeCollection)BinarySerializationSupport.Clone(this);
        }

        public void AddRange(IEnumerable<DateTime> collection)
        {
            // Adds straight to the backing list and skips InsertItem, so range and duplicate rules
            // are not applied to these values.
            InnerList.AddRange(collection);
        }

        /// <summary>
        /// Add and Insert both arrive here. Rejected values are dropped without any error, so Count
        /// can stay the same after an Add.
        /// </summary>
        protected override void InsertItem(Int32 index, DateTime item)
        {
            if (item < MinAllowedValue) { return; }
            if (item > MaxAllowedValue) { return; }

            // Duplicates are found with List.Contains, which compares DateTime values by tick
            // count only.
            if ((!AllowDuplicateValues) && (Contains(item))) { return; }

            base.InsertItem(index, item);
        }

        [XmlIgnore()]
        [Browsable(false)]
        public DateTime MaxValue
        {
            get
            {
                // Starts from DateTime.MinValue, so an empty collection reports MinValue as its
                // maximum.
                DateTime returnValue = DateTime.MinValue;
                foreach (DateTime item in InnerList)
                {
                    if (item > returnValue)
                    {
                        returnValue = item;
                    }
                }
                return returnValue;

            }
        }

        [Browsable(false)]
        public bool AllowDuplicateValues
        {
            get { return _AllowDuplicateValues; }
            set { _AllowDuplicateValues = value; }
        }

        [Browsable(false)]
        public DateTime MinAllowedValue
        {
            get { return _MinAllowedValue; }
            set { _MinAllowedValue = value; }
        }

        [Browsable(false)]
        public DateTime MaxAllowedValue
        {
            get { return _MaxAllowedValue; }
            set { _MaxAllowedValue = value; }
        }

        /// <summary>
        /// Exposes the backing List so Sort, Reverse, ToArray and AddRange can use List methods.
        /// The cast holds for every constructor except the one given a list, which passes a List
        /// too.
        /// </summary>
        protected List<DateTime> InnerList
        {
            get { return (List<DateTime>)Items; }
        }

        public override string ToString()
        {
            return ToString(Environment.NewLine);
        }

        /// <summary>
        /// Joins each value's StringSupport.GetDisplayValue text, writing the delimiter only
        /// between items.
        /// </summary>
        public string ToString(String delimiter)
        {
            StringBuilder returnValue = new StringBuilder();

            foreach (DateTime item in InnerList)
            {
                if (returnValue.Length > 0)
                {
                    returnValue.Append(delimiter);
                }

                returnValue.Append(StringSupport.GetDisplayValue(item));
            }

            return returnValue.ToString();
        }

        public string ToCsv()
        {
            // Writes ", " between items. FromCsv splits on "," and cleans each piece before it is
            // parsed.
            return ToString(", ");
        }

        public string ToXml()
        {
            return XmlSerializationSupport.ToXml(this);
        }

        public void Sort()
        {
            InnerList.Sort();
        }

        public void Reverse()
        {
            InnerList.Reverse();
        }

        public DateTime[] ToArray()
        {
            return InnerList.ToArray();
        }

        public void FromCsv(string source)
        {
            Parse(source, ",");
        }

        public void Parse(string source)
        {
            Parse(source, Environment.NewLine);
        }

        /// <summary>
        /// Every occurrence of delimiter is replaced by a line break, and then the text is split
        /// into lines. An empty delimiter makes String.Replace throw ArgumentException.
        /// </summary>
        public void Parse(string source, string delimiter)
        {
            if (String.IsNullOrEmpty(source))
                return;

            source = source.Replace(delimiter, Environment.NewLine);
            source = StringSupport.StandardizeLineBreaks(source);

            foreach (string line in source.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                String value = StringSupport.CleanString(line);
                // Pieces that StringSupport.IsDateTime rejects are skipped without a message.
                // Accepted pieces still pass through InsertItem's range and duplicate rules.
                if (!StringSupport.IsDateTime(value)) { continue; }
                Add(DateTime.Parse(value));
            }
        }

        public bool Contains(DateTime value)
        {
            return InnerList.Contains(value);
        }

    }

    public class EventLogSupport
    {
        /// <summary>
        /// When unset, the source name is read from the first AssemblyProductAttribute of the entry
        /// assembly and cached. An assembly without that attribute makes the [0] index throw.
        /// Assigning an empty string brings back the lazy lookup.
        /// </summary>
        public static String EventLogSource
        {
            get
            {
                if (String.IsNullOrEmpty(_EventLogSource))
                {
                    _EventLogSource = ((AssemblyProductAttribute)Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0]).Product;
                }

                return _EventLogSource;
            }

            set
            {
                _EventLogSource = value;
            }
        }

        /// <summary>
        /// Registers the source under the Application log only when it does not already exist.
        /// Failures, for example from a lack of permission, are logged and not thrown.
        /// </summary>
        public static void CreateEventLogSource()
        {
            try
            {
                if (EventLog.SourceExists(EventLogSource)) { return; }

                DiagnosticsSupport.Log(String.Format(CALSANEX.XIA.Support.Resources.EventLogSupport.CreateEventLogSource, EventLogSource));
                EventLog.CreateEventSource(EventLogSource, "Application");
            }
            catch (Exception ex)
            {
                DiagnosticsSupport.Log(String.Format(CALSANEX.XIA.Support.Resources.EventLogSupport.CreateEventLogSourceException, EventLogSource, ex.Message));
            }
        }

        public static void WriteEvent(String message, WellKnownEventLogIdentifiers eventID)
        {
            // Defaults the entry type to Information.
            WriteEvent(message, eventID, EventLogEntryType.Information);
        }

        public static void WriteEvent(String message, WellKnownEventLogIdentifiers eventID, EventLogEntryType entryType)
        {
            try
            {
                // The Diagnostics log receives the message only after the event log write
                // succeeds. If WriteEntry throws, only the failure text is logged.
                EventLog.WriteEntry(EventLogSource, message, entryType, (Int32)eventID);
                DiagnosticsSupport.Log(message);
            }
            catch (Exception ex)
            {
                DiagnosticsSupport.Log(String.Format(CALSANEX.XIA.Support.Resources.EventLogSupport.WriteEventException, ex.Message));
            }
        }

        public static void WriteEvent(String message, WellKnownEventLogIdentifiers eventID, Exception exception)
        {
            try
            {
                // Combines the caller's message, the exception's message and the exception's full
                // text into one entry, always written with type Error. A null exception throws
                // inside the try and ends up logged as a write failure.
                String exceptionMessage = String.Format(CALSANEX.XIA.Support.Resources.EventLogSupport.ExceptionMessage, message, exception.Message, exception);
                EventLog.WriteEntry(EventLogSource, exceptionMessage, EventLogEntryType.Error, (Int32)eventID);
                DiagnosticsSupport.Log(exceptionMessage);
            }
            catch (Exception ex)
            {
                DiagnosticsSupport.Log(String.Format(CALSANEX.XIA.Support.Resources.EventLogSupport.WriteEventException, ex.Message));
            }
        }

        private static string _EventLogSource = string.Empty;
    }

    /// <summary>
    /// Writes only output whose category string equals one fixed value. Every overload without a
    /// category discards its input, so plain Trace.Write and Trace.WriteLine calls produce nothing
    /// here.
    /// </summary>
    public class AdvancedTextWriterTraceListener : TextWriterTraceListener
    {
        public AdvancedTextWriterTraceListener()
        {
        }

        public AdvancedTextWriterTraceListener(System.IO.Stream stream)
            : base(stream)
        {
        }

        public AdvancedTextWriterTraceListener(System.IO.TextWriter writer)
            : base(writer)
        {
        }

        public AdvancedTextWriterTraceListener(string fileName)
            : base(fileName)
        {
            // Under ASP.NET hosting, a path beginning with "~" is mapped to a physical path first.
            // Outside hosting it is used as given.
            if (HostingEnvironment.IsHosted && fileName.StartsWith("~"))
            {
                fileName = HostingEnvironment.MapPath(fileName);
            }

            String directoryName = Path.GetDirectoryName(fileName);
            // Creates the target folder if needed, so StreamWriter can open a file in a directory
            // that does not exist yet.
            if (!String.IsNullOrEmpty(directoryName)) { Directory.CreateDirectory(directoryName); }
            // Replaces the base class's writer with one for the mapped path. Passing false
            // truncates any existing file each time a listener is built.
            Writer = new StreamWriter(fileName, false);
        }

        public override void WriteLine(string message, string category)
        {
            // Messages whose category differs from the fixed value are dropped. Accepted ones are
            // written without the category prefix that the base class would add.
            if (!CALSANEX.XIA.Support.StringSupport.Equals(category, "8aaa0a9a-8094-4cc6-af98-e3216a39d3bb")) { return; }
            base.WriteLine(message);
        }

        public override void Write(object o)
        {
        }

        public override void Write(object o, string category)
        {
            if (!CALSANEX.XIA.Support.StringSupport.Equals(category, "8aaa0a9a-8094-4cc6-af98-e3216a39d3bb")) { return; }
            // Objects are turned into text through StringSupport.GetDisplayValue rather than
            // ToString.
            base.Write(StringSupport.GetDisplayValue(o));
        }

        public override void Write(string message)
        {

        }

        public override void Write(string message, string category)
        {
            if (!CALSANEX.XIA.Support.StringSupport.Equals(category, "8aaa0a9a-8094-4cc6-af98-e3216a39d3bb")) { return; }
            base.Write(message);
        }

        public override void WriteLine(Object o)
        {

        }

        public override void WriteLine(object o, string category)
        {
            if (!CALSANEX.XIA.Support.StringSupport.Equals(category, "8aaa0a9a-8094-4cc6-af98-e3216a39d3bb")) { return; }
            base.WriteLine(StringSupport.GetDisplayValue(o));
        }

        public override void WriteLine(string message)
        {
        }
    }


    #endregion
}
