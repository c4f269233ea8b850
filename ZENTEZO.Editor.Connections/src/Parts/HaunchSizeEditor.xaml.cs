/*
 * Applies ChamberSettings.SetHaunch to every top and bottom triangle gusset passed in, then shows
 * values from the first top gusset only. The material editor gets that gusset as its part.
 * DataContext is an anonymous object exposing its haunch, the first bolt group's Lh and Lv, its
 * thickness and material, and the haunch's C1 to C3.
 */
using DevExpress.Xpf.Core;

using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for HaunchSizeEditor.xaml
    /// </summary>
    public partial class HaunchSizeEditor : UserControl
    {
        public HaunchSizeEditor()
        {
            InitializeComponent();
        }

        public void SetData(PartGussetTriangle[] gussets,PartGussetTriangleBottom[] gussetsbottom)
        {
            
            foreach (var gusset in gussets)
            {


                ChamberSettings.SetHaunch(gusset);
            }

            foreach (var gusset in gussetsbottom)
            {


                ChamberSettings.SetHaunch(gusset);
            }



            // First throws on an empty gussets array, and Bolts[0] needs at least one entry. The
            // bottom array may be empty, but neither array may be null.
            var firstgusset=gussets.First();

            editör_material.Part = firstgusset;
            this.DataContext = new { Haunch = firstgusset.Haunch, 
                Lh= firstgusset.Bolts[0].Edit.Lh,
                Lv = firstgusset.Bolts[0].Edit.Lv,
                Thickness=firstgusset.Size.Thickness,
                Material=firstgusset.Material,
                C1=firstgusset.Haunch.C1,
                C2= firstgusset.Haunch.C2,
                C3=firstgusset.Haunch.C3
            };
        }

       
    }
}
