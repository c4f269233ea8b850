namespace ZENTEZO.Structures.Changes
{
    /// <summary>
    /// Which position data of a frame a change records (the code names no value).
    /// </summary>
    public enum PositionOption
    {
    }
}
