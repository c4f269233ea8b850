// Small stand-in for the DevExpress WPF document preview (DevExpress.Xpf.Printing), written for
// this program: an empty control where the report preview would be.
using System.Windows.Controls;

namespace DevExpress.Xpf.Printing
{
    public class DocumentPreviewControl : Control
    {
    }
}
