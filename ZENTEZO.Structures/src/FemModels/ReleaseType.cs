namespace ZENTEZO.Structures.FemModels
{
    /// <summary>
    /// Kind of a frame end release: the end turns about, or moves along, the release's direction.
    /// </summary>
    public enum ReleaseType
    {
        Rotation,
        Translation,
    }
}
