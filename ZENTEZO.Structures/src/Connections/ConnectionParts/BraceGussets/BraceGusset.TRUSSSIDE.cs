using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.UnitConversionLib.UnitConvertares;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    // Members the truss side joints (TrussColumnSideConnectionBolted*) use on their gussets.
    public partial class BraceGusset
    {
        /// <summary>
        /// The sample's settings: the braces 3/4" off the chord, no side margins beyond the edge
        /// offsets.
        /// </summary>
        public void CreateSampleSetting()
        {
            BracePositionInterval = new Interval(3 / 4f) { Unit = UnitConversionLib.LengthUnit.LengthUnit.Inch };
            FirstSideTopDistance = new Interval(0);
            SecondSideTopDistance = new Interval(0);
        }

        /// <summary>
        /// Where the gusset's subs meet its chord: the length of the chord they cover.
        /// </summary>
        public BraceChordIntersect BraceChordIntersects => new BraceChordIntersect(Chord ?? Chord1, ChordSubframe ?? BraceFrames ?? asal ?? new Frame[0]);

        /// <summary>
        /// The member the gusset's edge plate stands on, and that plate: on the member's face
        /// toward the chord's middle, where the chord's end meets it (a chord drawn to the
        /// member's axis too), along the member, twice the chord's depth long and as
        /// wide as the chord, as thick as the gusset.
        /// </summary>
        public Frame EdgeFrame { get; private set; }

        public PartPlatePlateEdgeRectanglePlate EdgePlate { get; private set; }

        /// <summary>
        /// Makes the gusset on its chord for the sub (its main plate's member; with the braces set,
        /// else the sub), moved by the
        /// offset (along the chord, out of the gusset's plane, up from the chord's face) and on
        /// the face the normal gives, with its edge plate on the member, both parts of the
        /// connection.
        /// </summary>
        public void CreateParts(DetailBase connection, Frame member, Frame sub, Vector3d offset, Vector3d facenormal = default)
        {
            ParentConnection = connection;
            Chord1 = Chord ?? Chord1;
            Chord = Chord1;
            MainPlate = new Plate(sub, Chord1);
            asal = BraceFrames ?? new[] { sub };
            Chord1Ofset = (float)offset.X;
            OutOfPlaneOfset = (float)offset.Y;
            Hofset = (float)offset.Z;
            if (facenormal != default)
                ChordWorldFaceNormal = facenormal;
            EdgeFrame = member;
            // A gusset given no thickness takes the truss column joints' plates' 20 (the pipe
            // two-top joint's gusset), and so does its edge plate.
            if (Thickness <= 0)
                Thickness = 20;
            var near = member.DistanceToAxis(Chord1.DrawStart) <= member.DistanceToAxis(Chord1.DrawEnd) ? Chord1.DrawStart : Chord1.DrawEnd;
            var x = member.DirectionX.Normalize();
            var foot = member.DrawStart + x * (near - member.DrawStart).Dot(x);
            var n = x.Cross(((Chord1.DrawStart + Chord1.DrawEnd) / 2 - foot).Cross(x)).Normalize();
            var half = System.Math.Abs(n.Dot(member.DirectionY)) * member.Width / 2 + System.Math.Abs(n.Dot(member.DirectionZ)) * member.Height / 2;
            var placement = new Truses.PlacementFrame(foot + n * half - x * Chord1.Height, x, n, n.Cross(x));
            EdgePlate = new PartPlatePlateEdgeRectanglePlate(new Truses.PlacedFrame(placement, 2 * Chord1.Height), Chord1.Width, Thickness, System.Drawing.Color.Empty, true, false);
            EdgePlate.ParentConnection = connection;
            connection.AddConnectionElementsInner(this, EdgePlate);
        }

        /// <summary>
        /// The boundary of the gusset and its edge plate.
        /// </summary>
        public BrepBoundary PartsBoundary => new BrepBoundary(this, new PartPlate[] { this, EdgePlate }.Where(p => p != null).SelectMany(p => p.GetTechDrawingSolid(new Namings.DrawingSolidOption())).ToArray());

        /// <summary>
        /// The solid the gusset's edge plate takes out of the member it stands on.
        /// </summary>
        public SolidL.Solid CreateCutInnerSolid()
        {
            return EdgePlate?.GetTechDrawingSolid(new Namings.DrawingSolidOption()).FirstOrDefault();
        }
    }

    /// <summary>
    /// Where subs meet a chord: TotalHieght is the length of the chord they cover, each sub its
    /// depth in the plane of chord and sub over the sine of its angle to the chord.
    /// </summary>
    public class BraceChordIntersect
    {
        public BraceChordIntersect(Frame chord, Frame[] subs)
        {
            var c = chord.DirectionX.Normalize();
            TotalHieght = subs.Where(f => f != null).Sum(f =>
            {
                var d = f.DirectionX.Normalize();
                var sin = c.Cross(d).Length;
                if (sin < 1e-9)
                    return 0;
                var p = c.Cross(d).Cross(d).Normalize();
                return (System.Math.Abs(p.Dot(f.DirectionY)) * f.Width + System.Math.Abs(p.Dot(f.DirectionZ)) * f.Height) / sin;
            });
        }

        public double TotalHieght { get; }
    }
}
