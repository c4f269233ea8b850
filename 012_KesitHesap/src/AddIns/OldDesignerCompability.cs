using KesitHesap.DesignerForm;
using ZENTEZO.Structures.Designer.EarthQuake;
using ZENTEZO.Structures.Designer.EarthQuake.Braces;
using ZENTEZO.Structures.Designer.EarthQuake.ColumnBeamZone;
using ZENTEZO.Structures.Designer.EarthQuake.Enkesit;
using ZENTEZO.Structures.Designer.Steel;
using ZENTEZO.Structures.Designer.Steel.SteelSectionResults;
using ZENTEZO.Structures.Designer.Steel.SteelSectionResults.Connections;
using ZENTEZO.Structures.FiniteElements.Loads.LoadCases;
using STA.Util;

namespace KesitHesap.AddIns;

/// <summary>
/// Both checks always return true, so every frame counts as passing.
/// </summary>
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
