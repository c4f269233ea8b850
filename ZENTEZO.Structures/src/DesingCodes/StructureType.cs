namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// Structural system of the building for the earthquake codes (TS 2007 / TBDY 2018 system
    /// types, with the code's own abbreviations where it gives one).
    /// </summary>
    public enum StructureType
    {
        SteelStructure,
        ÇelikÇtCaprazÇerçeve_CEL1,
        ÇelikMoment_CEL2,
        CelikEksantrikCaprazSistem_CEL3,
        ÇelikÇtYığmaDolguDuvar_CEL4,
        CelikCaprazSistem_CEL5,
        CelikPlakaliKayma_CEL6,
        CelikYanalMesnetliCaprazSistem_CEL8,
        BirleşikCelik__CEL9,
        BetonÇtPerde_BET1,
        BetonÇtPerdeC_BET2,
        ÖnGerilmeliB__BET3,
        CerceveliveCercevesizBinalar1,
        CerceveliveCercevesizBinalar2,
        CerceveliveCercevesizBinalar3,
        CerceveliveCercevesizBinalar4,
        ChevronliPerdtBrac,
        Cantileverler,
        CariyerSistem,
        KalendametaliYapılar,
        OrguToplamList,
        Sarkacform,
        SistemselYapilar,
        TekKatOrguveKuleformYapılar,
        TekKatlıYapılar,
        VPerdeliYapılar1,
        nyduvarisolated,
        sbuduvar,
        ssüneklik,
        tbuduvar,
        tsüneklik,
        yndüğümnoktalımoment,
    }
}
