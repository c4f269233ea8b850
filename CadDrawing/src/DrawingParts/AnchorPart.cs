/*
 * A drawn anchor bolt. It looks through its drawing's parts for the first plate bolted to it, and
 * it can be marked only when it finds one.
 */
using System.Linq;
using CadDrawing.EdgeResults;
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;

namespace CadDrawing.DrawingParts
{
    public class AnchorPart : Part
    {
        public AnchorPart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }


        /// <summary>
        /// MainPart only ever returns a plate, so this is true exactly when some part of the
        /// drawing is a plate for which IsBolted(this) holds. With no parent drawing, MainPart is
        /// null and the result is false.
        /// </summary>
        public override bool Ismarkable()
        {
            if (this.MainPart?.ParentObject is ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate) return true;
            return false;
        }
        /// <summary>
        /// Null when the part's model object is not an AnchorBolt.
        /// </summary>
        public AnchorBolt Bolt { get => ParentObject as AnchorBolt; }

        /// <summary>
        /// The part the bolt goes through.
        /// </summary>
        public Part MainPart => ParentDrawing?.drawingparts.FirstOrDefault(p => p.ParentObject is ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate && p.IsBolted(this));
    }
}
