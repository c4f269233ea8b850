using System.Drawing;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // What the haunched joints (double end plate, welded) read of the beam, the column and their
    // plates.
    public abstract partial class ConnectionColumnToBeamMid
    {
        /// <summary>
        /// Way the beam runs at the joint: Positive when its end node meets the column.
        /// </summary>
        public enum Direction
        {
            Positive = 1,
            Negative = -1,
        }

        protected readonly object insync = new object();

        /// <summary>
        /// The beam seen from the joint, in the joint's axes: its axis, the end at the column and
        /// its way.
        /// </summary>
        public HaunchFrame MainFrame
        {
            get
            {
                if (Beam == null || Column == null)
                    return null;
                if (mainframe?.Frame != Beam)
                {
                    var endatcolumn = Column.DistanceToAxis(Beam.DrawEnd) < Column.DistanceToAxis(Beam.DrawStart);
                    Vector3d atcolumn = endatcolumn ? Beam.DrawEnd : Beam.DrawStart, far = endatcolumn ? Beam.DrawStart : Beam.DrawEnd;
                    var level = far - atcolumn;
                    level.Z = 0;
                    jointy = level.Normalize();
                    // Its line ends at the column; Negative when that is the beam's start.
                    mainframe = new HaunchFrame(Beam, new LineD(ToJoint(far).ToPointD(), ToJoint(atcolumn).ToPointD()), endatcolumn) { Axes = ToJointAxes };
                }
                return mainframe;
            }
        }
        [System.NonSerialized]
        private HaunchFrame mainframe;
        private Vector3d jointy;

        /// <summary>
        /// A point in the joint's axes, in which the haunch lays its lines (a Line2d (u, v) is
        /// (0, u, v)): Y level along the beam from the column into the beam, Z up, X across, from
        /// the column's foot.
        /// </summary>
        public Vector3d ToJoint(Vector3d point) => ToJointAxes(point - Column.DrawStart);

        /// <summary>
        /// A direction in the joint's axes.
        /// </summary>
        public Vector3d ToJointAxes(Vector3d v) => new Vector3d(v.Dot(jointy.Cross(vz1)), v.Dot(jointy), v.Dot(vz1));

        /// <summary>
        /// The column's flange the beam meets, in the joint's axes: the column's axis moved half
        /// its height towards the beam.
        /// </summary>
        public HaunchFrame Flange
        {
            get
            {
                var shift = new Vector3d(0, Column.Height / 2, 0);
                return new HaunchFrame(Column, new LineD((ToJoint(Column.DrawStart) + shift).ToPointD(), (ToJoint(Column.DrawEnd) + shift).ToPointD()), true) { Axes = ToJointAxes };
            }
        }

        /// <summary>
        /// Unit vector along the beam, from the column into the beam.
        /// </summary>
        public Vector3d basesegementvec => -MainFrame.ModelingLine.vec.Normalize();

        /// <summary>
        /// Up: a flange line that is not vertical grows by less than 1 when it is added.
        /// </summary>
        protected static readonly Vector3d vz1 = new Vector3d(0, 0, 1);

        public boltline4direction BoltlocaionDirection { get; set; }
        public BeamOrintaion Arrangement { get; set; }
        public ColumnBeamHaunchParameters CCBP { get; set; } = new ColumnBeamHaunchParameters();
        public ColumnHaunchInfo ColumnHaunch { get; set; }
        public bool ApplyLateralTorsionalBuckling { get; set; }

        public Material Material { get; set; }
        public Material MaterialTopPlate { get; set; }
        public Material MaterialEndPlate { get; set; }
        public Material MaterialSplicePlatesWeb { get; set; }
        public Material MaterialSplicePlatesFlange { get; set; }

        /// <summary>
        /// The plate on the column's top that the beam sits on: as wide and long as the column's
        /// section, as thick as the end plate.
        /// </summary>
        public PartPlateFrameEndRectangle TopPlate { get; set; }

        protected void createTopPlateEndPlate()
        {
            TopPlate = new PartPlateFrameEndRectangle("TopPlate", Column, Utility.ReferanceSide.H1);
            AddConnectionElementsInner(TopPlate);
            TopPlate.SetDefault();
            TopPlate.Create();
        }

        /// <summary>
        /// The beam's end plate of the rule's thickness, width and height, welded to the beam;
        /// none when the rule adds no beam end plate.
        /// </summary>
        protected PartPlateFrameEndRectangle CreateRuleEndPlate(string name)
        {
            if (!ConnectionRule.IsBeamEndPlateAdded)
                return null;
            var plate = OnColumnFace(new PartPlateFrameEndRectangle(name, Beam, Utility.ReferanceSide.H2));
            AddConnectionElementsInner(plate);
            plate.SetDefault(); plate.Weld21.SetDefault();
            plate.Thickness = (float)ConnectionRule.EndPlateThickness;
            plate.Width = (float)ConnectionRule.EndPlateWidth;
            plate.Lenght = (float)ConnectionRule.EndPlateHeight;
            return plate;
        }

        /// <summary>
        /// The beam's end plate stood on the column's face (its member's plates stacked out to
        /// the face), the beam cut at it.
        /// </summary>
        protected PartPlateFrameEndRectangle OnColumnFace(PartPlateFrameEndRectangle plate)
        {
            plate.OnColumnFace = Column;
            AddConnectionElementsInner(new ConnectionCuts.CutFrameElementPlane(Beam, plate, true));
            return plate;
        }

        /// <summary>
        /// The corners of the gusset's triangle in the joint's plane, from the beam's end: at its
        /// foot, along its working length, up its height.
        /// </summary>
        protected System.Collections.Generic.List<PointD> GetPosHaunch(ConnectionParts.Gussets.PartGussetTriangle gusset)
        {
            return new System.Collections.Generic.List<PointD>
            {
                new PointD(gusset.Offset.X, gusset.Offset.Y),
                new PointD(gusset.Working_Length, gusset.Offset.Y),
                new PointD(gusset.Offset.X, gusset.Height),
            };
        }

        /// <summary>
        /// The haunch's gussets (top pair, bottom pair) at the column's end the beam meets: each
        /// as long and as high as the beam is deep, with the joint's cover offset.
        /// </summary>
        protected (PartGussetTriangle, PartGussetTriangleBottom, PartGussetTriangle, PartGussetTriangleBottom) CreateHaunchGussets()
        {
            var atstart = (MainFrame.EndNode - Column.DrawStart.ToPointD()).Length < (MainFrame.EndNode - Column.DrawEnd.ToPointD()).Length;
            // In the joint's plane the gussets start along the beam and end on the column's face.
            // The flange line starts where it meets the beam's axis.
            var end = MainFrame.EndNode;
            var atflange = Flange.ModelingLine.Intersection2(MainFrame.ModelingLine).PointD ?? end;
            Line2d along = new Line2d(end.Y, end.Z, new Vector2d(1, 0)), up = new Line2d(atflange.Y, end.Z, new Vector2d(0, 1));
            PartGussetTriangle triangle(bool top) => new PartGussetTriangle(this, atstart, top)
            {
                Working_Length = Beam.Height,
                WorkingLint = Beam.Height,
                Height = Beam.Height,
                CoverOffset = CoverOffset,
                ReferanceLine = along,
                IntersectionLine = up,
            };
            PartGussetTriangleBottom bottom(bool top) => new PartGussetTriangleBottom(this, atstart, top) { Height = Beam.Height, CoverOffset = CoverOffset, ReferanceLine = along, IntersectionLine = up };
            return (triangle(true), bottom(true), triangle(false), bottom(false));
        }

        /// <summary>
        /// The rule's haunch at the beam's end: its gusset HaunchPlateHeight high against the end
        /// plate, running along the beam until its sloping edge meets the flange at
        /// BottomHaunchAngle, and the plate along that edge HaunchPlateWidth wide, both
        /// HaunchPlateThickness thick.
        /// </summary>
        protected void SizeRuleHaunch(PartGussetTriangle gusset, PartGussetTriangleBottom plate, bool top)
        {
            gusset.Height = ConnectionRule.HaunchPlateHeight;
            gusset.Working_Length = gusset.WorkingLint = gusset.Height / System.Math.Tan(ConnectionRule.BottomHaunchAngle * System.Math.PI / 180);
            gusset.Thickness = plate.Thickness = (float)ConnectionRule.HaunchPlateThickness;
            gusset.LayAtBeamEnd(Beam, Column, top, true, parts.OfType<PartPlateFrameEndRectangle>().Where(p => p.OnColumnFace == Column && p.ReferenceFrame == Beam).Sum(p => p.Thickness));
            plate.Web = gusset;
            plate.Width = ConnectionRule.HaunchPlateWidth;
        }

        protected void intersecterrormessage()
        {
            throw new System.InvalidOperationException("The haunch's lines do not meet");
        }
    }
}
