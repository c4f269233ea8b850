using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    // What SteelPlate.cs (the fuller copy of SteelPlate) calls on the plate, and the values its
    // callers (the wind wall) set.
    public partial class SteelPlate
    {
        /// <summary>
        /// The plate's thickness as given where it is laid (a wind wall's sheeting).
        /// </summary>
        public float Thichness { get; set; }

        /// <summary>
        /// Whether the plate was brought in from outside the model (a wind wall's sheeting is).
        /// </summary>
        public bool Import { get; set; }

        public string Tag { get; set; }

        /// <summary>
        /// The outline points of the plate, in order.
        /// </summary>
        public List<Vector3d> EdgesList { get; set; }

        public List<EdgeConstraint> Constraints { get; } = new List<EdgeConstraint>();

        public SurfaceEdgeConnectivityModel[] LastEdgeModels { get; set; }

        /// <summary>
        /// The plate's thickness: its body's depth along the normal.
        /// </summary>
        public float Thickness { get => _thicknes; set => _thicknes = value; }

        /// <summary>
        /// The point the plate's outline is laid from: its body is moved by it.
        /// </summary>
        internal Vector3d referencepoint;

        /// <summary>
        /// How the plate's finite elements are meshed.
        /// </summary>
        public SurfaceMeshingType FeElementMeshingType { get; set; }

        /// <summary>
        /// The direction in the plate the mesh lines of its finite elements follow.
        /// </summary>
        internal SurfaceMeshConditions horfinitesurfaceconditions = new SurfaceMeshConditions();

        PlateAlignment alignment;

        /// <summary>
        /// The plate's alignment: its axes in its plane (made with the plate when first read).
        /// </summary>
        internal PlateAlignment aligment { get => alignment ??= new PlateAlignment(this); set => alignment = value; }

        /// <summary>
        /// The plate's section (its name and thickness).
        /// </summary>
        internal SheetingSection sheetingsection { get => Section; set => Section = value; }

        PlateLayer layer;

        /// <summary>
        /// The plate's layer, which its finite elements take their thickness from: the plate's
        /// thickness.
        /// </summary>
        internal PlateLayer plates => layer ??= new PlateLayer(this);

        public PlateLayer[] Primitives => new[] { plates };

        /// <summary>
        /// The plate's steel (the default steel, as the groups' members take) and that steel's
        /// finite-element material.
        /// </summary>
        internal PlateMaterials materials = new PlateMaterials { materialsection = DefaultMaterials.defaultsteelmaterial };

        public PlateMaterials Properties => materials;

        /// <summary>
        /// The plate's face entity, as drawn.
        /// </summary>
        internal Entity mainentity;

        public Entity[] Entitites { get => DrawingEntity.Entities; set => SetEnts(value); }

        /// <summary>
        /// The plate's bound outline (its first wire); setting it keeps the holes.
        /// </summary>
        public Wire SteelPlateWireBounds
        {
            get => Wires.Count == 0 ? null : Wires[0];
            set
            {
                if (Wires.Count == 0)
                    Wires.Add(value);
                else
                    Wires[0] = value;
            }
        }

        /// <summary>
        /// The plate takes its normal from its bound outline again (with the holes it has).
        /// </summary>
        public void UpdateFromBounds()
        {
            if (SteelPlateWireBounds != null)
                CreateWireShape(SteelPlateWireBounds, Wires.Skip(1).ToArray());
        }

        /// <summary>
        /// Gives the plate a plate section of the thickness, and that thickness.
        /// </summary>
        public void SectionPlate(double thickness)
        {
            sheetingsection = new SteelPlateSection(sheetingsection?.Name ?? "Default", thickness);
            Thickness = (float)thickness;
        }

        /// <summary>
        /// The first and last corners of the plate's outline.
        /// </summary>
        public Vector3d NodeFirst => Corners(SteelPlateWireBounds).First();

        public Vector3d NodeLast => Corners(SteelPlateWireBounds).Last();

        static Vector3d[] Corners(Wire wire) => wire.Corners();

        /// <summary>
        /// The plate's outline moved along its normal by the part of its thickness (0 its laid
        /// face, 0.5 its middle, 1 its far face); corners nearer than the tolerance are one.
        /// </summary>
        public SolidFaceBrep GetFace(float part, float tolerance)
        {
            var points = new List<Vector3d>();
            foreach (var p in Corners(SteelPlateWireBounds).Select(p => p + Normal * (Thickness * part)))
                if (points.Count == 0 || points[points.Count - 1].DistanceTo(p) > tolerance)
                    points.Add(p);
            points.Add(points[0]);
            return new SolidFaceBrep(new CurveBrep(points.ToArray()));
        }

        /// <summary>
        /// The outline swept along the normal through the thickness, grown by the offset on every
        /// side (the outline taken back by it and the depth grown by twice it). The in-plane
        /// direction gives the outline's sides nothing more: they stand square to the plane.
        /// </summary>
        protected static Solid CreateTransitionSolid(Wire bound, Vector3d xydirection, Vector3d normal, double offset, double thickness)
        {
            return Solid.CreateExtrudeSolid(Corners(bound).Select(p => p - normal * offset).ToArray(), normal, thickness + 2 * offset);
        }

        /// <summary>
        /// The face entity of a shape's outline.
        /// </summary>
        private static class SurfaceEntity
        {
            /// <summary>
            /// The bound's face with its holes, its normal turned to the normal given; the material
            /// is the finite-element material it is drawn for (its colour stays the entity's own).
            /// </summary>
            public static Entity CreateSurfaceEntity(Wire bound, Wire[] holes, object tag, FiniteElements.MaterialFE material, Vector3d normal, bool closed, bool twosided)
            {
                var loops = new[] { bound }.Concat(holes).Select(w => (Curves3dBase)new CurveBrep(Corners(w).Concat(Corners(w).Take(1)).ToArray())).ToArray();
                var face = new SolidFaceBrep(loops);
                return new ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.SurfaceEntity(face) { Tag = tag ?? material };
            }
        }
    }

    /// <summary>
    /// The plate's alignment: the plate it aligns and how its body stands on its outline.
    /// </summary>
    public class PlateAlignment
    {
        public PlateAlignment(ShapeElementBase plate)
        {
            Plate = plate;
        }

        public ShapeElementBase Plate { get; }

        public SurfaceAlignment Alignment { get; set; } = SurfaceAlignment.Center;

        /// <summary>
        /// The plate's x axis in its plane: along its outline's first side.
        /// </summary>
        public Vector3d XYDirection
        {
            get
            {
                var points = Plate.Wires.Count == 0 ? new Vector3d[0] : Plate.Wires[0].GetPoints();
                return points.Length < 2 ? Vector3d.I : (points[1] - points[0]).Normalize();
            }
        }

        public static implicit operator SurfaceAlignment(PlateAlignment alignment) => alignment?.Alignment ?? SurfaceAlignment.Center;
    }

    /// <summary>
    /// The in-plane direction a surface's mesh lines follow.
    /// </summary>
    public class SurfaceMeshConditions
    {
        public Vector3d direction;
    }

    /// <summary>
    /// A plate's layer: the plate's thickness.
    /// </summary>
    public class PlateLayer
    {
        readonly ShapeElementBase plate;

        public PlateLayer(ShapeElementBase plate)
        {
            this.plate = plate;
        }

        public float thickness { get => plate._thicknes; set => plate._thicknes = value; }

        public double GetThickness() => thickness;
    }

    /// <summary>
    /// A plate's steel, and that steel's finite-element material (made when first asked for).
    /// </summary>
    public class PlateMaterials
    {
        public MaterialBase materialsection { get; set; }

        public FiniteElements.MaterialFE surfacematerial
        {
            get
            {
                if (!(materialsection is FrameMaterial material))
                    return null;
                if (material.Fematerial == null)
                    material.CreateFeMaterial();
                return material.Fematerial;
            }
        }
    }

    public enum SteelPlateType
    {
        Plate,
    }

    /// <summary>
    /// A flat plate section of the thickness.
    /// </summary>
    public class SteelPlateSection : SheetingSection
    {
        public SteelPlateSection(string name, double thickness)
        {
            Name = name;
            Thickness = (float)thickness;
        }
    }

    public partial class SheetingSection
    {
        /// <summary>
        /// A plate section's thickness (none for a profiled sheeting).
        /// </summary>
        public float? Thickness { get; set; }

        /// <summary>
        /// A copy of the section, its thickness with it.
        /// </summary>
        public SheetingSection CopyFromMe()
        {
            var copy = CreateCopy();
            copy.Thickness = Thickness;
            return copy;
        }
    }
}

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public partial class Wire
    {
        /// <summary>
        /// The wire's corners.
        /// </summary>
        public Vector3d[] pnts => Corners();

        /// <summary>
        /// The wire's corners, a closing corner on the first one left out (a plate's outline is
        /// laid closed).
        /// </summary>
        public Vector3d[] Corners()
        {
            var points = GetPoints();
            return points.Length > 1 && points[points.Length - 1].DistanceTo(points[0]) < 0.001 ? points.Take(points.Length - 1).ToArray() : points;
        }

        /// <summary>
        /// The wire's plane with its normal on the positive side (+Z up; a vertical plane +Y, then
        /// +X): the side a winding is counted from.
        /// </summary>
        public PlaneD direction => new PlaneD(GetPoints()[0], Direction2(GetPoints()) == ShellCaculationApi.PlaneDirection.Negative ? -ModelCore.NewellSum(GetPoints()).Normalize() : ModelCore.NewellSum(GetPoints()).Normalize());

        /// <summary>
        /// Whether the points wind anticlockwise (positive) or clockwise (negative) seen from the
        /// positive side of their plane; none where they span no area.
        /// </summary>
        public static ShellCaculationApi.PlaneDirection Direction2(Vector3d[] points)
        {
            var n = ModelCore.NewellSum(points);
            double tolerance = 1e-9 * points.Sum(p => p.Dot(p));
            double sign = System.Math.Abs(n.z) > tolerance ? n.z : System.Math.Abs(n.y) > tolerance ? n.y : n.x;
            return System.Math.Abs(sign) <= tolerance ? ShellCaculationApi.PlaneDirection.None : sign > 0 ? ShellCaculationApi.PlaneDirection.Positive : ShellCaculationApi.PlaneDirection.Negative;
        }
    }

    /// <summary>
    /// The plane's normal and a vector's multiple under the names the plate's code reads.
    /// </summary>
    public static class PlaneVectorNames
    {
        public static Vector3d GetNormal(this PlaneD plane) => plane.Normal;

        public static Vector3d scale(this Vector3d vector, double factor) => vector * factor;
    }

    public static class ShellCaculationApi
    {
        public enum PlaneDirection
        {
            None,
            Positive,
            Negative,
        }
    }

    public enum SurfaceMeshingType
    {
        QuadMesh,
    }

    /// <summary>
    /// The finite-element work shared by the shapes that are surfaces of the analysis.
    /// </summary>
    public static class FeSurfaceElementOperations
    {
        /// <summary>
        /// The load shape of the element's outline with its holes.
        /// </summary>
        public static SurfaceShape CreateLoadShape(FeSurfaceElement element)
        {
            var wires = ((ShapeElementBase)element.StructureElement).Wires;
            return new SurfaceShape(wires[0].Corners(), wires.Skip(1).Select(w => w.Corners()).ToArray());
        }

        /// <summary>
        /// The element's mesh nodes: a node at each corner of its outline, holding the element.
        /// </summary>
        public static void CreateFiniteElement(FeSurfaceElement element)
        {
            DisconnectElement(element);
            var wires = ((ShapeElementBase)element.StructureElement).Wires;
            element.MeshNewNodes = wires.SelectMany(w => w.Corners()).Select(p => new NodeSt(p)).ToArray();
            foreach (var node in element.MeshNewNodes)
                node.AddConstraint(element);
        }

        /// <summary>
        /// The element's mesh nodes let it go, and it has none.
        /// </summary>
        public static void DisconnectElement(FeSurfaceElement element)
        {
            foreach (var node in element.MeshNewNodes ?? new NodeSt[0])
                node.RemoveStructureElement(element.StructureElement);
            element.MeshNewNodes = null;
        }
    }
}

namespace ZENTEZO.Structures.Namings
{
    public partial class DrawingSolidOption
    {
        /// <summary>
        /// The element drawn as its centre line (a bar along it).
        /// </summary>
        public static DrawingSolidOption Centerline { get; } = new DrawingSolidOption();
    }
}

namespace ZENTEZO.Structures.CopyOperations
{
    /// <summary>
    /// The copy of a shape: the target takes the source's outline, normal, thickness, section and
    /// name, moved by the copy's transformation.
    /// </summary>
    public static class CopyOperationProccess
    {
        public static void Copy(StructureElements.ShapeElementBase source, StructureElements.ShapeElementBase target, CopyData data)
        {
            target.CopyFrom(source);
            target.Wires.ForEach(w => w.TransForm(data));
            target.Normal = data.TransformNormal(source.Normal);
        }
    }
}

namespace ZENTEZO.Structures
{
    /// <summary>
    /// A line from its start point (sp) to its end point (ep).
    /// </summary>
    public static class Profiler
    {
        public struct Line
        {
            public Vector3d sp;
            public Vector3d ep;

            public static Line Init => new Line();
        }
    }
}

namespace ZENTEZO
{
    /// <summary>
    /// The kinds of value the user gives in units of their own.
    /// </summary>
    public enum UnitTypeGlobal
    {
        Length,
    }
}

namespace ZENTEZO.Units
{
    /// <summary>
    /// The user's units (millimetres for length unless set) and their values in the model's
    /// millimetres.
    /// </summary>
    public static class Unit
    {
        public static global::UnitConversionLib.Unit LengthUnit { get; set; } = new global::UnitConversionLib.Unit("mm", 1);

        /// <summary>
        /// The value given in the user's unit of the type, in the model's unit (10 cm: 100).
        /// </summary>
        public static double F(double value, UnitTypeGlobal type) => value * LengthUnit.Value;
    }
}
