using ZENTEZO.Structures;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    // Values the callers of FoundationSingle set and read under these names.
    public partial class FoundationSingle : ConcreteRebar.ConcreteInfos.ICoverElement
    {
        public NodeSt Node { get; set; }

        /// <summary>
        /// Distances from the footing's top and bottom faces to its bars; null until its rebar info sets one.
        /// </summary>
        public ConcreteRebar.ConcreteInfos.Cover Cover { get; set; }

        /// <summary>
        /// The footing's plan axes: its X side turned RotateAngle from the global X, its Y square to
        /// it, at its column's point.
        /// </summary>
        public RetainWalls.LocateSystem CrossSection => RetainWalls.LocateSystem.FromAxes(new Graphics.Vector3d(X, Y, 0),
            new Graphics.Vector3d(System.Math.Cos(RotateAngle), System.Math.Sin(RotateAngle), 0), new Graphics.Vector3d(-System.Math.Sin(RotateAngle), System.Math.Cos(RotateAngle), 0), Graphics.Vector3d.ZAxis);
    }
}
