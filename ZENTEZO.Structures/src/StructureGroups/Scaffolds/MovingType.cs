namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    /// <summary>
    /// Values of MovingType as the code names them.
    /// </summary>
    public enum MovingType
    {
        RightOfColumn,
        CloseScaffold,
        OnBottomKorkuluk,
        ScaffoldHeadC_to_curve,
        ScaffoldHeadD_to_curve,
        ScaffoldHeadE_to_curve,
        ScaffoldHead_to_truss,
        Custom,
        OnWySheeting,
        TangetLinetoTargetPointLine,
    }
}
