using System.Collections.Generic;

namespace ZENTEZO.Structures.FrameArray
{
    // Members of ArrayFrame that its subclasses and the truss parts use.
    public abstract partial class ArrayFrame
    {
        /// <summary>
        /// An array not yet laid on chords: two empty chords and a default split.
        /// </summary>
        protected ArrayFrame() : this(new Chord(), new Chord(), new SplitInfo())
        {
        }

        List<ArraySelectGroup> selectgroups;

        /// <summary>
        /// Visibility groups of the array's members; the first covers all N members.
        /// </summary>
        public List<ArraySelectGroup> SelectGroups => selectgroups ??= new List<ArraySelectGroup>() { new ArraySelectGroup(N) };

        /// <summary>
        /// The members last made from the array's segment points.
        /// </summary>
        public StructureElements.Frames.Frame[] LastCreatedFrames { get; set; } = new StructureElements.Frames.Frame[0];

        // As a line of members, the array runs along its first chord, one member a division.
        public int FrameCount => N - 1;

        public bool HasLocationB => false;

        public Graphics.Vector3d StartLocation => Chord1.StartLocation;

        public Graphics.Vector3d EndLocation => Chord1.EndLocation;

        public Graphics.Vector3d FrameLenght => (EndLocation - StartLocation).GetUnitVector() * (Chord1.GetLength() / FrameCount);

        public Graphics.Vector3d GetPoint(double distance) => Chord1.GetPoint(distance);
    }

    /// <summary>
    /// Which members of an array are shown (one flag per member index, 1-based).
    /// </summary>
    public class ArraySelectGroup
    {
        bool[] selected;

        public ArraySelectGroup(int totalcount)
        {
            selected = new bool[totalcount + 1];
            SetIndexRange(totalcount, true);
        }

        public int TotalCount => selected.Length - 1;

        /// <summary>
        /// Sets the members 1..count to the value.
        /// </summary>
        public void SetIndexRange(int count, bool value)
        {
            for (int i = 1; i <= count && i < selected.Length; i++)
                selected[i] = value;
        }

        public void SetIndex(bool value, int index)
        {
            if (index >= 0 && index < selected.Length)
                selected[index] = value;
        }
    }

    /// <summary>
    /// Direction of the diagonals of a bracing array.
    /// </summary>
    public enum CaprazYon
    {
    }

    /// <summary>
    /// How the diagonal direction changes along a bracing array.
    /// </summary>
    public enum CaprazYonDegisim
    {
    }

    /// <summary>
    /// An object holding split information (split count, distances) an editor can change.
    /// </summary>
    public interface IcontainSplitInfo
    {
        SplitInfo[] SplitInfos { get; set; }
    }

    /// <summary>
    /// A line of frames laid on points (a chord or an array between chords).
    /// </summary>
    public interface IFrameSpline
    {
        /// <summary>
        /// The number of equal members laid along the line.
        /// </summary>
        int FrameCount { get; }

        /// <summary>
        /// Whether a member from the line's start to its end is laid as well.
        /// </summary>
        bool HasLocationB { get; }

        Graphics.Vector3d StartLocation { get; }

        Graphics.Vector3d EndLocation { get; }

        /// <summary>
        /// One member's length along the line, along the line's direction.
        /// </summary>
        Graphics.Vector3d FrameLenght { get; }

        /// <summary>
        /// The point at a distance along the line from its start.
        /// </summary>
        Graphics.Vector3d GetPoint(double distance);
    }
}
