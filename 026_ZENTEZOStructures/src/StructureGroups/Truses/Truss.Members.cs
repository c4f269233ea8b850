using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    // Members the truss families (rectangle, slope, triangle, trapez) call on Truss.
    public abstract partial class Truss
    {
        public SplitInfo[] SplitInfos
        {
            get => new[] { SplitInfo };
            set => SplitInfo = value?.FirstOrDefault();
        }

        /// <summary>
        /// The axis of the truss, from its first node to its second.
        /// </summary>
        protected TrussAxisLine TrussCurve => new TrussAxisLine(new Vector3d(X1, Y1, Z1), new Vector3d(X2, Y2, Z2));

        /// <summary>
        /// The top and bottom chords the families shape.
        /// </summary>
        protected Chord chord1 => TopChord;
        protected Chord chord2 => BottomChord;

        /// <summary>
        /// Stores the value when it differs from the field; true when it changed (the truss is then
        /// rebuilt by the caller).
        /// </summary>
        protected bool SetAndUpdateIfValueChange(ref float field, float value)
        {
            if (field == value)
                return false;
            field = value;
            return true;
        }

        /// <summary>
        /// Makes the chords when there are none and builds the parts of the family.
        /// </summary>
        protected void CreateChordsAndPart()
        {
            TopChord ??= new Chord();
            BottomChord ??= new Chord();
            CreateTrussPartInner();
        }

        /// <summary>
        /// Rebuilds the chords and parts after a dimension changed and updates the group.
        /// </summary>
        protected void CreateAndJoinTruss()
        {
            CreateChordsAndPart();
            UpdateStructureGroups();
        }

        /// <summary>
        /// Lays the top chord on the truss axis; the directions are those of the end verticals
        /// (at the given angle to the chord), which the parts build.
        /// </summary>
        protected void CreateAndUpdateTopChord(Vector3d startdirection, Vector3d enddirection, double angle)
        {
            var axis = TrussCurve;
            TopChord = new Chord(axis.StartPoint, axis.EndPoint);
        }
    }

    /// <summary>
    /// A straight truss axis.
    /// </summary>
    public readonly struct TrussAxisLine
    {
        public TrussAxisLine(Vector3d start, Vector3d end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public Vector3d StartPoint { get; }

        public Vector3d EndPoint { get; }
    }
}
