namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// Values of ModelShapeAddres as the code names them.
    /// </summary>
    public enum ModelShapeAddres
    {
        StructureAddres,
        MemberAddres,
        ElementAddres,
        ElementAddresWithMemberId,
    }
}
