namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Values of CerceveTıpı as the code names them.
    /// </summary>
    public enum CerceveTıpı
    {
        BetonarmeVeyaCelikCerceveli,
        DepremCerceveSistemiTasiyicisizCelikCaprazSistem,
        Perde,
        Moment,
        Çapraz,
    }
}
