// Small stand-in for the Xbim IFC toolkit, written for this program: the IFC2x3 entities that
// ZENTEZO.Structures's IFC export makes and its import reads, each with its attributes in the schema's order
// (the number passed to the base is the entity's attribute count in IFC2x3).
using System;
using System.Collections.Generic;
using Xbim.Common;
using Xbim.Ifc2x3.GeometricConstraintResource;
using Xbim.Ifc2x3.GeometryResource;
using Xbim.Ifc2x3.MeasureResource;
using Xbim.Ifc2x3.ProfileResource;
using Xbim.Ifc2x3.RepresentationResource;
using Xbim.Ifc2x3.TopologyResource;

namespace Xbim.Ifc2x3.Kernel
{
    /// <summary>
    /// Attribute values in this stub are plain string, double, enum and List values. In Xbim the
    /// same properties use IFC types such as IfcLabel? and IfcLengthMeasure, and list attributes
    /// are ItemSet collections.
    /// </summary>
    public abstract class IfcRoot : PersistEntity
    {
        const string Base64 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";

        protected IfcRoot(int count) : base(count)
        {
            // The 128 bits of a new GUID as IFC's 22 characters: 2 bits in the first, 6 in each other.
            var bytes = Guid.NewGuid().ToByteArray();
            var id = new char[22];
            for (int i = 0, bit = 0; i < 22; i++)
            {
                int v = 0;
                for (int k = 0; k < (i == 0 ? 2 : 6); k++, bit++)
                    v = v << 1 | (bytes[bit / 8] >> (7 - bit % 8) & 1);
                id[i] = Base64[v];
            }
            Set(0, new string(id));
        }

        /// <summary>
        /// GlobalId has no setter in this stub, unlike Xbim, where it can be assigned.
        /// </summary>
        public string GlobalId => Get<string>(0);
        public string Name { get => Get<string>(2); set => Set(2, value); }
        public string Description { get => Get<string>(3); set => Set(3, value); }
    }

    public abstract class IfcObjectDefinition : IfcRoot
    {
        protected IfcObjectDefinition(int count) : base(count) { }
    }

    public abstract class IfcObject : IfcObjectDefinition
    {
        protected IfcObject(int count) : base(count) { }

        public string ObjectType { get => Get<string>(4); set => Set(4, value); }
    }

    public abstract class IfcProduct : IfcObject
    {
        protected IfcProduct(int count) : base(count) { }

        public IfcLocalPlacement ObjectPlacement { get => Get<IfcLocalPlacement>(5); set => Set(5, value); }
        public IfcProductRepresentation Representation { get => Get<IfcProductRepresentation>(6); set => Set(6, value); }
    }

    public class IfcProject : IfcObject
    {
        public IfcProject() : base(9) { }

        public List<IfcRepresentationContext> RepresentationContexts => GetList<IfcRepresentationContext>(7);
        public IfcUnitAssignment UnitsInContext { get => Get<IfcUnitAssignment>(8); set => Set(8, value); }
    }

    public class IfcRelAggregates : IfcRoot
    {
        public IfcRelAggregates() : base(6) { }

        public IfcObjectDefinition RelatingObject { get => Get<IfcObjectDefinition>(4); set => Set(4, value); }
        public List<IfcObjectDefinition> RelatedObjects => GetList<IfcObjectDefinition>(5);
    }
}

namespace Xbim.Ifc2x3.ProductExtension
{
    using Xbim.Ifc2x3.Kernel;

    /// <summary>
    /// Only ELEMENT is defined here, while IFC2x3 also has COMPLEX and PARTIAL.
    /// </summary>
    public enum IfcElementCompositionEnum { ELEMENT }

    public abstract class IfcSpatialStructureElement : IfcProduct
    {
        protected IfcSpatialStructureElement(int count) : base(count) => Set(8, IfcElementCompositionEnum.ELEMENT);
    }

    public class IfcBuilding : IfcSpatialStructureElement
    {
        public IfcBuilding() : base(12) { }
    }

    public class IfcBuildingStorey : IfcSpatialStructureElement
    {
        public IfcBuildingStorey() : base(10) { }

        public double? Elevation { get => Get<double?>(9); set => Set(9, value); }
    }

    public abstract class IfcElement : IfcProduct
    {
        protected IfcElement(int count) : base(count) { }

        public string Tag { get => Get<string>(7); set => Set(7, value); }
    }

    public class IfcBuildingElementProxy : IfcElement
    {
        public IfcBuildingElementProxy() : base(9) { }
    }

    public class IfcRelContainedInSpatialStructure : IfcRoot
    {
        public IfcRelContainedInSpatialStructure() : base(6) { }

        public List<IfcProduct> RelatedElements => GetList<IfcProduct>(4);
        public IfcSpatialStructureElement RelatingStructure { get => Get<IfcSpatialStructureElement>(5); set => Set(5, value); }
    }
}

namespace Xbim.Ifc2x3.SharedBldgElements
{
    using Xbim.Ifc2x3.ProductExtension;

    /// <summary>
    /// Only FLOOR is defined here, so every slab this stub makes is a floor; IFC2x3 also defines
    /// ROOF, LANDING, BASESLAB, USERDEFINED and NOTDEFINED.
    /// </summary>
    public enum IfcSlabTypeEnum { FLOOR }

    public class IfcBeam : IfcElement
    {
        public IfcBeam() : base(8) { }
    }

    public class IfcColumn : IfcElement
    {
        public IfcColumn() : base(8) { }
    }

    public class IfcMember : IfcElement
    {
        public IfcMember() : base(8) { }
    }

    public class IfcPlate : IfcElement
    {
        public IfcPlate() : base(8) { }
    }

    public class IfcSlab : IfcElement
    {
        public IfcSlab() : base(9) => Set(8, IfcSlabTypeEnum.FLOOR);
    }
}

namespace Xbim.Ifc2x3.SharedComponentElements
{
    using Xbim.Ifc2x3.ProductExtension;

    public class IfcMechanicalFastener : IfcElement
    {
        public IfcMechanicalFastener() : base(10) { }

        public double? NominalDiameter { get => Get<double?>(8); set => Set(8, value); }
        public double? NominalLength { get => Get<double?>(9); set => Set(9, value); }
    }
}

namespace Xbim.Ifc2x3.MeasureResource
{
    /// <summary>
    /// This enumeration and the two after it keep one value each here, while IFC2x3 defines many
    /// unit types, SI prefixes and SI unit names.
    /// </summary>
    public enum IfcUnitEnum { LENGTHUNIT }

    public enum IfcSIPrefix { MILLI }

    public enum IfcSIUnitName { METRE }

    public class IfcUnitAssignment : PersistEntity
    {
        public IfcUnitAssignment() : base(1) { }

        public List<IfcSIUnit> Units => GetList<IfcSIUnit>(0);
    }

    public class IfcSIUnit : PersistEntity
    {
        public IfcSIUnit() : base(4) => Set(0, Derived);

        public IfcUnitEnum UnitType { get => Get<IfcUnitEnum>(1); set => Set(1, value); }
        public IfcSIPrefix? Prefix { get => Get<IfcSIPrefix?>(2); set => Set(2, value); }
        public IfcSIUnitName Name { get => Get<IfcSIUnitName>(3); set => Set(3, value); }
    }
}

namespace Xbim.Ifc2x3.GeometryResource
{
    public abstract class IfcRepresentationItem : PersistEntity
    {
        protected IfcRepresentationItem(int count) : base(count) { }
    }

    public class IfcCartesianPoint : IfcRepresentationItem
    {
        public IfcCartesianPoint() : base(1) { }

        public List<double> Coordinates => GetList<double>(0);
        public double X => Coordinates[0];
        public double Y => Coordinates[1];
        public double Z => Coordinates.Count > 2 ? Coordinates[2] : 0;
    }

    public class IfcDirection : IfcRepresentationItem
    {
        public IfcDirection() : base(1) { }

        public List<double> DirectionRatios => GetList<double>(0);
        public double X => DirectionRatios[0];
        public double Y => DirectionRatios[1];
        public double Z => DirectionRatios.Count > 2 ? DirectionRatios[2] : 0;
    }

    public class IfcAxis2Placement3D : IfcRepresentationItem
    {
        public IfcAxis2Placement3D() : base(3) { }

        public IfcCartesianPoint Location { get => Get<IfcCartesianPoint>(0); set => Set(0, value); }
        public IfcDirection Axis { get => Get<IfcDirection>(1); set => Set(1, value); }
        public IfcDirection RefDirection { get => Get<IfcDirection>(2); set => Set(2, value); }
    }

    public class IfcAxis2Placement2D : IfcRepresentationItem
    {
        public IfcAxis2Placement2D() : base(2) { }

        public IfcCartesianPoint Location { get => Get<IfcCartesianPoint>(0); set => Set(0, value); }
    }

    public class IfcPolyline : IfcRepresentationItem
    {
        public IfcPolyline() : base(1) { }

        public List<IfcCartesianPoint> Points => GetList<IfcCartesianPoint>(0);
    }
}

namespace Xbim.Ifc2x3.GeometricConstraintResource
{
    public class IfcLocalPlacement : PersistEntity
    {
        public IfcLocalPlacement() : base(2) { }

        public IfcLocalPlacement PlacementRelTo { get => Get<IfcLocalPlacement>(0); set => Set(0, value); }
        /// <summary>
        /// RelativePlacement is typed as IfcAxis2Placement3D here. Xbim takes the IfcAxis2Placement
        /// select, which also admits a 2D placement.
        /// </summary>
        public IfcAxis2Placement3D RelativePlacement { get => Get<IfcAxis2Placement3D>(1); set => Set(1, value); }
    }
}

namespace Xbim.Ifc2x3.RepresentationResource
{
    public abstract class IfcRepresentationContext : PersistEntity
    {
        protected IfcRepresentationContext(int count) : base(count) { }
    }

    public class IfcGeometricRepresentationContext : IfcRepresentationContext
    {
        public IfcGeometricRepresentationContext() : base(6) { }

        public string ContextType { get => Get<string>(1); set => Set(1, value); }
        public int CoordinateSpaceDimension { get => Get<int>(2); set => Set(2, value); }
        public double? Precision { get => Get<double?>(3); set => Set(3, value); }
        public IfcAxis2Placement3D WorldCoordinateSystem { get => Get<IfcAxis2Placement3D>(4); set => Set(4, value); }
    }

    public class IfcProductRepresentation : PersistEntity
    {
        public IfcProductRepresentation() : base(3) { }

        public List<IfcShapeRepresentation> Representations => GetList<IfcShapeRepresentation>(2);
    }

    public class IfcProductDefinitionShape : IfcProductRepresentation
    {
    }

    public class IfcShapeRepresentation : PersistEntity
    {
        public IfcShapeRepresentation() : base(4) { }

        public IfcRepresentationContext ContextOfItems { get => Get<IfcRepresentationContext>(0); set => Set(0, value); }
        public string RepresentationIdentifier { get => Get<string>(1); set => Set(1, value); }
        public string RepresentationType { get => Get<string>(2); set => Set(2, value); }
        public List<IfcRepresentationItem> Items => GetList<IfcRepresentationItem>(3);
    }
}

namespace Xbim.Ifc2x3.TopologyResource
{
    public class IfcPolyLoop : IfcRepresentationItem
    {
        public IfcPolyLoop() : base(1) { }

        public List<IfcCartesianPoint> Polygon => GetList<IfcCartesianPoint>(0);
    }

    public class IfcFaceBound : IfcRepresentationItem
    {
        public IfcFaceBound() : base(2) => Set(1, true);

        public IfcPolyLoop Bound { get => Get<IfcPolyLoop>(0); set => Set(0, value); }
    }

    public class IfcFaceOuterBound : IfcFaceBound
    {
    }

    public class IfcFace : IfcRepresentationItem
    {
        public IfcFace() : base(1) { }

        public List<IfcFaceBound> Bounds => GetList<IfcFaceBound>(0);
    }

    public class IfcClosedShell : IfcRepresentationItem
    {
        public IfcClosedShell() : base(1) { }

        public List<IfcFace> CfsFaces => GetList<IfcFace>(0);
    }
}

namespace Xbim.Ifc2x3.GeometricModelResource
{
    public class IfcFacetedBrep : IfcRepresentationItem
    {
        public IfcFacetedBrep() : base(1) { }

        public IfcClosedShell Outer { get => Get<IfcClosedShell>(0); set => Set(0, value); }
    }

    public class IfcExtrudedAreaSolid : IfcRepresentationItem
    {
        public IfcExtrudedAreaSolid() : base(4) { }

        public IfcProfileDef SweptArea { get => Get<IfcProfileDef>(0); set => Set(0, value); }
        public IfcAxis2Placement3D Position { get => Get<IfcAxis2Placement3D>(1); set => Set(1, value); }
        public IfcDirection ExtrudedDirection { get => Get<IfcDirection>(2); set => Set(2, value); }
        public double Depth { get => Get<double>(3); set => Set(3, value); }
    }
}

namespace Xbim.Ifc2x3.ProfileResource
{
    /// <summary>
    /// Only AREA is defined here, while IFC2x3 also has CURVE.
    /// </summary>
    public enum IfcProfileTypeEnum { AREA }

    public abstract class IfcProfileDef : PersistEntity
    {
        protected IfcProfileDef(int count) : base(count) => Set(0, IfcProfileTypeEnum.AREA);

        public string ProfileName { get => Get<string>(1); set => Set(1, value); }
    }

    /// <summary>A profile of named dimensions, placed in the plane by Position.</summary>
    public abstract class IfcParameterizedProfileDef : IfcProfileDef
    {
        protected IfcParameterizedProfileDef(int count) : base(count) { }

        public IfcAxis2Placement2D Position { get => Get<IfcAxis2Placement2D>(2); set => Set(2, value); }
    }

    public class IfcIShapeProfileDef : IfcParameterizedProfileDef
    {
        public IfcIShapeProfileDef() : base(8) { }

        public double OverallWidth { get => Get<double>(3); set => Set(3, value); }
        public double OverallDepth { get => Get<double>(4); set => Set(4, value); }
        public double WebThickness { get => Get<double>(5); set => Set(5, value); }
        public double FlangeThickness { get => Get<double>(6); set => Set(6, value); }
    }

    public class IfcRectangleProfileDef : IfcParameterizedProfileDef
    {
        public IfcRectangleProfileDef() : this(5) { }

        protected IfcRectangleProfileDef(int count) : base(count) { }

        public double XDim { get => Get<double>(3); set => Set(3, value); }
        public double YDim { get => Get<double>(4); set => Set(4, value); }
    }

    public class IfcRectangleHollowProfileDef : IfcRectangleProfileDef
    {
        public IfcRectangleHollowProfileDef() : base(8) { }

        public double WallThickness { get => Get<double>(5); set => Set(5, value); }
        public double? InnerFilletRadius { get => Get<double?>(6); set => Set(6, value); }
        public double? OuterFilletRadius { get => Get<double?>(7); set => Set(7, value); }
    }

    public class IfcCircleProfileDef : IfcParameterizedProfileDef
    {
        public IfcCircleProfileDef() : this(4) { }

        protected IfcCircleProfileDef(int count) : base(count) { }

        public double Radius { get => Get<double>(3); set => Set(3, value); }
    }

    public class IfcCircleHollowProfileDef : IfcCircleProfileDef
    {
        public IfcCircleHollowProfileDef() : base(5) { }

        public double WallThickness { get => Get<double>(4); set => Set(4, value); }
    }

    /// <summary>A channel: the web on the negative x side, the flanges towards positive x.</summary>
    public class IfcUShapeProfileDef : IfcParameterizedProfileDef
    {
        public IfcUShapeProfileDef() : base(11) { }

        public double Depth { get => Get<double>(3); set => Set(3, value); }
        public double FlangeWidth { get => Get<double>(4); set => Set(4, value); }
        public double WebThickness { get => Get<double>(5); set => Set(5, value); }
        public double FlangeThickness { get => Get<double>(6); set => Set(6, value); }
    }

    /// <summary>An angle: one leg along the negative x side, the other along the negative y side.</summary>
    public class IfcLShapeProfileDef : IfcParameterizedProfileDef
    {
        public IfcLShapeProfileDef() : base(11) { }

        public double Depth { get => Get<double>(3); set => Set(3, value); }
        public double? Width { get => Get<double?>(4); set => Set(4, value); }
        public double Thickness { get => Get<double>(5); set => Set(5, value); }
        public double? FilletRadius { get => Get<double?>(6); set => Set(6, value); }
    }

    /// <summary>A T: the flange on the positive y side.</summary>
    public class IfcTShapeProfileDef : IfcParameterizedProfileDef
    {
        public IfcTShapeProfileDef() : base(13) { }

        public double Depth { get => Get<double>(3); set => Set(3, value); }
        public double FlangeWidth { get => Get<double>(4); set => Set(4, value); }
        public double WebThickness { get => Get<double>(5); set => Set(5, value); }
        public double FlangeThickness { get => Get<double>(6); set => Set(6, value); }
    }
}
