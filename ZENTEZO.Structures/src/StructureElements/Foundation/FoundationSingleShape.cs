namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// The section of a footing along one direction: heights P1, T1, P2 (bottom step, slope,
    /// top step), the widths at the base (BT, taban) and top (BB), and B2 over T2 for the slope.
    /// </summary>
    public class FoundationSingleShape
    {
        public float P1 { get; set; }

        public float T1 { get; set; }

        public float P2 { get; set; }

        public float T2 { get; set; }

        public float B2 { get; set; }

        public float BB { get; set; }

        public float BT { get; set; }
    }
}
