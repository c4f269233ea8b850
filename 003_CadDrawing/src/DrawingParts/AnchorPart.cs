using CadDrawing.EdgeResults;
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;

namespace CadDrawing.DrawingParts
{
    public class AnchorPart : Part
    {

        /// <summary>
        /// Marked only when the main part is a rotational, triangular or normal plate. A null main
        /// part gives false.
        /// </summary>
        public override bool Ismarkable()
        {
            if (this.MainPart?.ParentObject is RotationalPlate) return true;
            if (this.MainPart?.ParentObject is TriangularPlate) return true;
            if (this.MainPart?.ParentObject is NormalPlate) return true;
            return false;
        }
        /// <summary>
        /// Get-only, so it can be set only during construction.
        /// </summary>
        public AnchorBolt Bolt { get; }
    }
}
