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
    /// Interaction logic for GussetPlateEditor.xaml
    /// </summary>
    public partial class GussetPlateEditor : UserControl
    {
        
        BraceGusset[] gusset;
        DLG.MultiValueProperty bw;
        public GussetPlateEditor()
        {
            InitializeComponent();
        }
        public void SetData(ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.BraceGusset[] gussets)
        {
            // Null or empty input leaves the stored gussets and combo as they were.
            if (gussets == null || gussets.Length == 0)
                return;
            gusset = gussets;
            // Shows the first gusset's shape; the enum value is used directly as the combo index.
            Shapecombo.SelectedIndex = (int)gussets[0].P19phasedAllDirection;
            this.editor_size.SetData(gussets);
        }
        public DLG.MultiValueProperty GussetShapeProperty
        {
          // Returns the last assigned value; this is null until the setter runs.
          get => bw;
            set
            {
                // value must not be null, since ValueProperty is read right away.
                bw = value;
            
                if (bw.ValueProperty == -1)
                    return;

                Shapecombo.SelectedIndex = bw.ValueProperty;

            }
        }
    }
}
