using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    public abstract partial class TrussColumnTwoTopConnectionBase
    {
        /// <summary>
        /// The frames of side 1: top frame first, then the bottom frame and the sub frames.
        /// </summary>
        public Frame[] Side1Frames => new[] { TopFrame1, BottomFrame1 }.Concat(SubFrames1 ?? new Frame[0]).Where(x => x != null).ToArray();

        /// <summary>
        /// The frames of side 2, in the same order as Side1Frames.
        /// </summary>
        public Frame[] Side2Frames => new[] { TopFrame2, BottomFrame2 }.Concat(SubFrames2 ?? new Frame[0]).Where(x => x != null).ToArray();

        /// <summary>
        /// A truss's bottom plate flat on the column's top plate under its bottom chord: from
        /// aramesafe / 2 off the column's axis (the two trusses' plates aramesafe apart) to the
        /// top plate's end along the chord, across the top plate's whole width, as thick as it
        /// (a concrete column's, TrussConcreteColumnTwoTopConnection, or a steel one's);
        /// the two on the column cut down under a chord drawn at its top (CutColumnUnderBeam).
        /// </summary>
        protected TrussBottomPlate LayBottomPlate(PartPlateFrameEndRectangle topplate, Frame chord, float aramesafe)
        {
            var column = Column[0];
            var near = column.DistanceToAxis(chord.DrawStart) <= column.DistanceToAxis(chord.DrawEnd) ? chord.DrawStart : chord.DrawEnd;
            var top = column.DrawStart.DistanceTo(near) < column.DrawEnd.DistanceTo(near) ? column.DrawStart : column.DrawEnd;
            var up = (top * 2 - column.DrawStart - column.DrawEnd).Normalize();
            var along = chord.DrawStart + chord.DrawEnd - near * 2;
            along = (along - up * along.Dot(up)).Normalize();
            var across = up.Cross(along);
            double size(Vector3d way) => System.Math.Abs(way.Dot(column.DirectionZ)) * topplate.Lenght + System.Math.Abs(way.Dot(column.DirectionY)) * topplate.Width;
            var plate = new TrussBottomPlate { DirFrame = chord, Thickness = topplate.Thickness, MainDirection = along, TopDirection = across, Normal = up };
            double length = size(along) / 2 - aramesafe / 2, width = size(across);
            (plate.Lenght, plate.Width) = ((float)length, (float)width);
            CutColumnUnderBeam(topplate, column, chord, plate);
            ((ConnectionParts.BaseParts.PartPlate)plate).Position = top + up * (topplate.Thickness + plate.Thickness / 2 - plate.EndCutBack) + along * ((aramesafe + length) / 2);
            plate.SetPlatePoints(new Vector2d(-length / 2, -width / 2), new Vector2d(length / 2, -width / 2), new Vector2d(length / 2, width / 2), new Vector2d(-length / 2, width / 2));
            Parts.Add(plate);
            return plate;
        }

        /// <summary>
        /// The edge plate stands up from the inner end of its bottom plate (over the column's axis),
        /// facing the other truss's, across the bottom plate's width, 200 high (the 200 by 200 of
        /// SetDefaults) and as thick as the bottom plate.
        /// </summary>
        protected void SizeEdgePlate(PartPlatePlateEdgeRectanglePlate edge, TrussBottomPlate bottom, Frame chord)
        {
            bottom.Bleft = bottom.Lenght / 2;
            var top = Column[0].EndPoint;
            var up = (top - Column[0].StartPoint).Normalize();
            var toward = top - (chord.StartPoint.DistanceTo(top) > chord.EndPoint.DistanceTo(top) ? chord.StartPoint : chord.EndPoint);
            edge.EdgeDir = (toward - up * toward.Dot(up)).Normalize();
            edge.Dir = up;
            edge.B = bottom.Width;
            edge.H = 200;
            edge.Thickness = bottom.Thickness;
        }
    }
}
