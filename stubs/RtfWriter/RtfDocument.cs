// Small stand-in for the DW.RtfWriter library (not served by any registry here): the document
// and font types that the document engine names when it writes a report as RTF.
namespace DW.RtfWriter
{
    /// <summary>
    /// An RTF document being written.
    /// </summary>
    public class RtfDocument
    {
    }

    /// <summary>
    /// A font of a document's font table.
    /// </summary>
    public class FontDescriptor
    {
    }
}
