/*
 * Reads the beams, columns and members of an IFC model held in an xbim IfcStore and turns each
 * into a steel column or beam with two end points and a section. GetElements first sets the shared
 * static scale through GetScale. Then getdata takes the ends from the element's Axis polyline and
 * getsection builds the section from its extruded profile, both multiplying file lengths by that
 * scale. An element without a representation, or without an Axis polyline of at least two points,
 * is left out.
 */
namespace ZENTEZO.Structures.Tools.BimExport
{
    using Xbim.Ifc;
    using Xbim.Ifc2x3.ProductExtension;
    using Xbim.Ifc2x3.GeometryResource;
    using Xbim.Ifc2x3.RepresentationResource;
    using ZENTEZO.Structures.StructureElements;
    using ZENTEZO.Graphics;
    using ZENTEZO.Structures.Connections;
    using ZENTEZO.Structures.StructureElements.Floors;
    using System.Windows.Media.Media3D;
    using System.Collections.Generic;
    using System.Linq;
    using Xbim.Ifc2x3.GeometricModelResource;
    using Xbim.Ifc2x3.MeasureResource;
    using Xbim.Ifc2x3.ProfileResource;
    using Xbim.Ifc2x3.SharedBldgElements;
    using SectionDesigner;
    using ZENTEZO.Structures.FrameSections.SingleSections;
    using ZENTEZO.Structures.StructureElements.Frames;

    public class BimModelAlıcı
    {
        /// <summary>
        /// Model millimetres per file length unit. It is written at the start of each GetElements
        /// call and read by getdata and getsection, so it holds the value of the model read last.
        /// </summary>
        private static double scale = 1;


        /// <summary> 
        /// Helperdan gelen verileri bim modeline uygun hale getirmek için kullanılır
        /// </summary>
        public static StructureElement[] GetElements(IfcStore model)
        {
            scale = GetScale(model);
            var elements = new List<StructureElement>();
            // Only beams, columns and members are taken; a member, like a beam, becomes a
            // SteelBeam below.
            foreach (var product in model.Instances.OfType<IfcElement>().Where(p => p is IfcBeam || p is IfcColumn || p is IfcMember))
            {
                if (product.Representation == null || !getdata(product.Representation, out var p1, out var p2, out var dir))
                    continue;
                // The swept area of the first extruded solid in any representation. When there is
                // none, profile is null and getsection returns null, so the name below is not
                // read.
                var profile = product.Representation.Representations.SelectMany(r => r.Items).OfType<IfcExtrudedAreaSolid>().Select(e => e.SweptArea).FirstOrDefault();
                var section = getsection(profile);
                if (section != null)
                    section.SectionName = profile.ProfileName;
                elements.Add(product is IfcColumn ? new SteelColumn(p1, p2, section, null) : new SteelBeam(p1, p2, section, null));
            }
            return elements.ToArray();
        }

        /// <summary>
        /// The section of an IFC profile (I, rectangular or round, hollow or not, U, L, T) in model
        /// units; null for a profile of another kind.
        /// </summary>
        private static GeometricSection getsection(IfcProfileDef profile)
        {
            // With scale 1000, a depth of 0.3 in metres gives 300.
            float mm(double value) => (float)(value * scale);
            switch (profile)
            {
                case IfcIShapeProfileDef i:
                    return new WideFlangeSection(mm(i.OverallDepth), mm(i.WebThickness), mm(i.FlangeThickness), mm(i.OverallWidth));
                // In IFC2x3 the hollow rectangle derives from the rectangle profile, and the
                // hollow circle from the circle, so each hollow case must come before its solid
                // one; absent fillet radii count as 0.
                case IfcRectangleHollowProfileDef box:
                    return new RectanglePipeSection(mm(box.XDim), mm(box.YDim), mm(box.WallThickness), mm(box.OuterFilletRadius ?? 0), mm(box.InnerFilletRadius ?? 0));
                case IfcRectangleProfileDef rectangle:
                    return new RectangleSection(mm(rectangle.XDim), mm(rectangle.YDim));
                case IfcCircleHollowProfileDef pipe:
                    return new CirclePipeSection(mm(pipe.Radius), mm(pipe.WallThickness));
                case IfcCircleProfileDef circle:
                    return new CircleSection(mm(circle.Radius));
                case IfcUShapeProfileDef channel:
                    return new ChannelSection(mm(channel.Depth), mm(channel.WebThickness), mm(channel.FlangeThickness), mm(channel.FlangeWidth));
                case IfcLShapeProfileDef angle:
                    // Without a Width, both legs of the angle are taken as Depth.
                    return new AnglesSection(mm(angle.Width ?? angle.Depth), mm(angle.Depth), mm(angle.Thickness)) { r1 = mm(angle.FilletRadius ?? 0) };
                case IfcTShapeProfileDef t:
                    return new TSection(mm(t.Depth), mm(t.WebThickness), mm(t.FlangeThickness), mm(t.FlangeWidth));
            }
            return null;
        }

        /// <summary>
        /// Model units (mm) per unit of the file's length unit: 1 for a file in millimetres, else
        /// 1000 (metres, IFC's default).
        /// </summary>
        internal static double GetScale(IfcStore model)
        {
            // The first SI length unit in the file decides. With none found, the file is read as
            // metres, IFC's default, and any prefix other than milli also gives 1000.
            var unit = model.Instances.OfType<IfcSIUnit>().FirstOrDefault(u => u.UnitType == IfcUnitEnum.LENGTHUNIT);
            return unit?.Prefix == IfcSIPrefix.MILLI ? 1 : 1000;
        }


        /// <summary>
        ///  Bim modelindeki product representation a göre strutural element üretir
        /// </summary>
        private static bool getdata(IfcProductRepresentation prep, out ZENTEZO.Graphics.Vector3d p1, out ZENTEZO.Graphics.Vector3d p2, out ZENTEZO.Graphics.Vector3d dir)
        {
            p1 = p2 = dir = default;
            // Only the first polyline of a representation named Axis counts, and only its first
            // and last points, so any bend in between is dropped.
            var axis = prep.Representations.Where(r => r.RepresentationIdentifier == "Axis").SelectMany(r => r.Items).OfType<IfcPolyline>().FirstOrDefault();
            if (axis == null || axis.Points.Count < 2)
                return false;
            ZENTEZO.Graphics.Vector3d point(IfcCartesianPoint p) => new ZENTEZO.Graphics.Vector3d(p.X * scale, p.Y * scale, p.Z * scale);
            p1 = point(axis.Points[0]);
            p2 = point(axis.Points[axis.Points.Count - 1]);
            // The direction across the flanges where the body is an extruded profile, else the axis's.
            var refdir = prep.Representations.SelectMany(r => r.Items).OfType<IfcExtrudedAreaSolid>().FirstOrDefault()?.Position?.RefDirection;
            // RefDirection is a direction, not a length, so it is not scaled. Without it the axis
            // is normalised, so ends (0,0,0) and (0,0,3000) give (0,0,1).
            dir = refdir != null ? new ZENTEZO.Graphics.Vector3d(refdir.X, refdir.Y, refdir.Z) : (p2 - p1).Normalize();
            return true;
        }
    }
}
