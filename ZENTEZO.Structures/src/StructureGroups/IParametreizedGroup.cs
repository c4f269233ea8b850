namespace ZENTEZO.Structures.StructureGroups
{
    /// <summary>
    /// A group built from parameters; a copy that is not scaled alike in every direction turns
    /// it into a generic group first.
    /// </summary>
    public interface IParametreizedGroup
    {
        void ToGenericGroup();
    }
}
