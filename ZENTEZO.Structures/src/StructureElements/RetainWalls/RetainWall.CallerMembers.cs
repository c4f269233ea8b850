using System.Linq;
using SectionDesigner;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.GeneralShapeElements;

namespace ZENTEZO.Structures.StructureElements.RetainWalls
{
    // Values the callers of RetainWall set and read under these names.
    public partial class RetainWall : SurfaceElements.ISurfaceElement, ConcreteRebar.ConcreteInfos.ICoverElement
    {
        public bool IsLocatable { get; set; } = true;

        /// <summary>
        /// Distances from the wall's faces to its bars; null until its rebar info sets one.
        /// </summary>
        public ConcreteRebar.ConcreteInfos.Cover Cover { get; set; }

        /// <summary>
        /// The plane of the wall's section: its X the section's width (DirectionY), its Y the
        /// section's up (DirectionZ), its Z along the wall.
        /// </summary>
        public LocateSystem CrossSection => LocateSystem.FromAxes(DrawStart, DirectionY, DirectionZ, DirectionX);

        /// <summary>
        /// Reverse lays the wall from its second node to its first.
        /// </summary>
        public LocalAxisModes LocalMode { get; set; }

        /// <summary>
        /// The system the wall's nodes are read in: the model's current one.
        /// </summary>
        public LocateSystem LocateSystem => LocateSystems.Current;

        public GlueProperties GlueProperties { get; set; } = new GlueProperties();

        public MyType DesignType { get; set; }

        /// <summary>
        /// Lays the wall from start to end, both moved by the copy's vector.
        /// </summary>
        public void Move(CopyData data, Vector3d start, Vector3d end)
        {
            CreateFrame(start + data.OffsetVector, end + data.OffsetVector);
        }

        /// <summary>
        /// The wall's body: its section (createsection) drawn along it.
        /// </summary>
        public SolidL.Solid CreateSolid()
        {
            Section = createsection();
            return Solid;
        }

        protected Graphics.Drawing.Entities.Entity[] GetOutLineEntityInner(SolidL.Solid solid)
        {
            return new Graphics.Drawing.Entities.Entity[] { new Graphics.Drawing.Entities.LinedEntities.LinedEntity(solid) };
        }

        /// <summary>
        /// A footing width wide from x0, tleft thick at its left edge and tright at its right (its
        /// top a straight line between), and a stem from x = stemleft to stemright standing on it up
        /// to h over the footing's bottom.
        /// </summary>
        protected static GeometricSection getQuadrilateralGeomSection(float width, float x0, float h, float tleft, float tright, float stemleft, float stemright)
        {
            float top(float x) => tleft + (tright - tleft) * (x - x0) / width;
            var points = new[] { new Vector2d(x0, 0), new Vector2d(x0 + width, 0), new Vector2d(x0 + width, tright), new Vector2d(stemright, top(stemright)),
                new Vector2d(stemright, h), new Vector2d(stemleft, h), new Vector2d(stemleft, top(stemleft)), new Vector2d(x0, tleft), new Vector2d(x0, 0) };
            return new GeneralShapeSection(new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(points, 0)));
        }
    }

    public enum LocalAxisModes { Normal, Reverse }

    public enum MyType { Steel, Concrete }

    /// <summary>
    /// The model's coordinate systems: the primary world, its small world (the model's points taken
    /// about its own origin) and the current system with its default plane.
    /// </summary>
    public static class LocateSystems
    {
        public static LocateSystem SmallWorld { get; set; } = new LocateSystem();

        public static LocateSystem Current { get; set; } = new LocateSystem();

        public static LocateSystemPlane DefaultPlane { get; set; } = new LocateSystemPlane();

        public static bool IsBasedOnPrimaryWorld => Current == SmallWorld || Current.Matrix.Equals(SmallWorld.Matrix);

        public static LocateSystemPlane GetCurrentDefaultPlane() => DefaultPlane;
    }

    /// <summary>
    /// A coordinate system given by the matrix from its points to the world's.
    /// </summary>
    public class LocateSystem
    {
        public MatrixDG Matrix { get; set; } = MatrixDG.CreateTranslateMatrix(Vector3d.Zero);

        public Vector3d ConvertPoint(Vector3d point) => Matrix.Transform(point);

        public Vector3d ToLocateSystemPoint(Vector3d point) => Matrix.Transform(point);

        public LocateSystem Inverse() => new LocateSystem { Matrix = Matrix.Invert() };

        /// <summary>
        /// A direction of this system in the world's.
        /// </summary>
        public Vector3d TranslateVector(Vector3d vector) => Matrix.Transform(vector) - Matrix.Translation;

        /// <summary>
        /// The system at origin whose X, Y and Z run along x, y and z.
        /// </summary>
        public static LocateSystem FromAxes(Vector3d origin, Vector3d x, Vector3d y, Vector3d z) => new LocateSystem
        {
            Matrix = new MatrixDG { row0 = new Vector4d(x.X, x.Y, x.Z, 0), row1 = new Vector4d(y.X, y.Y, y.Z, 0), row2 = new Vector4d(z.X, z.Y, z.Z, 0), row3 = new Vector4d(origin.X, origin.Y, origin.Z, 1) }
        };
    }

    /// <summary>
    /// A default drawing plane; IsAsix when it is an axis plane (its nodes are taken in the order given).
    /// </summary>
    public class LocateSystemPlane
    {
        public bool IsAsix { get; set; }
    }
}
