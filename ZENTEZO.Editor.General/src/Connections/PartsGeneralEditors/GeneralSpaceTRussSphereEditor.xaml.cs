using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for item <see cref="TrussJointSphere"/>.
    /// </summary>
    [EditorType(typeof(TrussJointSphere))]
    public partial class GeneralSpaceTRussSphereEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralSpaceTRussSphereEditor()
        {
            // InitializeComponent assigns spacetrusseditor before SetSource can use it.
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
                // Only TrussJointSphere instances, or derived types, pass. Other objects and null
                // entries are ignored.
                if (obj is TrussJointSphere part)
                    {
                    // Only these three properties are bound; there is no call without a property
                    // name.
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphere.SphereRadius));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphere.Reduction));
                    this.spacetrusseditor.Initialize(this, part, nameof(TrussJointSphere.ConnectionOffset));
                }
            }
        }
        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}
