namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// Values of CodeDesignerType as the code names them.
    /// </summary>
    public enum CodeDesignerType
    {
        EarthquakeDesignType,
        ASD,
        LrfdAisc,
        EuroCode3,
        TsConcrete,
    }
}
