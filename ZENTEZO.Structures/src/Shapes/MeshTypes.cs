namespace ZENTEZO.Structures.Shapes
{
    /// <summary>
    /// Values of MeshTypes as the code names them.
    /// </summary>
    public enum MeshTypes
    {
        SquardMesh,
        RevolvedMesh,
        DoublyCurvedMesh,
    }
}
