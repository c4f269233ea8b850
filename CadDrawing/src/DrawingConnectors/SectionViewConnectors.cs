/*
 * Draws the section mark on the parent drawing. The cut line runs between the section's bound
 * points, mapped into the parent drawing and capped in length. A short stroke continues past each
 * end. From each stroke's tip, an arrow points in the section's viewing direction as seen in the
 * parent drawing, with the label placed beyond the arrow.
 */
using CadDrawing.Drawings;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Xml.Serialization;

namespace CadDrawing.DrawingConnectors
{
    public class SectionViewConnectors : DrawingConnectorBase
    {
        public SectionViewConnectors(DrawingBase parentdrawing, DrawingBase targetdrawing) : base(parentdrawing, targetdrawing)
        {
        }
        public SectionViewDrawing DetailDrawing { get => TargetDrawing as SectionViewDrawing; }
        public float TextHeight = 30;
        public float DimLength = 5000;
        public float LabelOfset = 250;
        public float mainlinelength = 10000;
        /// <summary>
        /// The section mark on the parent drawing: the cut line, a stroke beyond each end of it,
        /// an arrow from each stroke toward where the section looks, and the label at each arrow.
        /// </summary>
        public override void CreateEntity()
        {
            lines.Clear();
            texts.Clear();
            var section = DetailDrawing;
            if (section == null)
                return;
            // The first two points of SectionBound are taken as the cut's ends in model space;
            // only their x and y survive the mapping.
            Vector2d a = ToDrawing(section.SectionBound.p1), b = ToDrawing(section.SectionBound.p2);
            var along = (b - a).Normalize();
            var front = section.FrontDirection;
            // The section's front direction is projected onto the parent drawing's right and up
            // axes to give the arrow direction on the sheet.
            var look = new Vector2d(front.Dot(ParentDrawing.RightDirection), front.Dot(ParentDrawing.UpDirection)).Normalize();
            // The cut line is centred on the midpoint and capped at mainlinelength: with a = (0,
            // 0) and b = (20000, 0), it runs from x = 5000 to x = 15000.
            double cut = System.Math.Min(mainlinelength, (b - a).Length);
            var mid = (a + b) / 2;
            lines.Add((mid - along * cut / 2, mid + along * cut / 2));
            // With the defaults, the arrow is min(5000, 60) = 60 long and the label offset is
            // min(250, 30) = 30.
            double arrow = System.Math.Min(DimLength, TextHeight * 2), label = System.Math.Min(LabelOfset, TextHeight);
            // End a points back along the line and end b points forward, so each stroke leaves the
            // cut outward.
            foreach (var (end, outward) in new[] { (a, along * -1), (b, along) })
            {
                // Each stroke is one text height long, beyond its end of the cut.
                var tip = end + outward * TextHeight;
                lines.Add((end, tip));
                lines.Add((tip, tip + look * arrow));
                texts.Add((Label ?? "A", tip + look * arrow + outward * label, TextHeight));
            }
            CreateGroup();
        }

        Vector2d ToDrawing(Vector3d modelpoint)
        {
            var p = ParentDrawing.TransformPoint(modelpoint);
            return new Vector2d(p.x, p.y);
        }
    }

}
