// Plain stand-in for the Word COM automation library (Microsoft.Office.Interop.Word), which
// exists only where Word is installed: the application object the document engine names when
// it starts Word. There is no Word behind it.
namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
    }
}
