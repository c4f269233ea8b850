using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussConnection
    {
        /// <summary>
        /// The connection's structural elements (slot 1: the gusset) and the structures (sections
        /// and containers) it is made of.
        /// </summary>
        public StructureElementSlots m_StructureElements { get; } = new StructureElementSlots { null, null };

        public List<object> m_Structures { get; } = new List<object>();

        /// <summary>
        /// The chord the gusset sits on, the brace it carries, and the frame that controls the
        /// gusset (the brace, which the gusset is sized for).
        /// </summary>
        public Frame Chord => mainFrame?.FirstOrDefault();

        public Frame Brace => SubFrame?.FirstOrDefault();

        public Frame SrtructuralControl => Brace;

        /// <summary>
        /// Whether the connection follows its frames strongly (after a strong constraint).
        /// </summary>
        public bool IsConstraintStrong { get; private set; }

        public void ConstraintChanged(bool strong)
        {
            IsConstraintStrong = strong;
        }

        /// <summary>
        /// The brace's inclination to the drop weld of the gusset's control plate.
        /// </summary>
        public double Inclinition { get; private set; }

        protected void SetInclinition(Frame brace, GussetWeld dropweld)
        {
            Inclinition = brace == null || dropweld == null ? 0 : brace.DirectionX.Angle(dropweld.Direction);
        }
    }

    /// <summary>
    /// Structural elements of a connection by slot. Emptying keeps slot 0, which the truss
    /// connection leaves empty, so the gusset it adds after emptying stands in slot 1 again.
    /// </summary>
    public class StructureElementSlots : List<object>
    {
        public new void Clear()
        {
            base.Clear();
            Add(null);
        }
    }

    /// <summary>
    /// Direction the connection looks for the next member in.
    /// </summary>
    public enum GeneralConnectionDirectionMode
    {
        ToNext,
        FromCenter,
    }

    /// <summary>
    /// Finds the direction a weld drops in from a member, and the member's section depth.
    /// </summary>
    public class GeneralDirectionAndDepthFinder
    {
        private readonly Frame frame;

        public GeneralDirectionAndDepthFinder(Frame frame, GeneralConnectionDirectionMode mode)
        {
            this.frame = frame;
            Mode = mode;
        }

        public GeneralConnectionDirectionMode Mode { get; }

        public GeneralDirectionAndDepthFinder(Frame frame, FindDirectionMode mode)
            : this(frame, mode == FindDirectionMode.ToNext ? GeneralConnectionDirectionMode.ToNext : GeneralConnectionDirectionMode.FromCenter)
        {
        }

        /// <summary>
        /// Down the member's section depth (its local Z reversed).
        /// </summary>
        public Vector3d GetDropWeldDirection()
        {
            return frame.DirectionZ * -1;
        }

        public SectionDepthInfo GetSectionInfo()
        {
            return new SectionDepthInfo { H = frame.Section?.GetBound().Height ?? 0 };
        }
    }

    public class SectionDepthInfo
    {
        public double H { get; set; }
    }

    /// <summary>
    /// A weld made automatically along a member or plate, of the given size, in a direction.
    /// </summary>
    public class GussetWeld
    {
        public GussetWeld(double size, Vector3d direction)
        {
            Size = size;
            Direction = direction;
        }

        public double Size { get; }

        public Vector3d Direction { get; }
    }

    /// <summary>
    /// Cuts a square hole of the given sizes.
    /// </summary>
    public class SquareHoleCutter
    {
        public SquareHoleCutter(ZENTEZO.UnitConversionLib.UnitConvertares.Interval width, ZENTEZO.UnitConversionLib.UnitConvertares.Interval height)
        {
            Width = width;
            Height = height;
        }

        public ZENTEZO.UnitConversionLib.UnitConvertares.Interval Width { get; }

        public ZENTEZO.UnitConversionLib.UnitConvertares.Interval Height { get; }
    }

    /// <summary>
    /// A rectangular element of a frame's container, with its width.
    /// </summary>
    public class Rectangle
    {
        public float Width { get; set; }

        /// <summary>
        /// The corners in order round it.
        /// </summary>
        public Vector3d[] Corners { get; set; }

        /// <summary>
        /// The edge from the corner to the next.
        /// </summary>
        public RayD GetEdgeAsLine(int index)
        {
            return RayD.FromPoints(Corners[index], Corners[(index + 1) % Corners.Length]);
        }
    }

    /// <summary>
    /// The plate of a gusset that its structural control sets.
    /// </summary>
    public class GussetControlPlate
    {
        public GussetControlPlate(BraceGusset gusset)
        {
            Gusset = gusset;
        }

        public BraceGusset Gusset { get; }

        /// <summary>
        /// A weld of the given size along the plate (along the gusset's chord).
        /// </summary>
        public GussetWeld CreateWeldAuto(double size)
        {
            return new GussetWeld(size, Gusset.Chord?.DirectionX ?? Vector3d.XAxis);
        }

        /// <summary>
        /// The weld that drops from the plate down the chord's depth.
        /// </summary>
        public GussetWeld CreateDropWeldAutoWithMethod2()
        {
            return new GussetWeld(0, (Gusset.Chord?.DirectionZ ?? Vector3d.ZAxis) * -1);
        }

        /// <summary>
        /// The holes cut in the plate.
        /// </summary>
        public List<SquareHoleCutter> Holes { get; } = new List<SquareHoleCutter>();

        public void Cut(SquareHoleCutter cutter)
        {
            Holes.Add(cutter);
        }
    }

    /// <summary>
    /// A plate a gusset stands on, on a frame.
    /// </summary>
    public class GussetBasePlate
    {
        public GussetBasePlate(Frame frame)
        {
            Frame = frame;
            Position = frame.DrawStart;
            Direction = frame.DirectionX;
        }

        public Frame Frame { get; }

        public Vector3d Position { get; private set; }

        public Vector3d Direction { get; private set; }

        public void SetPosition(Vector3d position)
        {
            Position = position;
        }

        public void SetDirection(Vector3d direction)
        {
            Direction = direction;
        }

        /// <summary>
        /// The frame the plate lies along, from its position in its direction over the frame's
        /// length.
        /// </summary>
        public Frame GetSideFrame()
        {
            return new Frame(Position, Position + Direction * Frame.Length, Frame.Section, Frame.Material);
        }

        /// <summary>
        /// Moves the plate's side frame to its position and direction.
        /// </summary>
        public void Update()
        {
            SideFrame = GetSideFrame();
        }

        public Frame SideFrame { get; private set; }

        /// <summary>
        /// The sections the plate is made of (its frame's section), and the frame that holds it.
        /// </summary>
        public IEnumerable<object> GetSections()
        {
            return new object[] { Frame.Section };
        }

        public Frame Container => Frame;
    }
}
