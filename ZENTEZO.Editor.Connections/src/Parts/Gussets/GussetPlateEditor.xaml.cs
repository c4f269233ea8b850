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
        public void SetData(params BraceGusset[] gussets)
        {
            // Null or empty input leaves the stored gussets and combo as they were.
            if (gussets == null || gussets.Length == 0)
                return;
            gusset = gussets;
            // Shows the gussets' shape; a choice in the combo is written to all of them.
            GussetShapeProperty = gussets.GetElementObjects(x => x.GussetShape);
            this.editor_outaling.SetData(gussets);
            this.editor_size.SetData(gussets);
            check_changedir.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BraceGusset, bool>(gussets, a => a.IsRotatePlate).ToBinding());
            check_changeoutofdir.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BraceGusset, bool>(gussets, a => a.IsChangeDirOutofPlaneOfset).ToBinding());
        }
        public DLG.MultiValueProperty GussetShapeProperty
        {
          // Returns the last assigned value; this is null until the setter runs.
          get => bw;
            set
            {
                // value must not be null, since its values are read right away.
                bw = value;
                Shapecombo.BindEnum(bw);

            }
        }
    }
}
