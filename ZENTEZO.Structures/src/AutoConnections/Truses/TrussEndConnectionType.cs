namespace ZENTEZO.Structures.AutoConnections.Truses
{
    /// <summary>
    /// Values of TrussEndConnectionType as the code names them.
    /// </summary>
    public enum TrussEndConnectionType
    {
        FourEndDouble,
        Four,
        Truss_Variable,
    }
}
