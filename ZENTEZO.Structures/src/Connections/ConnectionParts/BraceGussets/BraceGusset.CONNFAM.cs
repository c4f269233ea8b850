using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    // Members the truss and brace connections use on their brace plates.
    public partial class BraceGusset
    {
        /// <summary>
        /// A gusset on the chord, controlled by the structural frame given.
        /// </summary>
        public BraceGusset(Frame structuralcontrol, Frame chord) : this()
        {
            StructuralControl = structuralcontrol;
            Chord = chord;
            // The gusset on the chord carries the structural control: it is its main plate's
            // other member and its one asal member.
            Chord1 = chord;
            MainPlate = new Plate(structuralcontrol, chord);
            asal = new[] { structuralcontrol };
        }

        public Frame StructuralControl { get; set; }

        /// <summary>
        /// The plate of the gusset that its structural control sets, and the plates it stands on.
        /// </summary>
        private Truses.GussetControlPlate controlplate;

        public Truses.GussetControlPlate GetStructuralControllPlate()
        {
            return controlplate ?? (controlplate = new Truses.GussetControlPlate(this));
        }

        private readonly System.Collections.Generic.List<Truses.GussetBasePlate> baseplates = new System.Collections.Generic.List<Truses.GussetBasePlate>();

        public System.Collections.Generic.List<Truses.GussetBasePlate> GetBasePlates()
        {
            return baseplates;
        }

        /// <summary>
        /// The frame the gusset is made for (its main frame).
        /// </summary>
        public Frame GussetMainFrame => GetMainFrame();

        /// <summary>
        /// Makes the gusset: one base plate on the chord.
        /// </summary>
        public void CreateGusset()
        {
            baseplates.Clear();
            if (Chord != null)
                baseplates.Add(new Truses.GussetBasePlate(Chord));
        }

        /// <summary>
        /// Sizes the gusset again from its distances (makes it again).
        /// </summary>
        public void UpdateGussetSize()
        {
            Update();
        }

        /// <summary>
        /// The fillet welds of the gusset: to the chord and to its control plate.
        /// </summary>
        public Truses.GussetWeld ChordWeld { get; private set; }
        public Truses.GussetWeld PlateWeld { get; private set; }

        public void WeldFillet(Truses.GussetWeld chordweld, Truses.GussetWeld plateweld)
        {
            ChordWeld = chordweld;
            PlateWeld = plateweld;
        }

        /// <summary>
        /// Whether the gusset follows its frames strongly.
        /// </summary>
        public bool IsConstraintStrong { get; private set; }

        public void ConstraintChanged(bool strong)
        {
            IsConstraintStrong = strong;
        }

        /// <summary>
        /// The cut along the plate's core side; the plates and bolts beside it are cut with it.
        /// </summary>
        public CutElement CoreCutSide { get; set; }

        /// <summary>
        /// The member of the connection the plate is made for.
        /// </summary>
        public ConnectionLimb Limb { get; set; }

        /// <summary>
        /// Whether the brace is welded to the plate (not bolted).
        /// </summary>
        public bool IsWelded { get; set; }

        public void SetIsWelded(bool welded)
        {
            IsWelded = welded;
        }

        /// <summary>
        /// Where the brace meets the plate: the brace end nearer the plate (its start when asked).
        /// </summary>
        public Vector3d? FindBraceIntersectLocationOLD(Frame frame, bool isstartnearest)
        {
            if (frame == null)
                return null;
            return isstartnearest ? frame.DrawStart : frame.DrawEnd;
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    // Members the brace socket connections (Brace/BraceConnectionEnd, TwoSide, CornerPlate) use.
    public partial class BraceGusset : TermplateGusset
    {
        /// <summary>
        /// The outline curve the gusset is drawn with.
        /// </summary>
        public GussetCurveDescription GussetCurveDescription { get; set; }

        /// <summary>
        /// Border offsets of the gusset at its far and near ends along the plate's X axis.
        /// </summary>
        public float BrdrPrtOfsetXMax { get; set; }

        public float BrdrPrtOfsetXMin { get; set; }

        /// <summary>
        /// The plates the gusset stands on (the one it was placed on last first), and its bolts.
        /// </summary>
        public System.Collections.Generic.List<PartPlate> Plates { get; private set; } = new System.Collections.Generic.List<PartPlate>();

        public System.Collections.Generic.List<ConnectionElement> Bolts { get; private set; } = new System.Collections.Generic.List<ConnectionElement>();

        /// <summary>
        /// The weld of the gusset.
        /// </summary>
        public Brace.BraceWeld Weld { get; set; } = new Brace.BraceWeld();

        /// <summary>
        /// The gusset's height: its extent along TopDirection.
        /// </summary>
        public float Height
        {
            get
            {
                var p = PlatePoints;
                if (p == null || p.Length == 0)
                    return 0;
                return (float)(p.Max(x => x.Y) - p.Min(x => x.Y));
            }
        }

        /// <summary>
        /// The cuts at the gusset's lower and upper ends: their angles (radians) and heights.
        /// </summary>
        public float sbLowerCutAngle { get; set; }

        public float sbLowerCutHeigth { get; set; }

        public float sbUpperCutHeigth { get; set; }

        /// <summary>
        /// A gusset with the same curve, border offsets, thickness and weld, and copies of its
        /// plates and bolts.
        /// </summary>
        public new BraceGusset Clone()
        {
            var c = new BraceGusset
            {
                GussetCurveDescription = GussetCurveDescription,
                BrdrPrtOfsetXMax = BrdrPrtOfsetXMax,
                BrdrPrtOfsetXMin = BrdrPrtOfsetXMin,
                Thickness = Thickness,
                Weld = Weld?.Clone(),
                sbLowerCutAngle = sbLowerCutAngle,
                sbLowerCutHeigth = sbLowerCutHeigth,
                sbUpperCutAngle = sbUpperCutAngle,
                sbUpperCutHeigth = sbUpperCutHeigth,
                Chord1 = Chord1,
                Chord2 = Chord2,
                asal = asal,
                MainPlate = MainPlate,
                FrameLenght = FrameLenght,
                OutOfPlaneOfset = OutOfPlaneOfset,
                BracePositionInterval = BracePositionInterval,
            };
            c.CopyFrom(this);
            c.Plates = Plates.Select(x => (x.Clone() ?? x.CreateCopy()) as PartPlate ?? PlainCopy(x)).ToList();
            c.Bolts = Bolts.Select(x => x.Clone() ?? x.CreateCopy() ?? x).ToList();
            return c;
        }

        /// <summary>
        /// A plate of the other's outline, place, axes and thickness.
        /// </summary>
        static PartPlate PlainCopy(PartPlate other)
        {
            var copy = new PartPlate { Thickness = other.Thickness };
            copy.CopyFrom(other);
            return copy;
        }
    }

    /// <summary>
    /// A part the user places in a connection (gussets, sockets), that welds can join.
    /// </summary>
    public interface IUserInputPart
    {
    }

    /// <summary>
    /// A gusset made from a template (its curve description).
    /// </summary>
    public interface TermplateGusset : IUserInputPart
    {
    }

    /// <summary>
    /// The outline curve of a gusset: its points in the gusset's plane.
    /// </summary>
    public class GussetCurveDescription
    {
        public System.Collections.Generic.List<System.Numerics.Vector2> Points { get; } = new System.Collections.Generic.List<System.Numerics.Vector2>();
    }
}

