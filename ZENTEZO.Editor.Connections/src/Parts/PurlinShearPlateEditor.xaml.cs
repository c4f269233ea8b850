/*
 * Prepares the shear plate editor for a selection of ShearPlateAsık plates. It first sets each
 * plate's JsonTypeBilgisi to the text ShearPlate. It then binds the material, thickness, height,
 * length and bottom offset editors to values built over all the plates.
 */
using ZENTEZO.Editor.General;

using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Usermakros;

using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for PurlinShearPlateEditor.xaml
    /// </summary>
    public partial class PurlinShearPlateEditor : UserControl
    {
        public PurlinShearPlateEditor()
        {
            InitializeComponent();
        }


        public void SetData(ShearPlateAsık[] plates)
        {
            
            // The tag is written on the plates themselves before any binding exists, so this
            // changes them even if the user edits nothing.
            foreach (var plate in plates)
            {
             
                
               plate.JsonTypeBilgisi = "ShearPlate";
            
            
                
            }

            // Each field edits that value of every selected plate.
            editor_material.setdata(plates.GetElementObjects(p => p.PlateMaterial));
            // GetPropertyValue builds the value for one float property across all plates, and
            // ToBinding turns it into what SetBinding takes for the target control property.
            editor_thickness.SetBinding(ThicknessEditor.ThicknessProperty, this.GetPropertyValue<ShearPlateAsık, float>(plates, p => p.Thickness).ToBinding());
            textbox_h.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearPlateAsık, float>(plates, p => p.H).ToBinding());
            textbox_l.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearPlateAsık, float>(plates, p => p.L).ToBinding());
            textbox_bottomofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearPlateAsık, float>(plates, p => p.LBottomOfset).ToBinding());
        }

      
    }
}
