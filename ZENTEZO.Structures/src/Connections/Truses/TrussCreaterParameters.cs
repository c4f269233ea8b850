using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;

namespace ZENTEZO.Structures.Connections.Truses
{
    // The parameters a truss connection gives its members and parts: a marker of what the element
    // is (column start, beam end, plate kind ...) and the values that size and place it.

    public class ColumnnStart : ConnectionCreaterParameterBase { }

    public class ColumnnEnd : ConnectionCreaterParameterBase { }

    public class BeamnStart : ConnectionCreaterParameterBase { }

    public class BeamnEnd : ConnectionCreaterParameterBase { }

    public class GussetOnColumnIStart : ConnectionCreaterParameterBase { }

    public class PlateRectangle : ConnectionCreaterParameterBase { }

    public class ColumnTopPlate : ConnectionCreaterParameterBase { }

    public class TrussBottomPlateParameter : ConnectionCreaterParameterBase { }

    public class BoltPlatePlateBoltRectangle : ConnectionCreaterParameterBase { }

    /// <summary>
    /// The section of the element.
    /// </summary>
    public class SectionData2DUnconcretparameter : ConnectionCreaterParameterBase
    {
        public GeometricSection SectionData { get; set; }
    }

    /// <summary>
    /// The section of the element, read for its area.
    /// </summary>
    public class SectionDataAreaInfo : ConnectionCreaterParameterBase
    {
        public GeometricSection SectionData { get; set; }
    }

    /// <summary>
    /// The point the element is placed at.
    /// </summary>
    public class Point3DConcreateParameter : ConnectionCreaterParameterBase
    {
        public Vector3d KeyPoint { get; set; }
    }

    /// <summary>
    /// The element the element is related to.
    /// </summary>
    public class DataBaseParameter : ConnectionCreaterParameterBase
    {
        public object RelatedElement { get; set; }
    }

    /// <summary>
    /// Size of a rectangular plate.
    /// </summary>
    public class PlatePlateRectangleConcreateParameter : ConnectionCreaterParameterBase
    {
        public float Height { get; set; }
        public float Width { get; set; }
        public float Thickness { get; set; }
    }

    /// <summary>
    /// Bolt size (diameter) of a bolt group.
    /// </summary>
    public class RedBoltSizeParameter : ConnectionCreaterParameterBase
    {
        public int Value { get; set; }
    }

    /// <summary>
    /// Shape of a brace gusset.
    /// </summary>
    public enum GussetShapeType
    {
        CircularArc,
    }

    /// <summary>
    /// Brace gusset with a circular-arc edge.
    /// </summary>
    public class GussetShapeTypeCIrcularArc : BraceGusset
    {
        public GussetShapeTypeCIrcularArc() : base()
        {
        }

        public GussetShapeType Shape => GussetShapeType.CircularArc;
    }

    /// <summary>
    /// Brace plate of a truss diagonal.
    /// </summary>
    public class TrussBracePlate : BraceGusset
    {
        public TrussBracePlate() : base()
        {
        }

        /// <summary>
        /// The brace plate on the chord round the brace.
        /// </summary>
        public TrussBracePlate(ZENTEZO.Structures.StructureElements.Frames.Frame structuralcontrol, ZENTEZO.Structures.StructureElements.Frames.Frame chord) : base(structuralcontrol, chord)
        {
        }
    }
}
