namespace ZENTEZO.Structures.DesingCodes
{
    // Values the callers of DesignResultContainer set and read under these names.
    public partial class DesignResultContainer
    {
        public string CrossSectionId { get; set; }

        public int Joint1NodeId { get; set; }

        public int Joint2NodeId { get; set; }

        public bool positive { get; set; }
    }
}
