using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    /// <summary>
    /// A steel, concrete or wood member drawn between two points, with its cross-section
    /// (SectionProfileModel) and material. Its local axes: DirectionX runs from DrawStart to
    /// DrawEnd; DirectionZ is the section's depth direction (global Z turned square to the member,
    /// or global X for a vertical member); DirectionY = DirectionZ x DirectionX.
    /// Written from the members its callers use.
    /// </summary>
    public partial class Frame : StructureElement
    {
        public Frame() : base()
        {
        }

        /// <summary>
        /// A member between two points; section and material are set later.
        /// </summary>
        public Frame(Vector3d p1, Vector3d p2) : this(p1, p2, null, null)
        {
        }

        public Frame(Vector3d p1, Vector3d p2, GeometricSection section, FrameMaterial material) : this()
        {
            if (section != null)
                SectionProfileModel = new SectionContainer(section);
            FrameMaterial = material;
            CreateFrame(p1, p2);
        }

        #region geometry
        /// <summary>
        /// Drawn start and end points of the member axis.
        /// </summary>
        public Vector3d DrawStart { get; set; }

        public Vector3d DrawEnd { get; set; }

        public Vector3d StartPoint { get => DrawStart; set => DrawStart = value; }

        public Vector3d EndPoint { get => DrawEnd; set => DrawEnd = value; }

        public Vector3d Start { get => DrawStart; set => DrawStart = value; }

        public Vector3d End { get => DrawEnd; set => DrawEnd = value; }

        public NodeSt StartNode { get; set; }

        public NodeSt EndNode { get; set; }

        public NodeSt Node1 { get => StartNode; set => StartNode = value; }

        public NodeSt Node2 { get => EndNode; set => EndNode = value; }

        public NodeSt StartJoint { get => StartNode; set => StartNode = value; }

        public NodeSt EndJoint { get => EndNode; set => EndNode = value; }

        /// <summary>
        /// Moves both ends by the vector.
        /// </summary>
        public void Translate(Vector3d move)
        {
            DrawStart += move;
            DrawEnd += move;
        }

        /// <summary>
        /// The member's ends, the lesser first (by X, then Y, then Z; for a column: its foot and
        /// its head), so that the ends of parallel members pair up even on a slope.
        /// </summary>
        public Vector3d GetMinPoint()
        {
            return IsStartLesser() ? DrawStart : DrawEnd;
        }

        public Vector3d GetMaxPoint()
        {
            return IsStartLesser() ? DrawEnd : DrawStart;
        }

        bool IsStartLesser()
        {
            (double, double, double) Key(Vector3d p) => (System.Math.Round(p.X, 6), System.Math.Round(p.Y, 6), System.Math.Round(p.Z, 6));
            return Key(DrawStart).CompareTo(Key(DrawEnd)) <= 0;
        }

        /// <summary>
        /// Shortest distance between the axes of the two members (as segments). Two parallel
        /// members 300 apart give 300.
        /// </summary>
        public double Distance(Frame other)
        {
            Vector3d p1 = DrawStart, q1 = DrawEnd, p2 = other.DrawStart, q2 = other.DrawEnd;
            Vector3d d1 = q1 - p1, d2 = q2 - p2, r = p1 - p2;
            double a = d1.Dot(d1), e = d2.Dot(d2), f = d2.Dot(r);
            double s, t;
            if (a <= 1e-12 && e <= 1e-12)
                return r.Length;
            if (a <= 1e-12)
            {
                s = 0;
                t = Clamp(f / e);
            }
            else
            {
                double c = d1.Dot(r);
                if (e <= 1e-12)
                {
                    t = 0;
                    s = Clamp(-c / a);
                }
                else
                {
                    double b = d1.Dot(d2);
                    double denom = a * e - b * b;
                    s = denom != 0 ? Clamp((b * f - c * e) / denom) : 0;
                    t = (b * s + f) / e;
                    if (t < 0)
                    {
                        t = 0;
                        s = Clamp(-c / a);
                    }
                    else if (t > 1)
                    {
                        t = 1;
                        s = Clamp((b - c) / a);
                    }
                }
            }
            return ((p1 + d1 * s) - (p2 + d2 * t)).Length;
        }

        private static double Clamp(double v) => v < 0 ? 0 : v > 1 ? 1 : v;

        /// <summary>
        /// Sets both end points.
        /// </summary>
        public virtual void CreateFrame(Vector3d firspoint, Vector3d secontpoint)
        {
            DrawStart = firspoint;
            DrawEnd = secontpoint;
        }

        /// <summary>
        /// DrawEnd - DrawStart.
        /// </summary>
        public Vector3d ElementVector => DrawEnd - DrawStart;

        /// <summary>
        /// Distance between the drawn end points.
        /// </summary>
        public double Length => ElementVector.Length;

        public double FrameLength => Length;

        public Vector3d DirectionX => ElementVector.Normalize();

        public Vector3d Direction => DirectionX;

        public Vector3d GetDirection() => DirectionX;

        /// <summary>
        /// The end points, start first.
        /// </summary>
        public Vector3d[] Points => new[] { DrawStart, DrawEnd };

        /// <summary>
        /// The end nodes, start first.
        /// </summary>
        public NodeSt[] Joints => new[] { StartNode, EndNode };

        public Vector3d DirectionZ
        {
            get
            {
                var x = DirectionX;
                var up = UpVector ?? new Vector3d(0, 0, 1);
                // A vertical member takes global X as its depth direction.
                if (System.Math.Abs(x.Dot(up)) > 0.999999)
                    up = new Vector3d(1, 0, 0);
                return (up - x * up.Dot(x)).Normalize();
            }
        }

        public Vector3d DirectionY => DirectionZ.Cross(DirectionX);

        public Vector3d dy => DirectionY;

        public Vector3d dz => DirectionZ;
        #endregion

        #region section and material
        public SectionContainer SectionProfileModel { get; set; }

        public SectionContainer SectionContainer { get => SectionProfileModel; set => SectionProfileModel = value; }

        /// <summary>
        /// The section design of the member (its section container: area, name).
        /// </summary>
        public SectionContainer FrameDesign => SectionProfileModel;

        public override SectionContainer SectionPropertie => SectionProfileModel;

        /// <summary>
        /// The member's design type (main beam, column, brace, purlin...).
        /// </summary>
        public FrameDesingTyper DesingTyper { get; set; }

        /// <summary>
        /// The cross-section; setting it puts a new section container on the member.
        /// </summary>
        public GeometricSection Section
        {
            get => SectionProfileModel?.BaseSection;
            set => SectionProfileModel = value == null ? null : new SectionContainer(value);
        }

        public GeometricSection FrameSection { get => Section; set => Section = value; }

        public GeometricSection ActualSection { get => Section; set => Section = value; }

        /// <summary>
        /// Depth and width of the section (its bound).
        /// </summary>
        public double Height => SectionProfileModel?.GetBound().Height ?? 0;

        public double Width => SectionProfileModel?.GetBound().Width ?? 0;

        /// <summary>
        /// Chooses the section of a member that belongs to a group (purlins, girts, rods...).
        /// </summary>
        public SectionSelector SectionSelector { get; set; }

        /// <summary>
        /// Factors placing the section about the member axis (Y across, Z up), multiplied into the
        /// section offsets; zero keeps the section centred on the axis.
        /// </summary>
        public Vector3d SectionAlignment { get; set; }

        public FrameMaterial FrameMaterial { get; set; }

        public override FrameMaterial Material { get => FrameMaterial; set => FrameMaterial = value; }

        /// <summary>
        /// The section at a position along the member (a prismatic member has one section) and
        /// the profile offset there, which is zero.
        /// </summary>
        public Vector3d GetSectionProfileAt(double position, out SectionContainer section)
        {
            section = SectionProfileModel;
            return new Vector3d(0, 0, 0);
        }
        #endregion

        public Structure StructureParent { get => Structure; set => Structure = value; }

        public override Vector3f GetNamingPosition()
        {
            var m = (DrawStart + DrawEnd) * 0.5;
            return new Vector3f((float)m.X, (float)m.Y, (float)m.Z);
        }

        /// <summary>
        /// Whether finite elements are made when the member is aligned; true unless a member type
        /// says otherwise.
        /// </summary>
        protected virtual bool CreateFeaOnAlingInner()
        {
            return true;
        }

        /// <summary>
        /// Whether bolt and anchor holes are cut into this member; concrete members say yes.
        /// </summary>
        internal virtual bool IsBoltAnchorHoleCutable()
        {
            return false;
        }
    }
}
