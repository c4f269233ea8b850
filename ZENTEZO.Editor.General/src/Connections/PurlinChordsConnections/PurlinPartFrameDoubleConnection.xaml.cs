/*
 * Double variant of the purlin frame-part connection editor. SetSource keeps the cast
 * PurlinConnectionDoubleFramePart array and requires every Member1 to be set. It then feeds the
 * part-frame editor, gives each BoltPattern to the bolt-property editor and gives a profile to the
 * bolt-pattern editor.
 */
using ZENTEZO.Editor.Connections.GeneralEditors;
using ZENTEZO.Structures.Connections.FramePrts;
using ZENTEZO.Structures.Connections.PurlinConnections;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinPartFrameDoubleConnection.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(PurlinConnectionDoubleFramePart))]
    public partial class PurlinPartFrameDoubleConnection : UserControl, General.IEditorControl
    {
        /// <summary>
        /// Holds the last selection passed in, stored even when the Member1 check then rejects it.
        /// </summary>
        PurlinConnectionDoubleFramePart[] connecions;
        public PurlinPartFrameDoubleConnection()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;

            connecions = objects.Cast<PurlinConnectionDoubleFramePart>().ToArray();

            // Only Member1 is tested here; the profile lookup below depends on it.
            if (connecions.Any(x => x.Member1 == null))
                return;

            // 1. Plate Case
            editor_partframe.SetData(connecions);
            editor_boltproperty.SetData(connecions.Select(x => x.BoltPattern).ToArray());
            // The profile comes from the first connection's Member1, so the bolt pattern editor
            // shows a single profile for the whole selection.
            editor_boltpattern.SetData(MemberAngle.GetProfileByLongLeg(connecions[0].Member1));
        }

        public string Header => "Pullin End Plate";
    }
}
