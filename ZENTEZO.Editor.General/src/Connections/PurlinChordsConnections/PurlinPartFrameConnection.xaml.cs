/*
 * Edits purlin connections built from a frame part. SetSource stores the cast
 * PurlinConnectionFramePart array in the connecions field and stops if any connection lacks a
 * Member. Otherwise it fills the part-frame, bolt-property and bolt-pattern editors.
 */
using ZENTEZO.Editor.Connections.GeneralEditors;
using ZENTEZO.Structures.Connections.FramePrts;
using ZENTEZO.Structures.Connections.PurlinConnections;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinPartFrameConnection.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(PurlinConnectionFramePart))]
    public partial class PurlinPartFrameConnection : UserControl, General.IEditorControl
    {
        /// <summary>
        /// Holds the selection from the last SetSource call. It is assigned before the Member
        /// check, so it keeps even a selection that was then rejected.
        /// </summary>
        PurlinConnectionFramePart[] connecions;
        public PurlinPartFrameConnection()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;

            connecions = objects.Cast<PurlinConnectionFramePart>().ToArray();

            if (connecions.Any(x => x.Member == null))
                return;

            // 1. Plate Case
            editor_partframe.SetData(connecions);
            editor_boltproperty.SetData(connecions.Select(x => x.BoltPattern).ToArray());
            // The bolt pattern editor gets a profile taken only from the first connection's
            // Member, through MemberAngle.GetProfileByLongLeg.
            editor_boltpattern.SetData(MemberAngle.GetProfileByLongLeg(connecions[0].Member));
        }

        public string Header => "Pullin End Plate";
    }
}
