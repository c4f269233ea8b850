namespace SectionDesigner
{
    // Values the callers of GeometricSection set and read under these names.
    public partial class GeometricSection
    {
        public double A { get; set; }

        public double Ag { get; set; }

        public double Anet { get; set; }

        public double Av2 { get; set; }

        public double Av3 { get; set; }

        public double Depth { get; set; }

        public double FlangeWidth { get; set; }

        public double GeneralWebHeight { get; set; }

        public double H1 { get; set; }

        public double Height { get; set; }

        public double I11 { get; set; }

        public double I22 { get; set; }

        public double I33 { get; set; }

        public bool IsCircular { get; set; }

        public bool IsRectangular { get; set; }

        public double MaxX { get; set; }

        public float MaxY { get; set; }

        public double MinX { get; set; }

        public float MinY { get; set; }

        public double WebHeight { get; set; }

        public double WebThickness { get; set; }

        public double Width { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double Z22 { get; set; }

        public double Z33 { get; set; }

        public double bt { get; set; }

        public double h { get; set; }

        public double ht { get; set; }

        public double tfi { get; set; }

        public double tfs { get; set; }

        /// <summary>
        /// The web thickness.
        /// </summary>
        public double tw => WebThickness;

        /// <summary>
        /// The compactness values of a rolled profile that the earthquake section conditions
        /// read beside its half height (CMZd) and half width (CaMN).
        /// </summary>
        public float CMZd { get; set; }

        public float CaMN { get; set; }
    }
}
