namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// Values of DirectionControlMode as the code names them.
    /// </summary>
    public enum DirectionControlMode
    {
        Both,
    }
}
