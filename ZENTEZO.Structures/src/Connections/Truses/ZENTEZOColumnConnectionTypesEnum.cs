namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Values of ZENTEZOColumnConnectionTypesEnum as the code names them.
    /// </summary>
    public enum ZENTEZOColumnConnectionTypesEnum
    {
        TrussDiagonalTwopltate,
        TrussDiagonalTwopltatePipe,
        TrussDiagonal,
    }
}
