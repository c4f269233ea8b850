using CadDrawing.EdgeResults;
using Drawing;
using Drawing.Entities;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace CadDrawing.DrawingParts
{
    public class BoltPart : Part
    {
        /// <summary>
        /// Get-only, so the connector is fixed once the part is created.
        /// </summary>
        public BoltConnector Bolt { get; }
        /// <summary>
        /// Same rule as anchors: a bolt is marked only on rotational, triangular or normal plates.
        /// </summary>
        public override bool Ismarkable()
        {
            if (this.MainPart?.ParentObject is RotationalPlate) return true;
            if (this.MainPart?.ParentObject is TriangularPlate) return true;
            if (this.MainPart?.ParentObject is NormalPlate) return true;
            return false;
        }
    }
}
