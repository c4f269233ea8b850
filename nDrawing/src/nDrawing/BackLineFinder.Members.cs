namespace nDrawing
{
    public static partial class DrawingGeneratorTools
    {
        public partial class BackLineFinder
        {
            public abstract partial class ProjObjBase
            {
                public partial class Area
                {
                    /// <summary>
                    /// Which way an edge runs on the sheet: to the right (Sag) or to the left (Sol).
                    /// </summary>
                    public enum CompassDirections : byte { Sol = 0, Sag = 1 }

                    /// <summary>
                    /// How an edge stands to the sheet: across it (Dik) or in it (Yatay).
                    /// </summary>
                    public enum CompassHeights : byte { Egik = 0, Dik = 1, Yatay = 2 }

                    public partial struct Kenar
                    {
                        public CompassDirections CompassDirections { get; }
                        public CompassHeights Height { get; }
                    }
                }
            }
        }
    }
}
