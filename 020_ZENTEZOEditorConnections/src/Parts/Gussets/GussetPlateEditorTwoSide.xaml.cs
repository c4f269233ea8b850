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
        public void SetData(BraceGusset [] gussets)
        {
            // Null or empty input returns before any child editor or field changes.
            if (gussets == null || gussets.Length == 0)
                return;
            // The alignment editor is filled first, then the shape combo and size editor.
            editor_outaling.SetData(gussets);
            gusset = gussets;
            // Only the first gusset's shape is shown, even when the others differ.
            Shapecombo.SelectedIndex = (int)gussets[0].P19phasedAllDirection;
            this.editor_size.SetData(gussets);
        }
        public DLG.MultiValueProperty GussetShapeProperty
        {
          get
            {

                // The value is captured before the fallback below, so -1 still reaches the caller.
                bv = DLG.MultiValueProperty.GetBindingMultiValueProperty(Shapecombo, ComboBox.SelectedIndexProperty, 25);

                if (bv.ValueProperty == -1)
                {
                    // This sets SelectedValue, not SelectedIndex, so the item picked is the one
                    // whose value equals 1.
                    Shapecombo.SelectedValue = 1;
                }
                return bv;
            }
            set
            {
                bv = value;
            
                // A value of -1 is kept in bv but does not move the combo.
                if (bv.ValueProperty == -1)
                    return;

                if (Shapecombo.SelectedIndex != bv.ValueProperty)
                    Shapecombo.SelectedIndex = bv.ValueProperty;

            }
        }
      

       

    }
}
