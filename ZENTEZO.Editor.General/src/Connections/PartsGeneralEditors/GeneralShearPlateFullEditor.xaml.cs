/*
 * WPF user control tagged by EditorType with PartShearPlateFullDepth; SetSource routes each such
 * part to editor_splice with seven Initialize calls and one SetExpanderText call. The order
 * matches the one the shear plate editor uses for PartShearPlate: nameless overload, Material,
 * Bolt, expander caption, then Rotation, the two bevelings and UseSlot.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for item <see cref="PartShearPlateFullDepth"/>.
    /// </summary>
    [EditorType(typeof(PartShearPlateFullDepth))]
    public partial class GeneralShearPlateFullEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralShearPlateFullEditor()
        {
            // Creates editor_splice and explorer from the XAML; SetSource dereferences both, so it
            // needs the constructor to have finished.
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
                // Only PartShearPlateFullDepth objects pass; an empty or unmatched array leaves
                // both child controls as they were.
                if (obj is PartShearPlateFullDepth part)
                    {
                    this.editor_splice.Initialize(this, part);
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlateFullDepth.Material));
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlateFullDepth.Bolt));
                    // Labels expander 0 with the fixed text Shear Plate, between the Bolt and
                    // Rotation calls, and repeats that for every matching part.
                    this.explorer.SetExpanderText(0, "Shear Plate");
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlateFullDepth.Rotation));
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlateFullDepth.TopBeveling));
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlateFullDepth.BottomBeveling));
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlateFullDepth.UseSlot));
                }
            }
        }

        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}
