namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Values of TsLongitudinalDesignType as the code names them.
    /// </summary>
    public enum TsLongitudinalDesignType
    {
        Pure,
        Torsion,
        Shear,
    }
}
