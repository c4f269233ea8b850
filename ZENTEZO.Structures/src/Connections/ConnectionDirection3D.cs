namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Values of ConnectionDirection3D as the code names them.
    /// </summary>
    public enum ConnectionDirection3D
    {
        SHORTTOSHORT,
        DOWN,
        SHORTTOLONG,
    }
}
