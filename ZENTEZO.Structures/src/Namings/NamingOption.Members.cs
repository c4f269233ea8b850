namespace ZENTEZO.Structures.Namings
{
    public partial class NamingOption
    {
        /// <summary>
        /// The part's name.
        /// </summary>
        public string GetName()
        {
            return PartName;
        }

        /// <summary>
        /// Drops the part's name (the part is named again at the next naming).
        /// </summary>
        public void Reset()
        {
            PartName = null;
        }

        /// <summary>
        /// A deleted part's naming is left out of the saved namings.
        /// </summary>
        public bool IsExcluded() => ParentObject is IDrawingPart part && part.IsDeleted();
    }
}
