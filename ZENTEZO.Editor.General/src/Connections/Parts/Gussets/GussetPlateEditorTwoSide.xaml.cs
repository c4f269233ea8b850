/*
 * Two-sided variant of the gusset plate editor, with the same flow. SetData stores the gussets and
 * passes them to editor_outaling, and GussetShapeProperty reads and writes Shape across that
 * stored array.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for GussetPlateEditorTwoSide.xaml
    /// </summary>
    public partial class GussetPlateEditorTwoSide : UserControl
    {
        BraceGusset[] gusset;
        public GussetPlateEditorTwoSide()
        {
            this.InitializeComponent();
        }

        public void SetData(BraceGusset[] gussets)
        {
            this.gusset = gussets;
            this.editor_outaling.SetData(gussets);
        }

        /// <summary>
        /// The setter builds a new MultiValueProperty over the stored gussets and assigns
        /// value.Value to it, without PropertyValueChangedRedo.
        /// </summary>
        public MultiValueProperty GussetShapeProperty { get => this.GetPropertyValue<BraceGusset, double>(gusset, a => a.Shape); set => this.GetPropertyValue<BraceGusset, double>(gusset, a => a.Shape).Value = value.Value; }
    }
}
