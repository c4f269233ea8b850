using System.Windows.Forms;

namespace nDocument
{
    /// <summary>
    /// The viewer's settings window; DocViewSet holds the values it edits.
    /// </summary>
    public partial class DocViewSettings : Form
    {
        /// <summary>
        /// Settings of one document viewer.
        /// </summary>
        public partial class DocViewSet
        {
        }
    }
}
