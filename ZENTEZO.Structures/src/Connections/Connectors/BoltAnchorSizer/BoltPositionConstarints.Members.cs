using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

// Members BoltPositionConstarints uses: a group's edge distances, pitch and gage as distances
// with their limits, its hole, and the members' end normals and widest sections.
namespace ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer
{
    public static partial class BoltPositionConstarints
    {
        /// <summary>
        /// The global y axis.
        /// </summary>
        static Vector3d YVector => new Vector3d(0, 1, 0);

        static Vector3d Negate(this Vector3d vector) => vector.Negated();

        /// <summary>
        /// The bound of the group's pattern with its edge distances.
        /// </summary>
        static LinearPatternBound GetPatternBounds(BoltLinear bolt) => bolt.GetBound(true);
    }

    /// <summary>
    /// The range a distance may take, from Min to Max.
    /// </summary>
    public class UnitRangeDomain
    {
        public UnitRangeDomain(float min, float max, bool isclosed)
        {
            Min = min;
            Max = max;
            IsClosed = isclosed;
        }

        public float Min { get; }
        public float Max { get; }

        /// <summary>
        /// True when Min and Max themselves are in the range.
        /// </summary>
        public bool IsClosed { get; }
    }

    /// <summary>
    /// One distance of a bolt group (an edge distance, its pitch or gage), read and written on
    /// the group, with its range, rounding step and whether it is set automatically. The sizer
    /// works in metres; the group keeps its distances in millimetres.
    /// </summary>
    public class BoltEdgeDistance
    {
        private readonly Func<float> get;
        private readonly Action<float> set;

        public BoltEdgeDistance(Func<float> get, Action<float> set)
        {
            this.get = get;
            this.set = set;
        }

        public float Distance { get => get() / 1000; set => set(value * 1000); }

        public bool IsAutomatic { get; set; }

        public UnitRangeDomain RangeDomain { get; set; }

        public float RoundUnit { get; set; }
    }

    /// <summary>
    /// A member whose widest section stands for it.
    /// </summary>
    public interface IHasWidestSectionFrame
    {
        StructureElements.Frames.Frame GetWidestSectionFrame();
    }

    /// <summary>
    /// What the group's bolts open in the parts: their holes.
    /// </summary>
    public class BoltPredicate
    {
        private readonly BoltConnector bolt;

        public BoltPredicate(BoltConnector bolt)
        {
            this.bolt = bolt;
        }

        public BoltPredicate ResultGeometry => this;

        /// <summary>
        /// The first of the group's opening geometries that matches.
        /// </summary>
        public T GetSelfGeometryByType<T>(Func<object, bool> match) where T : class
        {
            return new object[] { new BoltPredicateGeometry(bolt.CutDiameter) }.FirstOrDefault(match) as T;
        }
    }

    /// <summary>
    /// A bolt's hole: its sizes (the diameter).
    /// </summary>
    public class BoltPredicateGeometry
    {
        public BoltPredicateGeometry(double diameter)
        {
            OpeningShapeSizes = new[] { diameter };
        }

        public BoltPredicateGeometry OpeningGeometryRefParams => this;

        public double[] OpeningShapeSizes { get; }
    }
}

namespace ZENTEZO.Structures.Connections.Connectors
{
    public partial interface ILinearBoltAnchor
    {
        /// <summary>
        /// The edge distances at the start and end of the two directions.
        /// </summary>
        BoltEdgeDistance E1Start { get; }
        BoltEdgeDistance E1End { get; }
        BoltEdgeDistance E2Start { get; }
        BoltEdgeDistance E2End { get; }
    }
}

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts
{
    public abstract partial class AnchorBoltLinear
    {
        private BoltEdgeDistance e1start, e1end, e2start, e2end;

        public BoltEdgeDistance E1Start => e1start ??= new BoltEdgeDistance(() => eDir1Start, x => eDir1Start = x);
        public BoltEdgeDistance E1End => e1end ??= new BoltEdgeDistance(() => eDir1End, x => eDir1End = x);
        public BoltEdgeDistance E2Start => e2start ??= new BoltEdgeDistance(() => eDir2Start, x => eDir2Start = x);
        public BoltEdgeDistance E2End => e2end ??= new BoltEdgeDistance(() => eDir2End, x => eDir2End = x);
    }
}

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public abstract partial class BoltLinear
    {
        private BoltEdgeDistance e1start, e1end, e2start, e2end, pitch, gage;

        public BoltEdgeDistance E1Start => e1start ??= new BoltEdgeDistance(() => eDir1Start, x => eDir1Start = x);
        public BoltEdgeDistance E1End => e1end ??= new BoltEdgeDistance(() => eDir1End, x => eDir1End = x);
        public BoltEdgeDistance E2Start => e2start ??= new BoltEdgeDistance(() => eDir2Start, x => eDir2Start = x);
        public BoltEdgeDistance E2End => e2end ??= new BoltEdgeDistance(() => eDir2End, x => eDir2End = x);

        /// <summary>
        /// The spacing of the rows along the first direction (pitch) and the second (gage): the
        /// first spacing, and setting it sets them all.
        /// </summary>
        public BoltEdgeDistance Pitch => pitch ??= new BoltEdgeDistance(() => Distances1?.FirstOrDefault() ?? 0, x => Distances1 = (Distances1 ?? new float[0]).Select(_ => x).ToArray());
        public BoltEdgeDistance Gage => gage ??= new BoltEdgeDistance(() => Distances2?.FirstOrDefault() ?? 0, x => Distances2 = (Distances2 ?? new float[0]).Select(_ => x).ToArray());

        public BoltPredicate Predicate => new BoltPredicate(this);
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        /// <summary>
        /// The outward normal of the member's end face.
        /// </summary>
        public Vector3d EndNormal => DirectionX;

        /// <summary>
        /// The scale of the member's reference section against the coordinates it was drawn in
        /// (1: as drawn).
        /// </summary>
        public float RefSectionInitialCoordScaleFactor { get; set; } = 1;
    }
}

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public partial class WideFlangeSection
    {
        public double TopFlangeWidth => FlangeWidth;
    }
}
