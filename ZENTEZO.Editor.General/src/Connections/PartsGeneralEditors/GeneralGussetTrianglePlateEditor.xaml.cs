using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for triangle plate.
    /// </summary>
    [EditorType(typeof(PartGussetTriangle))]
    public partial class GeneralGussetTrianglePlateEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Contructor.
        /// </summary>
        public GeneralGussetTrianglePlateEditor()
        {
            // InitializeComponent assigns editor_size from the XAML. It must run before SetSource,
            // or editor_size is still null there.
            InitializeComponent();
        }

        /// <summary>
        /// Sets source.
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // An empty array leaves the panel as it is. A null array passed explicitly throws
            // here, because foreach cannot enumerate null.
            foreach (var obj in objects)
                {
                // Null entries and objects of other types fail this test and are skipped. Types
                // derived from PartGussetTriangle also match.
                if (obj is PartGussetTriangle part)
                    {
                    this.editor_size.Initialize(this, part, nameof(PartGussetTriangle.Material));
                    this.editor_size.Initialize(this, part);
                    this.editor_size.Initialize(this, part, nameof(PartGussetTriangle.SupportingRibs));
                    this.editor_size.Initialize(this, part, nameof(PartGussetTriangle.SupportWeldThreshold));
                }
            }
        }

        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}
