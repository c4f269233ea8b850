namespace ZENTEZO.SolidL
{
    /// <summary>The kinds of surface a face lies on.</summary>
    public enum STSurfaceType
    {
        PLANE,
        CYLINDER,
        SPHERE,
        TORUS,
        REVOLVED,
        SPIRAL,
        OTHER,
    }

    /// <summary>Where a face lies against the other solid of a boolean operation.</summary>
    public enum FaceStatus
    {
        Unknown = 0,
        Inside,
        Outside,
        /// <summary>On the other solid's boundary, facing the same way.</summary>
        Same,
        /// <summary>On the other solid's boundary, facing the other way.</summary>
        Opposite,
    }

    /// <summary>How the side faces of a segment extrusion get their vertex normals.</summary>
    public enum FaceType
    {
        /// <summary>Each face keeps its own plane normal.</summary>
        Flat = 0,
        /// <summary>Normals are averaged over the faces meeting at a vertex of the strip.</summary>
        Smooth,
    }

    /// <summary>Whether a face was cut from a larger one for hidden line work.</summary>
    public enum FaceCutType
    {
        NotUsed = 0,
        Cut,
    }

    /// <summary>Direction of a coedge against its parent edge.</summary>
    public enum CoEdgeDirection
    {
        Same = 0,
        Reverse,
    }

    /// <summary>Kind of a B-rep face's surface.</summary>
    public enum SubElementType
    {
        Plane = 0,
    }

    /// <summary>What a solid is built for: the physical model or the steel report.</summary>
    public enum SolidModTypes
    {
        ModelPhysical = 0,
        SteelReport,
    }

    /// <summary>Where a vertex lies against the other solid of a boolean operation.</summary>
    public enum VertexClassify
    {
        Unknown = 0,
        Inside,
        Outside,
        Boundary,
    }
}
