using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for item <see cref="TrussBottomPlate"/>.
    /// </summary>
    [EditorType(typeof(TrussBottomPlate))]
    public partial class GeneralTrussBottomPlateEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralTrussBottomPlateEditor()
        {
            // InitializeComponent assigns editor_size from the XAML, so it must run before
            // SetSource.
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
                // Null entries and objects that are not TrussBottomPlate are skipped.
                if (obj is TrussBottomPlate part)
                    {
                    // Only Thickness and Material are bound, and there is no call without a
                    // property name.
                    this.editor_size.Initialize(this, part, nameof(TrussBottomPlate.Thickness));
                    this.editor_size.Initialize(this, part, nameof(TrussBottomPlate.Material));
                }
            }
        }
        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}
