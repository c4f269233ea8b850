/*
 * A drawn connection element of a frame. Its related model part is the base's Drawingpart, its
 * frame is that part when it is a Frame, and it is never markable.
 */
using CadDrawing.EdgeResults;
using CadDrawing.HiddenLines;
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Namings;

namespace CadDrawing.DrawingParts
{
    public class FrameConElementPart : PartFrameBase
    {
        public FrameConElementPart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        /// <summary>
        /// Null when Drawingpart is not a Frame, because the as cast then yields null.
        /// </summary>
        public override Frame FrameST => this.MainPart as Frame;

        /// <summary>
        /// The model part this connection element belongs to.
        /// </summary>
        public IDrawingPart MainPart => Drawingpart;

        public override bool Ismarkable()
        {
            return false;
        }
    }
}
