/*
 * Picks the data template for a corner's chamfer by its runtime type and looks the template up by
 * key in the container's resources.
 */
using System.Windows;
using System.Windows.Controls;
namespace ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;

public class ChamferTemplateSelector : DataTemplateSelector
{
    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {

        // The item is a corner's chamfer; anything else shows no chamfer.
        var dtattributes = item as ChamferBase;


        var templatename = "NoChamber";

        // A null or non-chamfer item fails every test and keeps NoChamber. The two radius kinds
        // share RoundChamber.
        if (dtattributes is ChamferLinear)
        {
            templatename = "LinearChamber";
        }
        else if (dtattributes is ChamferRadius || dtattributes is ChamferRadiusInverse)
        {
            templatename = "RoundChamber";
        }


        var tmplitem = (FrameworkElement)container;


        // FindResource searches the container and its ancestors and throws if no resource has the
        // key.
        return (DataTemplate)tmplitem.FindResource(templatename);
    }
}
