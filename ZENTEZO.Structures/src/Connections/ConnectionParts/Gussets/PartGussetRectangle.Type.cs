namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// The outline a gusset is made with.
    /// </summary>
    public enum GussetTypeEnum
    {
        Rectangle,
        Chamfered,
    }

    // The gusset's outline type, and a copy of it, as the details make their gussets.
    public partial class PartGussetRectangle
    {
        public GussetTypeEnum GussetType { get; set; }

        /// <summary>
        /// A rectangle gusset has square corners: its corner chamfers are dropped.
        /// </summary>
        public void SetGussetType(GussetTypeEnum type)
        {
            GussetType = type;
            if (type == GussetTypeEnum.Rectangle)
            {
                InnerCornerChamfer = null;
                OuterCornerChamfer = null;
            }
        }

        /// <summary>
        /// A gusset with this one's values, under a new id when asked.
        /// </summary>
        public PartGussetRectangle CopyPart(bool newid)
        {
            var copy = (PartGussetRectangle)MemberwiseClone();
            if (newid)
                copy.NewCloneID();
            return copy;
        }
    }
}
