namespace ZENTEZO.Structures.FemModels
{
    // Members the connections use to describe their finite-element model.
    public partial class ConnectionFemModelInfo
    {
        public ConnectionFemModelInfo()
        {
        }

        /// <summary>
        /// A model made of one contact between the connection's elements.
        /// </summary>
        public ConnectionFemModelInfo(FemContact contact)
        {
            Contact = contact;
        }

        /// <summary>
        /// The contact the model is made of (may be null: a model without contact).
        /// </summary>
        public FemContact Contact { get; }

        /// <summary>
        /// How the connection is modelled.
        /// </summary>
        public enum FemModelTypeEnum
        {
            Spring,
        }

        public FemModelTypeEnum FemModelType { get; set; }

        /// <summary>
        /// The connection points in the frames' local coordinates, and the same points as
        /// finite-element points in global coordinates.
        /// </summary>
        public System.Collections.Generic.List<Connections.PurlinConnections.Point3d> Localizpoints { get; set; }

        public FemPoint[] GlobalCoordinatPoints { get; set; }

        /// <summary>
        /// The model's nodes.
        /// </summary>
        public System.Collections.Generic.List<NodeEntityInfo> Nodes { get; } = new System.Collections.Generic.List<NodeEntityInfo>();

        /// <summary>
        /// The frame members the joint is modelled by; GetFrameMember makes one between two
        /// points.
        /// </summary>
        public System.Collections.Generic.List<ConnectionFemFrameMember> FrameMembers { get; } = new System.Collections.Generic.List<ConnectionFemFrameMember>();

        public ConnectionFemFrameMember GetFrameMember(ZENTEZO.Graphics.Vector3d start, ZENTEZO.Graphics.Vector3d end)
        {
            var member = new ConnectionFemFrameMember(start, end);
            FrameMembers.Add(member);
            return member;
        }
    }

    /// <summary>
    /// A node of a connection's finite-element model, at a point.
    /// </summary>
    public class NodeEntityInfo
    {
        public NodeEntityInfo(ZENTEZO.Graphics.Vector3d point)
        {
            Point = point;
        }

        public ZENTEZO.Graphics.Vector3d Point { get; }
    }

    /// <summary>
    /// A point of a connection's finite-element model, with the id of its node and of its
    /// coordinate system.
    /// </summary>
    public class FemPoint
    {
        public FemPoint(ZENTEZO.Graphics.Vector3d point, string id)
        {
            Point = point;
            Id = id;
        }

        public ZENTEZO.Graphics.Vector3d Point { get; }
        public string Id { get; }
        public string CoordSys { get; set; }
        public bool GlobalCoordsystem { get; set; }
        public Connections.SpatialBasis CoordinateSystem { get; set; }
    }

    /// <summary>
    /// A contact between two elements of a connection in its finite-element model.
    /// </summary>
    public class FemContact
    {
        public FemContact(StructureElements.StructureElement first, StructureElements.StructureElement second)
        {
            First = first;
            Second = second;
        }

        public StructureElements.StructureElement First { get; }

        public StructureElements.StructureElement Second { get; }
    }
}

namespace ZENTEZO.Structures.FemModels
{
    /// <summary>
    /// A frame member of a connection's finite-element model: its ends, how each end is held
    /// (six degrees of freedom), the joint's points it spans, its section and its drag section,
    /// and which of the members' results its largest shear and moments follow.
    /// </summary>
    public class ConnectionFemFrameMember
    {
        public ConnectionFemFrameMember(ZENTEZO.Graphics.Vector3d start, ZENTEZO.Graphics.Vector3d end)
        {
            Start = start;
            End = end;
        }

        public ZENTEZO.Graphics.Vector3d Start { get; }
        public ZENTEZO.Graphics.Vector3d End { get; }
        public LoadMatrix.ConstraintType[] StartFixities { get; set; }
        public LoadMatrix.ConstraintType[] EndFixities { get; set; }
        public ZENTEZO.Graphics.Vector3d ConectionStartPoint { get; set; }
        public ZENTEZO.Graphics.Vector3d ConectionEndPoint { get; set; }
        public int MaximumShearForceDependencyIndex { get; set; }
        public int MaximumYMomentDependencyIndex { get; set; }
        public int MaximumXMomentDependencyIndex { get; set; }
        public SectionDesigner.GeometricSection Section { get; set; }
        public SectionDesigner.GeometricSection Drag { get; set; }
    }

    /// <summary>
    /// How a member's end is held along or about an axis: fixed (the default) or free.
    /// </summary>
    public static class LoadMatrix
    {
        public enum ConstraintType
        {
            Fixed,
            Free,
        }
    }
}
