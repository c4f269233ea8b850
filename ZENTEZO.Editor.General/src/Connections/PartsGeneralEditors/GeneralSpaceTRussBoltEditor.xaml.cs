/*
 * WPF user control tagged by EditorType with TrussJointSphereBolt; SetSource hands each
 * TrussJointSphereBolt among its arguments to the spacetrusseditor child control. Every call names
 * a property, twelve in all, from Bolts through ConnectionOffset, and the nameless Initialize
 * overload is never called here. Header is an empty string.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts;
using System.Windows;
using System.Windows.Controls;
namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for item <see cref="TrussJointSphereBolt"/>.
    /// </summary>
    [EditorType(typeof(TrussJointSphereBolt))]
    public partial class GeneralSpaceTRussBoltEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralSpaceTRussBoltEditor()
        {
            // Creates spacetrusseditor from the XAML; it must exist before SetSource runs.
            InitializeComponent();
        }

        /// <summary>
        /// Sets source.
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // An explicitly passed null array would throw when enumerated; an empty one does
            // nothing.
            foreach (var obj in objects)
                {
                // Non-matching entries are skipped; each matching part triggers the full
                // twelve-call sequence on the same spacetrusseditor.
                if (obj is TrussJointSphereBolt part)
                    {
                    // The calls go in the order written; each passes its property name via nameof,
                    // so renaming a property on TrussJointSphereBolt updates the string at compile
                    // time.
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.Bolts));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.NutWasherHeights));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.BoltHoleGaps));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.SingleBeltPerpendicular));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.SphereHoleLength));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.SphereHoleWidth));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.FirstBoltOffset));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.BigSphereCenterOffset));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.NutsInside));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.SmallSphereRadius));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.SphereReduction));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphereBolt.ConnectionOffset));
                }
            }
        }
        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}
