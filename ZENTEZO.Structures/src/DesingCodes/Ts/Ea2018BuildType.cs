namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Values of Ea2018BuildType as the code names them.
    /// </summary>
    public enum Ea2018BuildType
    {
        Tanımsız,
        DTS,
        BP,
        MATFEMALAN,
        ÇerçeveliYapı,
        KısmiÇerçeveli,
        PerdeliYapı,
        CelikÇaprazlıYapı,
    }
}
