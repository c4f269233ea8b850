using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.Xpf.Core;
namespace Doc
{
    /// <summary>
    /// Interaction logic for ReportViewerWindow.xaml
    /// </summary>
    public partial class ReportViewerWindow : ThemedWindow
    {
        /// <summary>
        /// InitializeComponent builds the XAML tree, including the reportviewer preview control,
        /// which must exist before any report is shown.
        /// </summary>
        public ReportViewerWindow()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Shows the report in the window's preview.
        /// </summary>
        public void OpenReport(XtraReport report)
        {
            reportviewer.DocumentSource = report;
        }
    }
}
