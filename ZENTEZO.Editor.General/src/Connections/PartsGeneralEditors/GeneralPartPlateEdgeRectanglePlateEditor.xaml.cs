using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for PartPlatePlateEdgeRectanglePlate.
    /// </summary>
    [EditorType(typeof(PartPlatePlateEdgeRectanglePlate))]
    public partial class GeneralPartPlateEdgeRectanglePlateEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralPartPlateEdgeRectanglePlateEditor()
        {
            // InitializeComponent creates editor_size, so SetSource cannot be used before
            // construction finishes.
            InitializeComponent();
        }

        /// <summary>
        /// Sets source.
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            foreach (var obj in objects)
                {
                // Each matching part is bound to the same editor_size in turn. Nothing in this
                // loop merges several parts.
                if (obj is PartPlatePlateEdgeRectanglePlate part)
                    {
                    // Here the call without a property name comes before Material, the reverse of
                    // the order in most panels here.
                    this.editor_size.Initialize(this, part);
                    this.editor_size.Initialize(this, part, nameof(PartPlatePlateEdgeRectanglePlate.Material));
                }
            }
        }
        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}
