using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// A placement in the model: an origin and unit axes (X along a member, Y and Z across it).
    /// </summary>
    public class PlacementFrame
    {
        public PlacementFrame(Vector3d origin, Vector3d xaxis, Vector3d yaxis, Vector3d zaxis)
        {
            Origin = origin;
            XAxis = xaxis;
            YAxis = yaxis;
            ZAxis = zaxis;
        }

        /// <summary>
        /// A placement of the X and Y axes given (Z square to both).
        /// </summary>
        public PlacementFrame(Vector3d origin, Vector3d xaxis, Vector3d yaxis) : this(origin, xaxis, yaxis, xaxis.Cross(yaxis))
        {
        }

        /// <summary>
        /// The placement at a member's start, in the member's axes.
        /// </summary>
        public PlacementFrame(Frame frame) : this(frame.DrawStart, frame.DirectionX, frame.DirectionY, frame.DirectionZ)
        {
        }

        public Vector3d Origin { get; }
        public Vector3d XAxis { get; }
        public Vector3d YAxis { get; }
        public Vector3d ZAxis { get; }

        /// <summary>
        /// The same placement moved by the step.
        /// </summary>
        public PlacementFrame Translate(Vector3d step)
        {
            return new PlacementFrame(Origin + step, XAxis, YAxis, ZAxis);
        }

        /// <summary>
        /// The placement's position: the placement itself.
        /// </summary>
        public PlacementFrame Position => this;

        public PlacementFrame Clone()
        {
            return new PlacementFrame(Origin, XAxis, YAxis, ZAxis);
        }

        /// <summary>
        /// A straight piece from the placement along its X axis, of the given length ("uzat":
        /// extend); a negative length runs against X. With fromend the piece is given from its far
        /// end.
        /// </summary>
        public PlacedFrame FrameUzat(double length, bool fromend = false)
        {
            var piece = new PlacedFrame(this, length);
            return fromend ? new PlacedFrame(Translate(XAxis * length), -length) : piece;
        }
    }

    /// <summary>
    /// A straight piece along a placement's X axis: where it starts and how long it is.
    /// </summary>
    public class PlacedFrame
    {
        public PlacedFrame(PlacementFrame position, double length)
        {
            Position = position;
            Length = length;
        }

        public PlacementFrame Position { get; }

        public double Length { get; }

        /// <summary>
        /// The placement the piece starts from.
        /// </summary>
        public PlacementFrame Frame => Position;

        /// <summary>
        /// The piece turned into the axes of a local member given in the piece's placement: its
        /// start the local member's start, its X along the member, its Y and Z the member's (a
        /// member from the origin along -X with Z down turns the piece back and down).
        /// </summary>
        public PlacedFrame LocalToAbsolute(Frame local)
        {
            Vector3d abs(Vector3d v) => Position.XAxis * v.X + Position.YAxis * v.Y + Position.ZAxis * v.Z;
            return new PlacedFrame(new PlacementFrame(Position.Origin + abs(local.DrawStart), abs(local.DirectionX), abs(local.DirectionY), abs(local.DirectionZ)), Length);
        }

        /// <summary>
        /// The piece's end point.
        /// </summary>
        public Vector3d End => Position.Origin + Position.XAxis * Length;

        /// <summary>
        /// Makes the plate a rectangle on the piece: as long as the piece and of the given width
        /// along the placement's Z axis (centred on the piece, or from it), its normal along Y.
        /// </summary>
        public void PlaceRectanglePlate(ConnectionParts.BaseParts.PartPlate plate, double width, double thickness, bool centered)
        {
            plate.Position = Position.Origin;
            plate.MainDirection = Length < 0 ? -Position.XAxis : Position.XAxis;
            plate.TopDirection = Position.ZAxis;
            plate.Normal = plate.MainDirection.Cross(plate.TopDirection).Normalize();
            var l = System.Math.Abs(Length);
            double w0 = centered ? -width / 2 : 0, w1 = centered ? width / 2 : width;
            plate.SetPlatePoints(new Vector2d(0, w0), new Vector2d(l, w0), new Vector2d(l, w1), new Vector2d(0, w1));
            plate.Thickness = (float)thickness;
        }
    }

    /// <summary>
    /// The head of a truss member at a column top: its placement, the member (Tag) and the sizes of
    /// the edge plate put on it.
    /// </summary>
    public class TrussHeadFrame : PlacedFrame
    {
        public TrussHeadFrame(Frame frame) : base(new PlacementFrame(frame), frame.Length)
        {
            Tag = frame;
        }

        /// <summary>
        /// The member the head belongs to.
        /// </summary>
        public object Tag { get; }

        public object Section => (Tag as Frame)?.Section;

        /// <summary>
        /// The member's width.
        /// </summary>
        public double Width => (Tag as Frame)?.Width ?? 0;

        /// <summary>
        /// Thickness, length, edge thickness and largest edge distance of the edge plate, and its
        /// width measured along its length.
        /// </summary>
        public PlateValue PlateThikness { get; } = new PlateValue();

        public PlateValue PlateLength { get; } = new PlateValue();

        public PlateValue PlateEdgeThikness { get; } = new PlateValue();

        public PlateValue PlateMaxEdgeDistance { get; } = new PlateValue();

        public double PlateWidthInPlateLength { get; set; }
    }
}
