namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// Whether an element is built (in the model as it stands) or belongs to the execution
    /// (construction stage) model.
    /// </summary>
    public enum BuiltStatusType
    {
        Built,
        Execution,
    }

    public abstract partial class StructureElement
    {
        public BuiltStatusType BuiltStatus { get; set; }

        /// <summary>
        /// Set once the element is removed from its structure; lists of connected elements skip it.
        /// </summary>
        public bool Deleted { get; set; }

        public bool IsDeleted { get => Deleted; set => Deleted = value; }
    }
}
