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

        /// <summary>
        /// The points a move changes; a group marks those its manipulation moves.
        /// </summary>
        public ModifiedPointList ModifiedDict { get; } = new ModifiedPointList();
    }

    public class ModifiedPointList
    {
        public System.Collections.Generic.List<ModifiedPointer> Pointers { get; } = new System.Collections.Generic.List<ModifiedPointer>();
    }

    /// <summary>
    /// A point a move changes; it equals its point (the points are looked up by value).
    /// </summary>
    public class ModifiedPointer
    {
        public ModifiedPointer(Graphics.Vector3d point)
        {
            Point = point;
        }

        public Graphics.Vector3d Point { get; }

        public bool IsUsedInManipulation { get; set; }

        public override bool Equals(object obj) => obj is Graphics.Vector3d p ? Point.DistanceTo(p) < 1e-6 : ReferenceEquals(this, obj);

        public override int GetHashCode() => Point.GetHashCode();
    }
}
