/*
 * Extension methods that select one kind of design result for a design map frame: PMM, shear,
 * brace groups, beam-column zones, brace slenderness, section condition, deflection or lb result.
 * Each returns null, and any designer out parameter is also set to null, so callers must handle a
 * missing result.
 */
using NR = ZENTEZO.Structures.Designer.Steel.SteelSectionResults.PMM;
namespace KesitHesap.AddIns;

public static class DesignResultSelector
{
    /// <summary>
    /// NR is an alias for the steel section PMM result type.
    /// </summary>
    public static NR? SelectPmm(this DesignMap.MapFrame a, out SteelFrameDesigner? desg)
    {
        desg = null;
        return null;
    }

    public static BraceGroupBase[]? SelectBrace(this DesignMap.MapFrame a)
    {
        return null;
    }

    public static Shear? SelectShear(this DesignMap.MapFrame a, out SteelFrameDesigner? desg)
    {
        desg = null;
        return null;
    }

    public static BeamColumnConnectionZone[]? SelectKirKolZone(this DesignMap.MapFrame a)
    {
        return null;
    }

    public static BraceSingleResult? SelectBraceNarinlik(this DesignMap.MapFrame a, out SteelFrameDesigner? desg)
    {
        desg = null;
        return null;
    }

    public static EnkesitKosulu SelectEnkesit(this DesignMap.MapFrame a, out SteelFrameDesigner? bb)
    {
        bb = null;
        return null;
    }
        
    public static DeflectionResult? SelectDeflection(this DesignMap.MapFrame a)
    {
        return null;
    }

    public static LbResult? SelectLbRes(this DesignMap.MapFrame a, out SteelFrameDesigner desg)
    {
        desg = null;
        return null;
    }
}
