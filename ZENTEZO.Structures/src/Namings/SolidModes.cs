namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// How a rebar's solid is built; Solid builds the full solid.
    /// </summary>
    public enum GetSolidMode
    {
        Solid,
    }

    /// <summary>
    /// How much detail a part's model gets (the code names no value).
    /// </summary>
    public enum PartModelDetail
    {
    }
}
