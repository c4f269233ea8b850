namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    /// <summary>
    /// Values of BattenArrangement as the code names them.
    /// </summary>
    public enum BattenArrangement
    {
        Columns_Battens,
        Beams_3Battens,
        Beams_WithOutBattens,
        Beams_WithCustomCenterBatten,
    }
}
