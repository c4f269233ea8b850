using DevExpress.Xpf.Core;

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
            
            foreach (var plate in plates)
            {
             
                
               // Every selected plate gets the same type string, not only the one shown.
               plate.JsonTypeBilgisi = "ShearPlate";
            
            
                
            }

            // The first plate alone supplies the displayed values. plates must be non-empty, or
            // First throws.
            editor_material.Part = plates.First();

            this.DataContext = new
            {
                thickness=plates.First().Size.Thickness,
                H=plates.First().Size.H,
                B=plates.First().Size.B,
                autoscaling = plates.First().AutoSize,
                Bottomofset = plates.First().BottomOfsetY,
                AutoPosition = plates.First().BoltsAutoPosition,
                AutoShear=plates.First().BoltsShear,
                



            };

        }

      
    }
}
