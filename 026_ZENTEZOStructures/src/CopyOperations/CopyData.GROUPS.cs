namespace ZENTEZO.Structures.CopyOperations
{
    // Members of CopyData that the structure groups use.
    public partial class CopyData
    {
        /// <summary>
        /// Hands over the group a copy made (it becomes the copy's NewObject).
        /// </summary>
        public void SetNewGroup(StructureGroups.StructureGroup group)
        {
            NewObject = group;
        }
    }
}
