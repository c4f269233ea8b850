namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Values of ConstraintProperyType as the code names them.
    /// </summary>
    public enum ConstraintProperyType
    {
        TrussCTFX1,
        TrussCTFY1,
        TrussCTFZ1,
        TrussCTFZ2,
        TrussCTFX2,
        TrussCTFY2,
        TrussCTFIDWENT,
        TrussCTFHxbw,
        TrussCTFColumnAngle,
        TrussCTFColumnGusset,
        TrussCTFwb,
        TrussCTFy,
        TrussCTFz,
        TrussCTFx,
        TrussCTFxb,
    }
}
