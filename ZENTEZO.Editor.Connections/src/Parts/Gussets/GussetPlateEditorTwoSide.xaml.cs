/*
 * Edits a set of two-side brace gussets. SetData hands the same array to the alignment and size
 * editors and builds a MultiValueProperty over GussetShape for the shape combo. Null or empty
 * input returns before any control is touched, so the controls keep showing what they had.
 */
using System.Windows;
using System.Windows.Controls;
using DLG = ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using SectionDesigner;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for GussetPlateEditorTwoSide.xaml
    /// </summary>
    public partial class GussetPlateEditorTwoSide : UserControl
    {
        
        BraceGusset[] gusset;
        DLG.MultiValueProperty bv;
        public GussetPlateEditorTwoSide()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Unlike the other gusset editors here, this takes a plain array rather than params, so
        /// callers must pass an array, not single gussets.
        /// </summary>
        public void SetData(BraceGusset [] gussets)
        {
            if (gussets == null || gussets.Length == 0)
                return;
            editor_outaling.SetData(gussets);
            gusset = gussets;
            // Shows the gussets' shape; a choice in the combo is written to all of them.
            GussetShapeProperty = gussets.GetElementObjects(x => x.GussetShape);
            this.editor_size.SetData(gussets);
        }
        public DLG.MultiValueProperty GussetShapeProperty
        {
            get => bv;
            set
            {
                bv = value;
                // Assigning the property is what rebinds the combo, so each new wrapper replaces
                // the previous binding.
                Shapecombo.BindEnum(bv);
            }
        }
    }
}
