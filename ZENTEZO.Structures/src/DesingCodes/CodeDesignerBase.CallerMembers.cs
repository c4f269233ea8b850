namespace ZENTEZO.Structures.DesingCodes
{
    // Values the callers of CodeDesignerBase set and read under these names.
    public partial class CodeDesignerBase
    {
        public bool IncludeResultOnBeams { get; set; }

        public float PrimaryBeamConstant { get; set; }

        public int Scale3Application { get; set; }

        public int Scale3Direction { get; set; }
    }
}
