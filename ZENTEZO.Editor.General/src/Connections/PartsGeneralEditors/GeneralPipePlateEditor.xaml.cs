using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for PipeBracePlate.
    /// </summary>
    [EditorType(typeof(PipeBracePlate))]
    public partial class GeneralPipePlateEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralPipePlateEditor()
        {
            // InitializeComponent builds the accordion and editor_pipeplate from the XAML, and
            // SetSource needs both.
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
                // Objects that are not PipeBracePlate, and null entries, are skipped without
                // error. A derived type still matches.
                if (obj is PipeBracePlate part)
                    {
                    this.editor_pipeplate.Initialize(this, part, nameof(PipeBracePlate.Material));
                    this.editor_pipeplate.Initialize(this, part);
                    // Rotation is bound after the call without a property name.
                    this.editor_pipeplate.Initialize(this, part, nameof(PipeBracePlate.Rotation));                                      
                }
            }
        }
        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}
