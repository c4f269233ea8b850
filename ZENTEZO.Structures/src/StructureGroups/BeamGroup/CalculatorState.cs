namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// Values of CalculatorState as the code names them.
    /// </summary>
    public enum CalculatorState
    {
        Default,
    }
}
