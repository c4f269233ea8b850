using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    // Members BeamGroup.cs reads and calls that no file declared.
    public partial class BeamGroup
    {
        /// <summary>
        /// Element-list keys of the group's frames and sheetings (set by the static constructor).
        /// </summary>
        static string FrameKey;
        static string SheetingKey;

        /// <summary>
        /// The steel beams of the group, in the order they were added (edge beams first).
        /// </summary>
        List<SteelBeam> _frames = new List<SteelBeam>();

        /// <summary>
        /// How the edge beams are repeated across the group.
        /// </summary>
        public FrameRepeat GroupFrameRepeat { get; set; }

        /// <summary>
        /// The kind of group the frames make (a copy keeps it).
        /// </summary>
        public FrameGroupType CreateStructureGroupType { get; set; }

        /// <summary>
        /// The sheetings made on the group by the plating defaults.
        /// </summary>
        public List<StructureElement> CreatedSheetings { get; set; }

        /// <summary>
        /// The group's reference directions: the first is its normal (global Z while none is set).
        /// </summary>
        Vector3d[] Directions => new[] { Normal.Length == 0 ? new Vector3d(0, 0, 1) : Normal };

        /// <summary>
        /// Adds a frame of type T from p1 to p2 with the cross directions d1, d2 to the group.
        /// </summary>
        T AddFrame<T>(Vector3d p1, Vector3d p2, Vector3d d1, Vector3d d2, IProfile profile = null) where T : Frame, new()
        {
            var frame = new T();
            frame.CreateFrame(p1, p2);
            if (frame is SteelBeam beam)
            {
                beam.LocationPoints = new LocationPointVecrtor(p1, p2) { Direction = d1, Direction2 = d2 };
                _frames.Add(beam);
            }
            (ElementList ??= new GroupElementList(this)).AddElements(frame, FrameKey);
            return frame;
        }

        /// <summary>
        /// Adds a frame of type T on the line of each frame, its cross directions from the
        /// group's normal as the edge beams take them, with the frame's section (and material
        /// and sheeting where both are steel beams).
        /// </summary>
        void AddFrame<T>(params Frame[] frames) where T : Frame, new()
        {
            foreach (var frame in frames)
            {
                var beamdirc = frame.EndPoint - frame.StartPoint;
                Vector3d d2 = Directions[0] ^ beamdirc;
                var added = AddFrame<T>(frame.StartPoint, frame.EndPoint, beamdirc ^ d2, d2);
                added.Section = frame.Section;
                if (added is SteelBeam beam && frame is SteelBeam other)
                    beam.SetCopyProperty(other);
            }
        }

        /// <summary>
        /// Runs the change on each beam of the group.
        /// </summary>
        void MoveFrameGroupPointInGroup(Action<SteelBeam> change)
        {
            foreach (var beam in Frames)
                change(beam);
        }

        /// <summary>
        /// Puts each beam's end points on its location points.
        /// </summary>
        void AllignFrame()
        {
            foreach (var beam in Frames)
                beam.CreateFrame(beam.LocationPoints.Start, beam.LocationPoints.End);
        }

        /// <summary>
        /// Deletes the given elements (old sheetings) of the group.
        /// </summary>
        void DeleteStructureGroups(params StructureElement[] elements)
        {
            foreach (var element in elements)
            {
                RemoveStructureElement(element);
                element.Delete();
            }
        }
    }

    /// <summary>
    /// Repetition of a group's frames: counts along the group's two directions and their spacing.
    /// </summary>
    public class FrameRepeat
    {
        public FrameRepeat(int count1, int count2, double distance1, double distance2)
        {
            Count1 = count1;
            Count2 = count2;
            Distance1 = distance1;
            Distance2 = distance2;
        }

        public int Count1 { get; set; }
        public int Count2 { get; set; }
        public double Distance1 { get; set; }
        public double Distance2 { get; set; }
        public bool IsEnabled { get; set; }
    }

    public static class FrameRepeatExtensions
    {
        /// <summary>
        /// The beams and their repeats: when the repeat is on, each beam is followed by Count1
        /// copies spaced Distance1 along its first cross direction.
        /// </summary>
        public static SteelBeam[] FullRepeat(this SteelBeam[] beams, FrameRepeat repeat)
        {
            if (repeat == null || !repeat.IsEnabled)
                return beams;
            var result = new List<SteelBeam>();
            foreach (var beam in beams)
            {
                result.Add(beam);
                var dir = beam.LocationPoints.Direction.Length == 0 ? new Vector3d(1, 0, 0) : beam.LocationPoints.Direction.Normalize();
                for (int i = 1; i <= repeat.Count1; i++)
                {
                    var copy = new SteelBeam();
                    copy.SetCopyProperty(beam);
                    var move = dir * (repeat.Distance1 * i);
                    copy.LocationPoints = new LocationPointVecrtor(beam.LocationPoints.Start + move, beam.LocationPoints.End + move)
                    { Direction = beam.LocationPoints.Direction, Direction2 = beam.LocationPoints.Direction2 };
                    result.Add(copy);
                }
            }
            return result.ToArray();
        }
    }

    /// <summary>
    /// Kinds of frame groups.
    /// </summary>
    public enum FrameGroupType
    {
        Beam,
    }

    /// <summary>
    /// A member profile.
    /// </summary>
    public interface IProfile
    {
    }

    /// <summary>
    /// A one-dimensional (line) member profile: its axis direction.
    /// </summary>
    public class Profile1D : IProfile, ICloneable
    {
        public Vector3d Direction { get; set; }

        public object Clone() => MemberwiseClone();
    }

    /// <summary>
    /// Default profiles of new frames.
    /// </summary>
    public static class FrameDefaults
    {
        public static FrameDefaultSet Default1D { get; } = new FrameDefaultSet();
    }

    public class FrameDefaultSet
    {
        public Profile1D Profile { get; set; } = new Profile1D() { Direction = new Vector3d(0, 0, 1) };
    }
}

namespace ZENTEZO.Structures.Variables
{
    /// <summary>
    /// Names of the model's default sets.
    /// </summary>
    public static class DefaultNames
    {
        public const string CreateStructureGroups = "CreateStructureGroups";

        public static readonly PlatingDefaultSet PlatingDefaults = new PlatingDefaultSet();
    }

    /// <summary>
    /// Defaults of the plating (sheeting) made on beam groups; its name is its key.
    /// </summary>
    public class PlatingDefaultSet
    {
        public SheetingDefaults Sheeting { get; } = new SheetingDefaults();

        public static implicit operator string(PlatingDefaultSet set) => "PlatingDefaults";
    }

    public class SheetingDefaults
    {
        public SheetType SheetingType { get; set; }

        /// <summary>
        /// Starts the group's sheeting list: the sheets are laid by the sheeting tools.
        /// </summary>
        public void Create(StructureGroups.BeamGroup.BeamGroup group)
        {
            group.CreatedSheetings = new List<StructureElement>();
        }
    }
}

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    /// <summary>
    /// Kinds of sheet.
    /// </summary>
    public enum SheetType
    {
        CorrugatedSheet,
    }
}
