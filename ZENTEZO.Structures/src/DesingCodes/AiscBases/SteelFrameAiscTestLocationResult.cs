namespace ZENTEZO.Structures.DesingCodes.AiscBases  
{
    /// <summary>
    /// Results of every code check at one location for one load combination; checks that were never
    /// assigned stay null.
    /// </summary>
    public class SteelFrameAiscTestLocationResult
    {
        public int Location { get; set; }

        public string Combination { get; set; }

        /// <summary>
        /// Mutlak en büyük çekme dayanimi
        /// </summary>
        public SteelFrameTensionAiscBase Tension { get; set; }

        /// <summary>
        /// Eğilme denetimi
        /// </summary>
        public SteelFrameBendingAiscBase Bending { get; set; }

        public SteelCombineForces Combine { get; set; }

        public SteelFrameCompressionAiscBase Compression { get; set; }

        public SteelFrameShearAiscBase Shear { get; set; }

        public SteelFrameAiscTestLocationResult() { }

        /// <summary>
        /// A row of the header's table: its columns (their copies) and their values and inputs
        /// are given by the header (AddChildsTo).
        /// </summary>
        public SteelFrameAiscTestLocationResult(SteelFrameAISC360_16TestHeader header)
        {
            Header = header;
        }

        public SteelFrameAISC360_16TestHeader Header { get; }

        public CodeLibResultHeaderBase[] ChildHeaders { get; set; }

        public DesignResult[] ChildValues { get; set; }

        public object[] ChildInputs { get; set; }
    }
}
