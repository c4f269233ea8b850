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
