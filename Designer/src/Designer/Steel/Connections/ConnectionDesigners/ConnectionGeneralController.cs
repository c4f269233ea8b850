/*
 * Runs the general check of every bolt connector and weld target in a detail against the analysis
 * members of the detail's first base part and the detail's FE result. It then leaves each one's
 * ErrorReport holding only the detail's GeneralError. A null detail is ignored.
 */
namespace Designer.Steel.Connections.ConnectionDesigners;

using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;
using System.Linq;
using System.Runtime.CompilerServices;
using Designer.Steel.Eurocode;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;

public static class ConnectionGeneralController
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Control(DetailBase detail)
    {
        if (detail == null)
        {
            return;
        }
        ControlConnector(detail);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ControlConnector(DetailBase detail)
    {
        var allelements = detail.Elements;
        // First() throws when no base part has any part.
        var allfemembers = detail.BaseParts.SelectMany(x => x.Parts).First().AllMembers;
        var feresult = detail.FEResult;
        foreach (var element in allelements)
        {
            foreach (var connector in element.Connectors)
            {
                // GeneralError goes by ref, so each report receives its value as this call leaves
                // it.
                connector.GeneralControl(allfemembers, feresult, ref detail.GeneralError);
                connector.ErrorReport.Clear();
                connector.ErrorReport.Add(detail.GeneralError);
            }
            foreach (var weld in element.WeldTargets)
            {
                weld.GeneralControl(allfemembers, feresult, ref detail.GeneralError);
                weld.ErrorReport.Clear();
                weld.ErrorReport.Add(detail.GeneralError);
            }
        }
    }
}
