namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    public abstract partial class GeneralTrussPart
    {
        /// <summary>
        /// The part's name in its truss (Dikme, Diagonal, ...).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The truss the part belongs to.
        /// </summary>
        public StructureGroup OwnerTruss { get; set; }

        protected GeneralTrussPart(string name, StructureGroup truss)
        {
            Name = name;
            OwnerTruss = truss;
        }
    }
}
