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
    public class Frame : StructureElement
    {
        public Frame() : base()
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

        public NodeSt StartNode { get; set; }

        public NodeSt EndNode { get; set; }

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

        public Vector3d DirectionZ
        {
            get
            {
                var x = DirectionX;
                var up = new Vector3d(0, 0, 1);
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

        public FrameMaterial FrameMaterial { get; set; }

        public FrameMaterial Material { get => FrameMaterial; set => FrameMaterial = value; }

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

        /// <summary>
        /// The midpoint in units of the scene's smallest distance, as for surfaces: members at the
        /// same place give equal vectors.
        /// </summary>
        public override Vector3Int64 GetCopyEqualHashVector()
        {
            Vector3Int64 vct = ((DrawStart + DrawEnd) * 0.5) / SceneManager.CurrentScene.smallestDistance;
            return vct;
        }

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
