/*
 * Shows the section of frame parts. SetSource takes FramePartBase objects, maps each one to the
 * section of its Start end, passes those sections to editor_section and then disables the
 * selection type.
 */
using System.Linq;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Operation;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Bolts;
using ZENTEZO.Structures.Connections.FramePrts;
using ZENTEZO.Structures.Structures;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralFramePartEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(FramePartBase))]
    public partial class GeneralFramePartEditor : System.Windows.Controls.UserControl, IEditorControl
    {
        public GeneralFramePartEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;

            // A part whose Start is null yields a null entry, so the array keeps one slot per
            // part. For two parts where only the first has a Start, editor_section gets [section,
            // null].
            editor_section.SetData(objects.Cast<FramePartBase>()
                .Select(x => x.Start == null ? null : x.Start.Section)
                .ToArray()
                );

            // Runs after SetData on every call, so the selection type is disabled again each time
            // new data arrives.
            editor_section.DisableSelectionType(true);
        }

        public string Header => "";
    }
}
