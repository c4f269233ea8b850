namespace ZENTEZO.Structures.StructureElements.Frames
{
    /// <summary>
    /// Values of NormalType as the code names them.
    /// </summary>
    public enum NormalType
    {
        IPE,
        I,
        BOB,
        TBOB,
        GBOB,
        DIR,
        WF,
        TW,
        SHS,
        RHS,
        TeklaProfile,
    }
}
