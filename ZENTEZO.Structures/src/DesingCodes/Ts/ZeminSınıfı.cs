namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Values of ZeminSınıfı as the code names them.
    /// </summary>
    public enum ZeminSınıfı
    {
        ZA,
        ZB,
        ZC,
        ZD,
    }
}
