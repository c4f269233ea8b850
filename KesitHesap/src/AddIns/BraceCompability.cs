/*
 * Answers brace and eccentric-brace compatibility queries for design map frames with fixed
 * results. None of these methods reads its arguments. Each bool method returns true, numeric
 * outputs are zero or default, array outputs are null, and the lookups return null or an empty
 * array.
 */
using KesitHesap.Map;
using ZENTEZO.Structures.StructureElements;

namespace KesitHesap.AddIns;

public static class BraceCompability
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Kullanılmayan parametreleri kaldırın",
        Justification = "<Beklemede>")]
    public static bool dışmerkez_bağkiriş_kolon_birleşimkapasite(StructureElements.Frames.Frame it, ZENTEZO.Structures.Connections.DetailBase b,
        out double baskimax, out double cekimax)
    {
        // Callers get zero compression and tension capacity together with a true result, so a zero
        // capacity here does not mean the check failed.
        baskimax = 0;
        cekimax = 0;
        return true;
    }

    public static bool CalculateDepremCapran(DesignMap.MapFrame xf, bool ismx, out float dphizm, out float dphizn,
        out float[] deps_raw, out float[] deps_lat)
    {
        deps_raw = null;
        deps_lat = null;
        dphizm = default;
        dphizn = default;
        return true;
    }

    private static void CalculateCapranDisMerkez(BraceDısmerkezGroups[] dme, DesignMap.MapFrame xf, double δx, double δy, out float[] p3,
        out float[] deps_lat)
    {
        p3 = null;
        deps_lat = null;
    }

    public static void CreateNewDeisgnMap(DesignMap a)
    {
    }

    private static DesignMap.MapFrame? FindMapByID(System.Collections.Generic.List<DesignMap.MapFrame.Assambly> cm)
    {
        return null;
    }

    private static DesignMap.MapFrame[] GetAllBoundMapCoercedByExDistance(StructureElements.Frames.Frame a,
        DesignMap.MapFrame mpcebe)
    {
        // Returns an empty array rather than null, so callers can enumerate the result without a
        // null check.
        return [];
    }
}
