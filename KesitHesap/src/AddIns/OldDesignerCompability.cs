
/*
 * Section-check hooks for a design map frame; both return true without reading the frame.
 */
namespace KesitHesap.AddIns;

internal class OldDesignerCompability
{
    public static bool EnkesitControlHesabi(DesignMap.MapFrame a)
    {
        return true;
    }

    private static bool EnkesitKontrolGecerli(DesignMap.MapFrame a)
    {
        return true;
    }
}
