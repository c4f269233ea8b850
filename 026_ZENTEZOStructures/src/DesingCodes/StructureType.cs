namespace ZENTEZO.Structures.DesingCodes
{
    public enum StructureType
    {
    }
}
