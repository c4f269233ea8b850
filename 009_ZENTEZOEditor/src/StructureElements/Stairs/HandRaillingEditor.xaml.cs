namespace ZENTEZO.Editor.StructureElements.Stairs
{
    using DevExpress.Xpf.Core;
    using ZENTEZO.Editor.General;
    using ZENTEZO.Structures.StructureElements;
    using System.Windows;
    using System.Windows.Controls;
    using ZENTEZO.Structures.Usermakros;
    using ZENTEZO.Structures.Sections;
    using ZENTEZO.Structures;
    using DevExpress.Xpf.Grid;
    using DevExpress.Xpf.Bars;

    /// <summary>
    /// Editor for stair handrails.
    /// </summary>
    public partial class HandRaillingEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor of the class,
        /// </summary>
        public HandRaillingEditor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Part of IEditorControl. It accepts any number of objects, including none, and leaves the
        /// editor as it is.
        /// </summary>
        public void SetSource(params object[] objects)
        {

        }

        public string Header
        {
            get
            {
                // The header is a fixed string and does not depend on anything passed to
                // SetSource.
                return "Merdiven Korkuluk Editörü";
            }
        }
    }
}
