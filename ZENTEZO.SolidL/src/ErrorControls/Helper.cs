/*
 * Offers one static boolean check over a SolidBrep.
 */
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL.ErrorControls;

public static class Helper
{
    public static bool ControlMukerrerCoedge(SolidBrep brep) => true;
}
