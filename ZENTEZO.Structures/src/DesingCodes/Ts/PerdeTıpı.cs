namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Values of PerdeTıpı as the code names them.
    /// </summary>
    public enum PerdeTıpı
    {
        PerdesizYapı,
        BetonarmePerdelerVeyaCelikCaprazliPerdeler,
        PerdeOlmayanYapı,
        UsdekiAğırlığınOn,
    }
}
