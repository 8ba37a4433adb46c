/*
 * Trace listener that writes only messages tagged with one fixed category string and drops
 * everything else, including every uncategorized Write and WriteLine call. Output goes to the
 * stream, writer or file given at construction. The file constructor also resolves virtual paths
 * when hosted, creates the target folder and starts the file empty.
 */
using System.IO;
using System.Diagnostics;

namespace CALSANEX.Support
{
    public class AdvancedTextWriterTraceListener : TextWriterTraceListener
    {
        #region Constructors
        public AdvancedTextWriterTraceListener()
        { }

        public AdvancedTextWriterTraceListener(Stream stream)
            : base(stream)
        { }

        public AdvancedTextWriterTraceListener(TextWriter writer)
            : base(writer)
        { }

        /// <summary>
        /// The base constructor runs first with the raw name, and the body then replaces the writer
        /// with one on the resolved path. A name such as "~/logs/trace.log" is mapped only when
        /// running hosted; otherwise it is used as given.
        /// </summary>
        public AdvancedTextWriterTraceListener(string fileName)
            : base(fileName)
        {
            if (HostingEnvironmentSupport.IsHosted && fileName.StartsWith("~"))
                fileName = HostingEnvironmentSupport.MapPath(fileName);
            string directoryName = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(directoryName))
                Directory.CreateDirectory(directoryName);
            // Append is false, so an existing file is truncated each time a listener is built on
            // it.
            Writer = new StreamWriter(fileName, false);
        }
        #endregion

        #region Overrides
        public override void WriteLine(string message, string category)
        {
            // Only this exact category passes, and a null or different category returns without
            // writing. The base calls go straight to the inherited writer, which bypasses the
            // empty overrides in this class.
            if (!StringSupport.Equals(category, "8aaa0a9a-8094-4cc6-af98-e3216a39d3bb"))
                return;
            base.WriteLine(message);
        }

        public override void Write(object o)
        { }

        public override void Write(object o, string category)
        {
            if (!StringSupport.Equals(category, "8aaa0a9a-8094-4cc6-af98-e3216a39d3bb"))
                return;
            // Objects are turned into text by StringSupport.GetDisplayValue before they are
            // written.
            base.Write(StringSupport.GetDisplayValue(o));
        }

        public override void Write(string message)
        { }

        public override void Write(string message, string category)
        {
            if (!StringSupport.Equals(category, "8aaa0a9a-8094-4cc6-af98-e3216a39d3bb"))
                return;
            base.Write(message);
        }

        public override void WriteLine(object o)
        { }

        public override void WriteLine(object o, string category)
        {
            if (!StringSupport.Equals(category, "8aaa0a9a-8094-4cc6-af98-e3216a39d3bb"))
                return;
            base.WriteLine(StringSupport.GetDisplayValue(o));
        }

        public override void WriteLine(string message)
        { }
        #endregion
    }
}
