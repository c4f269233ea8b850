/*
 * Adds a CreateCopy method, which returns default, to the abstract partial transform filter class.
 */
namespace ZENTEZO.Structures.Tools.CopyOperations
{
    using ZENTEZO.Structures.StructureElements;

    public abstract partial class TransFormFilter3d
    {
        public TransFormFilter3d CreateCopy()
        {
            return default;
        }
    }
}
