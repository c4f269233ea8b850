namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Values of CaprazTıpı as the code names them.
    /// </summary>
    public enum CaprazTıpı
    {
        DiyagonalCaprazYok,
        CelikCaprazlıSistem,
        BetonarmeVeyaCelikCaprazlıSistem,
        YoxHesap,
        Çapraz,
    }
}
