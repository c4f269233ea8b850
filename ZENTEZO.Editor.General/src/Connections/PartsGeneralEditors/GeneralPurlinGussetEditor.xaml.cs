using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for girt purlin gusset.
    /// </summary>
    [EditorType(typeof(GirtPurlinGusset))]
    public partial class GeneralPurlinGussetEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Contructor.
        /// </summary>
        public GeneralPurlinGussetEditor()
        {
            // editor_size is only assigned once InitializeComponent has loaded the XAML.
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
                // Each GirtPurlinGusset in the array is bound to the same editor_size in turn.
                // Other objects and null entries are ignored.
                if (obj is GirtPurlinGusset part)
                    {
                    this.editor_size.Initialize(this, part, nameof(GirtPurlinGusset.Material));
                    // The call without a name sits between Material and the thickness and length
                    // properties.
                    this.editor_size.Initialize(this, part);
                    this.editor_size.Initialize(this, part, nameof(GirtPurlinGusset.GussetThickness));
                    this.editor_size.Initialize(this, part, nameof(GirtPurlinGusset.FlangeWebThickness));
                    this.editor_size.Initialize(this, part, nameof(GirtPurlinGusset.FrameLength));
                }
            }
        }

        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}
