/*
 * Builds an IFC 2x3 file from a structure's elements and connection details with the Xbim library.
 * WriteBim creates a fresh store in the model field, sets up the project, building and storey, and
 * then passes the elements to writeelements and the details to writeconnections. It adds the
 * concrete floors afterwards through writefloor. The shape and profile helpers read the model
 * field instead of taking it as a parameter, so they work only while WriteBim is running. The lock
 * makes concurrent calls on one exporter take turns on that shared field. Lengths kept in
 * millimetres are written in metres.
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
    using System.Collections.Generic;
    using ZENTEZO.Structures.StructureGroups;
    using Xbim.Ifc2x3.RepresentationResource;
    using Xbim.Ifc2x3.ProductExtension;
    using System.IO;
    using Xbim.Ifc2x3.Kernel;
    using System.Linq;
    using Xbim.Common;
    using Xbim.Ifc2x3.GeometricConstraintResource;
    using Xbim.Ifc2x3.GeometricModelResource;
    using Xbim.Ifc2x3.MeasureResource;
    using Xbim.Ifc2x3.ProfileResource;
    using Xbim.Ifc2x3.SharedBldgElements;
    using Xbim.Ifc2x3.SharedComponentElements;
    using Xbim.Ifc2x3.TopologyResource;
    using ZENTEZO.SolidL;
    using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
    using ZENTEZO.Structures.Connections.Connectors;
    using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
    using SectionDesigner;
    using ZENTEZO.Structures.FrameSections.SingleSections;
    using ZENTEZO.Structures.Namings;
    using ZENTEZO.Structures.StructureElements.Frames;

    public class BimExporter
    {
        /// <summary>
        /// Guards the model field, which every helper reads while WriteBim fills it, so two exports
        /// on one exporter cannot interleave.
        /// </summary>
        private object lockobject; 
        private IfcStore model;

        /// <summary>
        /// yapı is not stored or read, and model is never assigned here.
        /// </summary>
        public BimExporter(Structure yapı)
        {
            this.lockobject = new object();


        }

        public object IfcSchemaVersion { get; private set; }

        /// <summary>
        /// Creates the IFC Model and Writes elements to it and saves it to given filename
        /// </summary>
        /// <param name="filename">File path</param>
        /// <param name="elementsall">ZENTEZO structural elements</param>
        /// <param name="details">ZENTEZO connection defails</param>
        public void WriteBim(string filename, StructureElement[] elementsall, ConnectionElement[] details)
        {
            lock (lockobject)
            {
                // Each call replaces the store, so the private helpers always write into the file
                // that is currently being built.
                model = IfcStore.Create(XbimSchemaVersion.Ifc2X3);
                IfcSchemaVersion = model.SchemaVersion;
                // This single placement at the origin is shared by the context, the building, the
                // storey and every product placement, so all of them sit at the world origin.
                var origin = model.Instances.New<IfcAxis2Placement3D>(a => a.Location = createCartesianPoint(0, 0, 0));
                // createshape does not receive this context: it looks up the first representation
                // context in the store, so the context has to exist before any shape is made.
                var context = model.Instances.New<IfcGeometricRepresentationContext>(c => { c.ContextType = "Model"; c.CoordinateSpaceDimension = 3; c.Precision = 1e-5; c.WorldCoordinateSystem = origin; });
                // Declares the length unit as the metre, which matches dividing every millimetre
                // value by metre_to_mm. For example, a point at 2500 mm is written as 2.5.
                var unit = model.Instances.New<IfcSIUnit>(u => { u.UnitType = IfcUnitEnum.LENGTHUNIT; u.Name = IfcSIUnitName.METRE; });
                // The project takes its name from the file name without folder or extension. For
                // example, "hall.ifc" gives "hall".
                var project = model.Instances.New<IfcProject>(p => { p.Name = Path.GetFileNameWithoutExtension(filename); p.RepresentationContexts.Add(context); p.UnitsInContext = model.Instances.New<IfcUnitAssignment>(u => u.Units.Add(unit)); });
                var build = model.Instances.New<IfcBuilding>(b => { b.Name = "Building"; b.ObjectPlacement = model.Instances.New<IfcLocalPlacement>(l => l.RelativePlacement = origin); });
                var kat = model.Instances.New<IfcBuildingStorey>(k => { k.Name = "Level 0"; k.Elevation = 0; k.ObjectPlacement = model.Instances.New<IfcLocalPlacement>(l => { l.PlacementRelTo = build.ObjectPlacement; l.RelativePlacement = origin; }); });
                // The two aggregations nest project over building and building over storey, giving
                // the spatial tree that the products are contained in.
                model.Instances.New<IfcRelAggregates>(r => { r.RelatingObject = project; r.RelatedObjects.Add(build); });
                model.Instances.New<IfcRelAggregates>(r => { r.RelatingObject = build; r.RelatedObjects.Add(kat); });
                // A null element or detail array is treated as empty, so a call with nothing to
                // write still saves a file with just the spatial structure.
                var products = writeelements(model, build, kat, elementsall ?? new StructureElement[0]).Concat(writeconnections(model, build, kat, details ?? new ConnectionElement[0]));
                // writefloor finds this containment relation by searching the store, so this line
                // has to run before writefloor.
                model.Instances.New<IfcRelContainedInSpatialStructure>(r => { r.RelatingStructure = kat; r.RelatedElements.AddRange(products); });
                writefloor(model, (elementsall ?? new StructureElement[0]).OfType<FloorConcrete>().ToArray());
                model.SaveAs(filename);
            }
        }
        /// <summary>
        /// Columns, beams and other frames with their axis and body; every other element but the
        /// concrete floors (writefloor) as a proxy with its body. Each is placed on the storey.
        /// </summary>
        private IfcProduct[] writeelements(IfcStore model, IfcBuilding build, IfcBuildingStorey kat, StructureElement[] elementsall)
        {
            var products = new List<IfcProduct>();
            // Concrete floors are left out here because writefloor writes them as slabs.
            foreach (var item in elementsall.Where(e => !(e is FloorConcrete)))
            {
                // The type tests run in order, so an element that is a Column or a Beam is written
                // as a column or beam before the more general Frame test is reached.
                IfcElement product = item is Column ? model.Instances.New<IfcColumn>() : item is Beam ? model.Instances.New<IfcBeam>() : item is Frame ? model.Instances.New<IfcMember>() : model.Instances.New<IfcBuildingElementProxy>();
                product.Name = item.Naming?.GetName();
                // Only frames get an ObjectType, namely their section name; every other element
                // leaves it null.
                product.ObjectType = (item as Frame)?.Section?.SectionName;
                // The placement adds no offset to the storey's, so the absolute model coordinates
                // used in the shapes end up in the right place.
                product.ObjectPlacement = model.Instances.New<IfcLocalPlacement>(l => { l.PlacementRelTo = kat.ObjectPlacement; l.RelativePlacement = kat.ObjectPlacement.RelativePlacement; });
                product.Representation = createshape(item);
                products.Add(product);
            }
            return products.ToArray();
        }
        /// <summary>
        /// Each bolt of the bolt groups as a fastener placed at its point along its axis, with its
        /// diameter and length; each other part but the welds as a plate with its body, a splice's
        /// holder (SpliceGusset, PipeSplice) as its plates.
        /// </summary>
        private IfcProduct[] writeconnections(IfcStore model, IfcBuilding build, IfcBuildingStorey kat, ConnectionElement[] details)
        {
            var products = new List<IfcProduct>();
            // A Part is expanded through SpliceGusset.Listed before the loop, while every other
            // detail passes through unchanged.
            foreach (var item in details.SelectMany(d => d is Connections.ConnectionParts.Part part ? Connections.BeamSplices.SpliceGusset.Listed(part) : new[] { d }))
            {
                // A bolt group is not written as an element itself; only its bolts are, each as
                // its own fastener.
                if (item is BoltLinear group)
                {
                    foreach (var bolt in group.AllBolts)
                        products.Add(model.Instances.New<IfcMechanicalFastener>(f =>
                        {
                            // The name is built from the diameter in millimetres. For example, a
                            // 20 mm bolt is named "M20", while its nominal diameter below is
                            // written as 0.02.
                            f.Name = "M" + bolt.BoltDiameter;
                            f.NominalDiameter = bolt.BoltDiameter / metre_to_mm;
                            f.NominalLength = bolt.Length / metre_to_mm;
                            f.ObjectPlacement = model.Instances.New<IfcLocalPlacement>(l =>
                            {
                                l.PlacementRelTo = kat.ObjectPlacement;
                                l.RelativePlacement = model.Instances.New<IfcAxis2Placement3D>(a =>
                                {
                                    a.Location = createCartesianPoint(bolt.Point);
                                    // A missing direction stays null, so the IFC default axes of
                                    // the placement apply for that bolt.
                                    a.Axis = bolt.Direction1 == null ? null : createDirecton(new Vector3d(bolt.Direction1.X, bolt.Direction1.Y, bolt.Direction1.Z));
                                    a.RefDirection = bolt.Direction2 == null ? null : createDirecton(new Vector3d(bolt.Direction2.X, bolt.Direction2.Y, bolt.Direction2.Z));
                                });
                            });
                        }));
                }
                else if (!(item is Connector))
                {
                    products.Add(model.Instances.New<IfcPlate>(p =>
                    {
                        p.Name = item.Naming?.GetName();
                        // Only end plates of type PartPlateFrameEndRectangle carry a section
                        // string; all other plates leave ObjectType null.
                        p.ObjectType = (item as PartPlateFrameEndRectangle)?.GetSectionString();
                        p.ObjectPlacement = model.Instances.New<IfcLocalPlacement>(l => { l.PlacementRelTo = kat.ObjectPlacement; l.RelativePlacement = kat.ObjectPlacement.RelativePlacement; });
                        p.Representation = createshape(item);
                    }));
                }
            }
            return products.ToArray();
        }
        /// <summary>
        /// A frame's axis as a polyline, and its body as its profile extruded along the axis where
        /// IFC has a profile of its section's kind; the body of any other part as a faceted brep of its solids' faces.
        /// </summary>
        private IfcProductDefinitionShape createshape(object item)
        {
            var context = model.Instances.OfType<IfcGeometricRepresentationContext>().First();
            var shape = model.Instances.New<IfcProductDefinitionShape>();
            // The body representation is created before knowing which path applies, because both
            // the extrusion path and the brep path fill it.
            var body = model.Instances.New<IfcShapeRepresentation>(r => { r.ContextOfItems = context; r.RepresentationIdentifier = "Body"; });
            // A frame whose section has no IFC profile keeps the axis representation added here
            // and then falls through to the brep body below.
            if (item is Frame frame)
            {
                shape.Representations.Add(model.Instances.New<IfcShapeRepresentation>(r =>
                {
                    r.ContextOfItems = context;
                    r.RepresentationIdentifier = "Axis";
                    r.RepresentationType = "Curve3D";
                    r.Items.Add(model.Instances.New<IfcPolyline>(l => l.Points.AddRange(new[] { createCartesianPoint(frame.StartPoint), createCartesianPoint(frame.EndPoint) })));
                }));
                var profile = createprofile(frame.Section);
                if (profile != null)
                {
                    body.RepresentationType = "SweptSolid";
                    body.Items.Add(model.Instances.New<IfcExtrudedAreaSolid>(e =>
                    {
                        profile.ProfileName = frame.Section.SectionName;
                        // The profile is centred on its own 2D origin, so the extrusion starts on
                        // the member's axis at its start point.
                        profile.Position = model.Instances.New<IfcAxis2Placement2D>(a => a.Location = createCartesianPoint(0, 0));
                        e.SweptArea = profile;
                        // The profile's x runs across the section (the frame's y), its depth along the frame's z.
                        e.Position = model.Instances.New<IfcAxis2Placement3D>(a => { a.Location = createCartesianPoint(frame.StartPoint); a.Axis = createDirecton(frame.DirectionX); a.RefDirection = createDirecton(frame.DirectionY); });
                        // The placement's local Z is the frame's DirectionX, so extruding along
                        // local Z runs the profile along the member.
                        e.ExtrudedDirection = createDirecton(Vector3d.ZAxis);
                        // The depth is the member length in metres. For example, a 6000 mm member
                        // gives 6.
                        e.Depth = frame.StartPoint.DistanceTo(frame.EndPoint) / metre_to_mm;
                    }));
                    shape.Representations.Add(body);
                    return shape;
                }
            }
            // The point list is kept per element, so the faces of one element share corner points,
            // but different elements never share points.
            var poslar = new List<IfcCartesianPoint>();
            // Turns a wire into a polygon loop, reusing any point already made for this element.
            IfcPolyLoop loop(Wire wire) => model.Instances.New<IfcPolyLoop>(l => l.Polygon.AddRange(wire.Points.Select(p => Findorcreate_Point(poslar, p))));
            body.RepresentationType = "Brep";
            // An item that is not an IDrawingPart, or that has no solids, still gets a Brep body,
            // but with no items in it.
            foreach (var solid in (item as IDrawingPart)?.GetTechDrawingSolid(DrawingSolidOption.DefaultOption) ?? new Solid[0])
                body.Items.Add(model.Instances.New<IfcFacetedBrep>(b => b.Outer = model.Instances.New<IfcClosedShell>(s => s.CfsFaces.AddRange(solid.Faces.Select(f => model.Instances.New<IfcFace>(face =>
                {
                    face.Bounds.Add(model.Instances.New<IfcFaceOuterBound>(fb => fb.Bound = loop(f.Bound)));
                    // Each hole of a face becomes an inner bound beside the face's outer bound.
                    foreach (var hole in f.Holes ?? new Wire[0])
                        face.Bounds.Add(model.Instances.New<IfcFaceBound>(fb => fb.Bound = loop(hole)));
                }))))));
            shape.Representations.Add(body);
            return shape;
        }
        /// <summary>
        /// The IFC profile of an I, box, pipe, channel, angle, T, rectangle or round section, in
        /// metres, centred like the member's body on the middle of its bound; null for any other.
        /// </summary>
        private IfcParameterizedProfileDef createprofile(GeometricSection section)
        {
            double m(double mm) => mm / metre_to_mm;
            // Optional radii are only written when positive. For example, r1 = 0 leaves the fillet
            // unset, while 12 mm becomes 0.012.
            double? r(double mm) => mm > 0 ? m(mm) : (double?)null;
            // A section that fits more than one case takes the first case that matches, so the
            // hollow cases are tested before the solid rectangle and the solid circle.
            switch (section)
            {
                case IWideFlange wide:
                    var i = wide.GetWideFlange();
                    return model.Instances.New<IfcIShapeProfileDef>(p => { p.OverallWidth = m(i.b); p.OverallDepth = m(i.h); p.WebThickness = m(i.tw); p.FlangeThickness = m(i.tf); });
                case RectanglePipeSection box:
                    return model.Instances.New<IfcRectangleHollowProfileDef>(p => { p.XDim = m(box.B); p.YDim = m(box.H); p.WallThickness = m(box.t); p.InnerFilletRadius = r(box.r2); p.OuterFilletRadius = r(box.r1); });
                case RectangleSection rectangle:
                    return model.Instances.New<IfcRectangleProfileDef>(p => { p.XDim = m(rectangle.B); p.YDim = m(rectangle.H); });
                case CirclePipeSection pipe:
                    return model.Instances.New<IfcCircleHollowProfileDef>(p => { p.Radius = m(pipe.R); p.WallThickness = m(pipe.t); });
                case CircleSection circle:
                    return model.Instances.New<IfcCircleProfileDef>(p => p.Radius = m(circle.R));
                case ChannelSection channel:
                    return model.Instances.New<IfcUShapeProfileDef>(p => { p.Depth = m(channel.h); p.FlangeWidth = m(channel.b); p.WebThickness = m(channel.tw); p.FlangeThickness = m(channel.tf); });
                case AnglesSection angle:
                    return model.Instances.New<IfcLShapeProfileDef>(p => { p.Depth = m(angle.h); p.Width = m(angle.b); p.Thickness = m(angle.t); p.FilletRadius = r(angle.r1); });
                case TSection t:
                    return model.Instances.New<IfcTShapeProfileDef>(p => { p.Depth = m(t.H); p.FlangeWidth = m(t.B); p.WebThickness = m(t.tw); p.FlangeThickness = m(t.tf); });
            }
            return null;
        }
        /// <summary>
        /// The point of the list at loc, made and added when the list has none there, so that
        /// faces meeting at a corner share its point.
        /// </summary>
        private IfcCartesianPoint Findorcreate_Point(List<IfcCartesianPoint> poslar, Vector3d loc)
        {
            // The search compares in metres. A point within 1e-6 m (0.001 mm) on every axis counts
            // as the same point. For example, 1000.0004 mm and 1000 mm share one point.
            var point = poslar.FirstOrDefault(p => System.Math.Abs(p.X - loc.X / metre_to_mm) < 1e-6 && System.Math.Abs(p.Y - loc.Y / metre_to_mm) < 1e-6 && System.Math.Abs(p.Z - loc.Z / metre_to_mm) < 1e-6);
            if (point == null)
                poslar.Add(point = createCartesianPoint(loc));
            return point;
        }
        /// <summary>
        /// Each concrete floor as a slab with its body, contained in the storey.
        /// </summary>
        private void writefloor(IfcStore model, FloorConcrete[] floor)
        {
            // Reuses the storey's containment relation made in WriteBim, so the slabs end up in
            // the same storey as the other products.
            var kat = model.Instances.OfType<IfcRelContainedInSpatialStructure>().First();
            foreach (var item in floor)
                kat.RelatedElements.Add(model.Instances.New<IfcSlab>(s =>
                {
                    s.Name = item.Naming?.GetName();
                    // Like the other products, a slab adds no offset to the storey placement,
                    // since its body is given in model coordinates.
                    s.ObjectPlacement = model.Instances.New<IfcLocalPlacement>(l => { l.PlacementRelTo = kat.RelatingStructure.ObjectPlacement; l.RelativePlacement = kat.RelatingStructure.ObjectPlacement.RelativePlacement; });
                    s.Representation = createshape(item);
                }));
        }

        #region Bim Operations
        private IfcDirection createDirecton(Vector3d dir)
        {
            // The direction ratios are written unscaled, because a direction carries no length
            // unit.
            return model.Instances.New<IfcDirection>(d => d.DirectionRatios.AddRange(new[] { dir.X, dir.Y, dir.Z }));
        }
        private IfcCartesianPoint createCartesianPoint(Vector3d point)
        {
            return createCartesianPoint(point.X, point.Y, point.Z);
        }
        private IfcCartesianPoint createCartesianPoint(double x, double y, double z)
        {
            return model.Instances.New<IfcCartesianPoint>(p => p.Coordinates.AddRange(new[] { x / metre_to_mm, y / metre_to_mm, z / metre_to_mm }));
        }
        private IfcCartesianPoint createCartesianPoint(Vector2d point)
        {
            return createCartesianPoint(point.X, point.Y);
        }
        /// <summary>
        /// The 2D form is used for profile positions inside a section's plane.
        /// </summary>
        private IfcCartesianPoint createCartesianPoint(double x, double y)
        {
            return model.Instances.New<IfcCartesianPoint>(p => p.Coordinates.AddRange(new[] { x / metre_to_mm, y / metre_to_mm }));
        }
        /// <summary>
        /// Millimetres per metre: the model's millimetres are divided by it to write the file in
        /// metres, for example 2500 mm / 1000 = 2.5 m. It is static and mutable, so any change
        /// applies to every exporter.
        /// </summary>
        private static double metre_to_mm = 1000;
        #endregion
    }
}
