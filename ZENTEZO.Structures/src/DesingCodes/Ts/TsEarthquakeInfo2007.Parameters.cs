/*
 * Holds the 2007 code's seismic inputs for TsEarthQuake2007: a structure type for each direction,
 * from which that direction's frame, brace and wall kinds and its R factor follow, plus site,
 * spectrum, eccentricity and basement values. TsEarthQuake2007 reads Rx and Ry through GetRvalue,
 * picks the spectrum from ZeminSınıfı, and gets the spectral ordinate through calculate_Ra, which
 * hands the stored parameters and an R to Etki_B_TablosuDegerleri. Setting StructureTypeX or
 * StructureTypeY rewrites that direction's kind fields, so any manual change to those fields has
 * to come after it. The remaining properties are plain stored values with field defaults.
 */
using ZENTEZO.Structures.DesingCodes.CodeInfos;

namespace ZENTEZO.Structures.DesingCodes.Ts;

/// <summary>
/// Earthquake code parameters. Setting a structure type also resets the frame, brace and wall types
/// that go with it.
/// </summary>
public partial class TsEarthquakeInfo2007 : CodeInfoBase
{
    /// <summary>
    /// Defaults: BET1 in X and BET2 in Y.
    /// </summary>
    private StructureType structuretypex = StructureType.BetonÇtPerde_BET1;

    /// <summary>
    /// With BET1 in X, GetRvalue gives Rx 4 and Ry 6 before any type is assigned.
    /// </summary>
    private StructureType structuretypey = StructureType.BetonÇtPerdeC_BET2;

    /// <summary>
    /// Field initializers do not run the StructureType setters, so these six kind values are
    /// written to match what GetSystemTypes returns for BET1 (X: Perde, YoxHesap, PerdeOlmayanYapı)
    /// and BET2 (Y: Moment, YoxHesap, UsdekiAğırlığınOn); a different default type needs matching
    /// kinds here.
    /// </summary>
    public CerceveTıpı CerceveTıpıX = CerceveTıpı.Perde;

    public CerceveTıpı CerceveTıpıY = CerceveTıpı.Moment;

    public CaprazTıpı CaprazTıpıX = CaprazTıpı.YoxHesap;

    public CaprazTıpı CaprazTıpıY = CaprazTıpı.YoxHesap;

    public PerdeTıpı PerdeTipiX = PerdeTıpı.PerdeOlmayanYapı;

    public PerdeTıpı PerdeTipiY = PerdeTıpı.UsdekiAğırlığınOn;

    private bool _ötelemeSınırıYüzdeElli;

    private float _n;

    /// <summary>
    /// Returned unchanged by TsEarthQuake2007.GetMassEksantiriste.
    /// </summary>
    private float _eksantiriste = 0.05f;

    private float _ye;

    private float _A0;

    private float _i;

    private float _Ta;

    private float _Tb;

    /// <summary>
    /// GetDepremAltKotuYüksekliği returns BodrumKatÜstKotu only when this is true; otherwise the
    /// stored elevation is ignored.
    /// </summary>
    private bool _BodrumKatVarmı;

    private float _BodrumKatÜstKotu;

    /// <summary>
    /// Cz and the soil stress increase both start at 1, so their product, the static torsion
    /// eccentricity scale in TsEarthQuake2007, starts at 1; for example Cz 1.2 with an increase of
    /// 1.5 gives 1.8.
    /// </summary>
    private float czz = 1f;

    private float deprem_zemin_gerilme_Arttırım = 1f;

    public StructureType StructureTypeX
    {
        get
        {
            return structuretypex;
        }
        set
        {
            structuretypex = value;
            // The type is stored first, then the three kind fields are overwritten through out, so
            // kinds assigned before this setter runs are lost.
            GetSystemTypes(value, out CerceveTıpıX, out CaprazTıpıX, out PerdeTipiX);
        }
    }

    public StructureType StructureTypeY
    {
        get
        {
            return structuretypey;
        }
        set
        {
            structuretypey = value;
            GetSystemTypes(value, out CerceveTıpıY, out CaprazTıpıY, out PerdeTipiY);
        }
    }

    /// <summary>
    /// Starts from wall frame, no brace and no wall. CariyerSistem returns with these values, and
    /// types not listed keep them too. Each branch overwrites them, so every type needs its own
    /// branch.
    /// </summary>
    private void GetSystemTypes(StructureType type, out CerceveTıpı frameType, out CaprazTıpı braceType, out PerdeTıpı wallType)
    {
        frameType = CerceveTıpı.Perde;
        braceType = CaprazTıpı.YoxHesap;
        wallType = PerdeTıpı.PerdeOlmayanYapı;
        if (type == StructureType.CariyerSistem)
        {
            return;
        }

        if (type == StructureType.BetonÇtPerde_BET1)
        {
            frameType = CerceveTıpı.Perde;
            braceType = CaprazTıpı.YoxHesap;
        }

        if (type == StructureType.BetonÇtPerdeC_BET2)
        {
            frameType = CerceveTıpı.Moment;
            braceType = CaprazTıpı.YoxHesap;
            // BET2 is the only type that sets a wall kind other than the starting
            // PerdeOlmayanYapı; for example switching Y from BET2 to CEL2 resets PerdeTipiY to
            // PerdeOlmayanYapı.
            wallType = PerdeTıpı.UsdekiAğırlığınOn;
        }

        if (type == StructureType.ÇelikÇtCaprazÇerçeve_CEL1)
        {
            frameType = CerceveTıpı.Çapraz;
            braceType = CaprazTıpı.Çapraz;
        }

        // CEL1, CEL3, CEL4 and CEL6 all map to a Çapraz frame with Çapraz braces.
        if (type == StructureType.CelikPlakaliKayma_CEL6)
        {
            frameType = CerceveTıpı.Çapraz;
            braceType = CaprazTıpı.Çapraz;
        }

        if (type == StructureType.ÇelikÇtYığmaDolguDuvar_CEL4)
        {
            frameType = CerceveTıpı.Çapraz;
            braceType = CaprazTıpı.Çapraz;
        }

        if (type == StructureType.ÇelikMoment_CEL2)
        {
            frameType = CerceveTıpı.Moment;
            braceType = CaprazTıpı.YoxHesap;
        }

        if (type == StructureType.CelikEksantrikCaprazSistem_CEL3)
        {
            frameType = CerceveTıpı.Çapraz;
            braceType = CaprazTıpı.Çapraz;
        }

        // CEL8 maps the same as CEL2, a moment frame without braces, while CEL5 keeps the moment
        // frame but adds braces.
        if (type == StructureType.CelikYanalMesnetliCaprazSistem_CEL8)
        {
            frameType = CerceveTıpı.Moment;
            braceType = CaprazTıpı.YoxHesap;
        }

        if (type == StructureType.CelikCaprazSistem_CEL5)
        {
            frameType = CerceveTıpı.Moment;
            braceType = CaprazTıpı.Çapraz;
        }

        if (type == StructureType.ÖnGerilmeliB__BET3)
        {
            frameType = CerceveTıpı.Moment;
            braceType = CaprazTıpı.YoxHesap;
            wallType = PerdeTıpı.PerdeOlmayanYapı;
        }
    }

    /// <summary>
    /// R factor for each structure type, ranging from 3 to 6; types not listed fall back to 3.
    /// </summary>
    public float GetRvalue(StructureType tip)
    {
        // Read by TsEarthQuake2007.Rx and Ry, which CalculateInner multiplies by 9.81 and
        // Calculate_Sar passes on as the default R; for example CEL3 gives 6, scaled to 58.86,
        // while CariyerSistem has no branch and gets 3.
        if (tip == StructureType.ÇelikÇtCaprazÇerçeve_CEL1)
        {
            return 4f;
        }

        if (tip == StructureType.ÇelikMoment_CEL2)
        {
            return 5f;
        }

        if (tip == StructureType.CelikEksantrikCaprazSistem_CEL3)
        {
            return 6f;
        }

        if (tip == StructureType.ÇelikÇtYığmaDolguDuvar_CEL4)
        {
            return 3f;
        }

        if (tip == StructureType.CelikCaprazSistem_CEL5)
        {
            return 4f;
        }

        if (tip == StructureType.CelikPlakaliKayma_CEL6)
        {
            return 3f;
        }

        if (tip == StructureType.CelikYanalMesnetliCaprazSistem_CEL8)
        {
            return 5f;
        }

        if (tip == StructureType.BirleşikCelik__CEL9)
        {
            return 4f;
        }

        if (tip == StructureType.BetonÇtPerde_BET1)
        {
            return 4f;
        }

        if (tip == StructureType.BetonÇtPerdeC_BET2)
        {
            return 6f;
        }

        if (tip == StructureType.ÖnGerilmeliB__BET3)
        {
            return 6f;
        }

        return 3f;
    }

    public bool ÖtelemeSınırYüzde50Arttır
    {
        get
        {
            return _ötelemeSınırıYüzdeElli;
        }
        set
        {
            _ötelemeSınırıYüzdeElli = value;
        }
    }

    public float n
    {
        get
        {
            return _n;
        }
        set
        {
            _n = value;
        }
    }

    /// <summary>
    /// The additional (accidental) eccentricity ratio of the storeys (2.7.3.1: 0.05 of the
    /// storey's width across the action).
    /// </summary>
    public float eksantiriste
    {
        get
        {
            return _eksantiriste;
        }
        set
        {
            _eksantiriste = value;
        }
    }

    public float ye
    {
        get
        {
            return _ye;
        }
        set
        {
            _ye = value;
        }
    }

    public float A0
    {
        get
        {
            return _A0;
        }
        set
        {
            _A0 = value;
        }
    }

    public float I
    {
        get
        {
            return _i;
        }
        set
        {
            _i = value;
        }
    }

    public float Ta
    {
        get
        {
            return _Ta;
        }
        set
        {
            _Ta = value;
        }
    }

    public float Tb
    {
        get
        {
            return _Tb;
        }
        set
        {
            _Tb = value;
        }
    }

    public bool BodrumKatVarmı
    {
        get
        {
            return _BodrumKatVarmı;
        }
        set
        {
            _BodrumKatVarmı = value;
        }
    }

    public float BodrumKatÜstKotu
    {
        get
        {
            return _BodrumKatÜstKotu;
        }
        set
        {
            _BodrumKatÜstKotu = value;
        }
    }

    public float Cz
    {
        get
        {
            return czz;
        }
        set
        {
            czz = value;
        }
    }

    public float DepremZeminGerilmeArttırım
    {
        get
        {
            return deprem_zemin_gerilme_Arttırım;
        }
        set
        {
            deprem_zemin_gerilme_Arttırım = value;
        }
    }

    /// <summary>
    /// Local site class, which sets the spectrum periods where Ta and Tb are not given.
    /// </summary>
    public ZeminSınıfı ZeminSınıfı { get; set; }

    public double calculateA_t(double T, double? st = null)
    {
        // Passes the site class, the stored periods, site and scale values and the optional st to
        // the shared table helper; no R enters this value.
        return Etki_B_TablosuDegerleri.InterpolateA_t(ZeminSınıfı, T, Ta, Tb, ye, st, A0, I, Cz, DepremZeminGerilmeArttırım);
    }

    /// <summary>
    /// The xdirection argument is not read; Rx is used unless Ruser is given.
    /// </summary>
    public double calculate_Ra(double T, bool xdirection, double? Ruser = null)
    {
        double num = Rx;

        // TsEarthQuake2007.Calculate_Sar always passes either its userR or the direction's Rx or
        // Ry, so on that path Ruser is set and carries the direction; for example Y with CEL2
        // passes 5.
        if (Ruser.HasValue)
        {
            num = Ruser.Value;
        }

        // Uses the same stored parameters as calculateA_t, plus the R chosen above.
        return Etki_B_TablosuDegerleri.InterpolateSar(ZeminSınıfı, num, T, Ta, Tb, ye, A0, I, Cz, DepremZeminGerilmeArttırım);
    }
}
