namespace ZENTEZO.Structures.AutoConnections.Truses
{
    /// <summary>
    /// Values of TrussPointType as the code names them.
    /// </summary>
    public enum TrussPointType
    {
        Corner,
        /// <summary>
        /// A joint along a chord, between the corners.
        /// </summary>
        Inner,
    }
}
