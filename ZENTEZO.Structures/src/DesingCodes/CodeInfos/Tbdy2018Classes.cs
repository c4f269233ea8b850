namespace ZENTEZO.Structures.DesingCodes.CodeInfos
{
    /// <summary>
    /// Building usage class of the 2018 Turkish earthquake code (BKS).
    /// </summary>
    public enum BKS2018
    {
        BKS1,
        BKS2,
        BKS3,
    }

    /// <summary>
    /// Earthquake design class of the 2018 Turkish earthquake code (DTS).
    /// </summary>
    public enum DTS2018
    {
        DTS1,
        DTS1a,
        DTS2,
        DTS2a,
        DTS3,
        DTS3a,
        DTS4,
        DTS4a,
    }

    /// <summary>
    /// Earthquake ground motion level (DD-1 to DD-4).
    /// </summary>
    public enum YerHareketiDuzeyi
    {
        DD1,
        DD2,
        DD3,
        DD4,
    }

    /// <summary>
    /// Local soil class (ZA to ZF).
    /// </summary>
    public enum YerelZeminSınıfı
    {
        ZA,
        ZB,
        ZC,
        ZD,
        ZE,
        ZF,
    }

    /// <summary>
    /// How the infill walls are joined to the frame, which sets the storey drift limit: touching the
    /// frame, or separated from it by flexible joints.
    /// </summary>
    public enum DolguDuvarBağlantı
    {
        Bitişik,
        EsnekDerzli,
    }

    /// <summary>
    /// How the soil is taken in the foundation analysis.
    /// </summary>
    public enum SolveType
    {
        Drenajli,
    }
}
