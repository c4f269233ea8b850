/*
 * A drawn bolt. It finds the first plate among its drawing's parts that it is bolted through, and
 * it can be marked only when such a plate exists.
 */
using System.Linq;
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
        public BoltPart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        /// <summary>
        /// Null when the part's model object is not a BoltConnector.
        /// </summary>
        public BoltConnector Bolt { get => ParentObject as BoltConnector; }

        /// <summary>
        /// The part the bolt goes through.
        /// </summary>
        public Part MainPart => ParentDrawing?.drawingparts.FirstOrDefault(p => p.ParentObject is ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate && p.IsBolted(this));
        /// <summary>
        /// MainPart filters for plates, so the type test passes whenever a bolted plate is found.
        /// With no parent drawing, or no such plate, the result is false.
        /// </summary>
        public override bool Ismarkable()
        {
            if (this.MainPart?.ParentObject is ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate) return true;
            return false;
        }
    }
}
