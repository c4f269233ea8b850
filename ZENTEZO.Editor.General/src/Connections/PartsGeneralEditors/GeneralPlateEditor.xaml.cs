using ZENTEZO.Editor.General;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for item <see cref="PartPlate"/>.
    /// </summary>
    [EditorType(typeof(PartPlate))]
    public partial class GeneralPlateEditor : UserControl, IEditorControl
    {
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralPlateEditor()
        {
            // InitializeComponent loads the XAML, which declares an accordion with no items, so
            // this panel holds no sub-editor.
            InitializeComponent();
        }

        /// <summary>
        /// Sets source.
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
        }

        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}
