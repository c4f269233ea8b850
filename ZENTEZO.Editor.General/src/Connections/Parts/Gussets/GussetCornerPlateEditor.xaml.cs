/*
 * Edits the shape of one or more brace gussets at once. SetData stores the gusset array and
 * forwards it to editor_outaling. GussetShapeProperty reads Shape across that stored array, so
 * SetData must run before the property is read or written.
 */
using ZENTEZO.Editor.Structure;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for GussetCornerPlateEditor.xaml
    /// </summary>
    public partial class GussetCornerPlateEditor : UserControl
    {
        BraceGusset[] gusset;
        public GussetCornerPlateEditor()
        {
            this.InitializeComponent();
        }

        public void SetData(params BraceGusset[] gussets)
        {
            this.gusset = gussets;
            this.editor_outaling.SetData(gussets);
        }

        public MultiValueProperty GussetShapeProperty
        {
            get => this.GetPropertyValue<BraceGusset, double>(gusset, a => a.Shape);
            // The change goes through PropertyValueChangedRedo.Set with the stored gussets, the
            // per-gusset setter, the shape read before the change, and the new value.
            set => PropertyValueChangedRedo.Set(gusset, a =>
            {
                // The incoming value is cast to int and then to GussetEditorType, so a value of 2
                // selects the enum member numbered 2.
                a.Shape = (GussetEditorType)(int)value.Value;
                return true;
            }, this.GetPropertyValue<BraceGusset, double>(gusset, a => a.Shape), value);
        }

    }
}
