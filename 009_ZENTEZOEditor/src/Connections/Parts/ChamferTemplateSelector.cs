using System.Windows;
using System.Windows.Controls;
namespace ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

public class ChamferTemplateSelector : DataTemplateSelector
{
    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {

        // Throws InvalidCastException if item does not implement IPartPlateOrAngleChamferable.
        var frameelementchamber = (IPartPlateOrAngleChamferable)item;


        var dtattributes = frameelementchamber.Chamfer.Value;


        var templatename = "NoChamber";

        // Linear is checked first, so it wins when both flags are set; with neither, NoChamber is
        // used.
        if (dtattributes.Linear)
        {
            templatename = "LinearChamber";
        }
        else if (dtattributes.Round)
        {
            templatename = "RoundChamber";
        }


        var tmplitem = (FrameworkElement)container;


        // FindResource searches up from the container and throws if the key is missing.
        return (DataTemplate)tmplitem.FindResource(templatename);
    }
}
