namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    /// <summary>
    /// Values of DesignCodePartType as the code names them.
    /// </summary>
    public enum DesignCodePartType
    {
        CompressionDesigner,
        TensionDesigner,
        FlexuralDesigner,
    }
}
