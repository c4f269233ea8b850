using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Genereal editor for itme PartFoundationStiffnerUzun.
    /// </summary>
    [EditorType(typeof(PartFoundationStiffnerUzun))]
    public partial class GeneralGussetUzun : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralGussetUzun()
        {
            // The editor_plate field only exists after InitializeComponent has loaded the XAML,
            // and SetSource depends on it.
            InitializeComponent();
        }

        /// <summary>
        /// Sets source.
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
                // Only PartFoundationStiffnerUzun instances, including derived types, reach
                // editor_plate. Null entries fail the type test and are ignored.
                this.editor_plate.SetData(objects.OfType<PartFoundationStiffnerUzun>().ToArray());
        }
        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}
