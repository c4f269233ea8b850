// Small stand-in for the DevExpress WPF document preview (DevExpress.Xpf.Printing), written for
// this program: a control holding the report it would preview; there is no preview engine.
using System.Windows.Controls;

namespace DevExpress.Xpf.Printing
{
    public class DocumentPreviewControl : Control
    {
        /// <summary>The report (or document) the preview shows.</summary>
        public object DocumentSource { get; set; }
    }
}
