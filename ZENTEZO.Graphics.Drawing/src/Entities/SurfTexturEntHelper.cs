/*
 * Ray-picks triangle meshes and builds textured mesh entities from solids, polygons and raw vertex
 * buffers, next to a set of surface entity types (bolts, cones, cubes, cylinders, frame profiles,
 * plates, polygons and extrusions) that take geometry through constructors and Update methods. A
 * pick maps the ray into the entity's local frame, rejects it against a bounding sphere, then
 * tests the triangles in index order. TextureEntity keeps the position, index, colour, texture and
 * normal buffers, and sends its picks to SurfTexturEntHelper with its own VertexPositions,
 * IndexTriangle and pick mode. PolygonExturudeTexture derives a plane normal and two axis vectors
 * from its outline before building its PolygonTexture faces.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Gl4;
using ZENTEZO.SolidL;
using System;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using Cursors = System.Windows.Input.Cursors;
using Panel = System.Windows.Controls.Panel;
using ZENTEZO.Graphics.Triangulaters;
using ZENTEZO.Graphics.Drawing.Entities;
using Drawing;
using Drawing.Entities;

namespace ZENTEZO.Graphics.Drawing.Entities
{
    public class SurfTexturEntHelper
    {
        /// <summary>
        /// Returns the distance from the local start point to the first triangle the ray hits, or
        /// null. Preconditions: IndexTriangle holds whole triples, and every index is a valid
        /// position in VertexPositions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static float? IsIntersecEntity(PickInfo info, MatrixDG? ofset, Vector3f[] VertexPositions, int[] IndexTriangle, PickMode pickmode, out TriangleIntersectUvData triangledata)
        {
            // The out value starts as null, so the early bounding-sphere return and a full miss
            // both leave it null. It is set only together with a non-null distance.
            triangledata = null;
            var kpnt = info.startpoint;
            var dir = info.dir;
            // The start point gets the full inverse offset, translation included. The direction
            // (next line) gets only the inverse rotation as a 3x3 matrix, because a direction
            // vector must not be shifted by a translation.
            if (ofset != null) kpnt = kpnt.ApplyOffset(ofset.Value.Invert());
            if (ofset != null) dir = dir.ApplyTransformWithTranslate(ofset.Value.invertrotationref.ToMatrix3d());

            // Distance from the bounding centre to the infinite line through kpnt along dir, minus
            // the radius. Example: distance 5 and radius 3 give 2, which is positive, so null is
            // returned; distance 2 gives -1, so the triangles are tested. A tangent line gives 0
            // and also goes on to the triangle loop. Because the whole line is measured, a sphere
            // behind the start point passes this test and is left to the triangle test.
            var kesif = Graphics.Point3D.PointDistanceLine(info.BoundingCenter, kpnt, dir) - info.BoundingRadous;

            if (kesif > 0) return null;
            var buferlength = IndexTriangle.Length;
            // One record is allocated per call and handed out only when a triangle reports a hit.
            var triangleuvdata = new TriangleIntersectUvData();
            var bufer = VertexPositions;
            // Steps three indices at a time. If the length is not a multiple of three, i + 1 or i
            // + 2 runs past the end of IndexTriangle and indexing throws. An empty index array
            // skips the loop and returns null.
            for (int i = 0; i < buferlength; i += 3)
            {

                // Each index selects a vertex from VertexPositions, so an index outside that array
                // throws when the vertex is read below.
                var index1 = IndexTriangle[i];
                var index2 = IndexTriangle[i + 1];
                var index3 = IndexTriangle[i + 2];
                var p1 = bufer[index1];
                var p2 = bufer[index2];
                var p3 = bufer[index3];

                Vector3f? pick;
                var surface = false;
                // Only the SurfaceEntity flag of the pick mode matters here; it is passed as the
                // last argument of IntersectRay2. No other flag changes the test.
                if (pickmode.HasFlag(PickMode.SurfaceEntity)) surface = true;
                // The vertices go to IntersectRay2 in the order p3, p1, p2. The record below still
                // stores them in index order as p1, p2, p3.
                pick = TriangleIntersect.IntersectRay2(kpnt, dir, p3, p1, p2, surface);

                // The loop returns at the first triangle in index order that reports a hit. Later
                // triangles are not tested, even when one of them lies nearer the start point.
                if (pick != null)
                {
                    triangleuvdata.p1 = p1;
                    triangleuvdata.p2 = p2;
                    triangleuvdata.p3 = p3;
                    triangledata = triangleuvdata;
                    // The hit is in the entity's local space, so the distance is measured from the
                    // local start point.
                    return MathMesh.GetDistance(kpnt, pick.Value);

                }

            }

            // Reached when no triangle reports a hit, including when IndexTriangle is empty.
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int[] FindBoundEdge(Vector3f[] bufer, int[] üçgen_index, WPFDraw info)
        {
            return null;
        }
    }
}
namespace ZENTEZO.Graphics.Drawing.Entities.TextureEntities
{
    public class Image : TextureEntity
    {

        SurfaceEntities.VerticalAling verticalaling;
        SurfaceEntities.HorizontalAling horizontalaling;


        float Height;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Image(Vector2d origin, SurfaceEntities.HorizontalAling horaling, SurfaceEntities.VerticalAling veraling, System.Drawing.Color color, EntitiyTexture2d texture, float height)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CreateTextureEntity()
        {
           

        }
    }
    public class PolygonExturudeTexture : TextureEntity
    {
        /// <summary>
        /// Computes the outline's plane normal and two in-plane axis vectors, optionally re-orients
        /// the axes using forcenormal, then builds one PolygonTexture facing the normal. With
        /// iscreateside, it also builds a second PolygonTexture facing the inverted normal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PolygonExturudeTexture(Vector3f[] points, EntitiyTexture2d texture, System.Drawing.Color renk, Vector3f? forcenormal, float t, float unitx, float unity, bool iscreateside = true, params Vector3f[][] delikler)
        {
            // GetNormal reports success through its bool result. The normal is still used on the
            // next line, and the result decides at the branch below whether faces are built or an
            // exception is thrown.
            var findnormal = MathMesh.GetNormal(points, out Vector3f normal);
            var vect = MathMesh.CalculeAxisVector(normal);
            // Both axes are rotated with the same forcenormal and normal arguments, so they keep
            // their relative orientation.
            if (forcenormal != null)
            {
                vect.Item1 = Graphics.MathMesh.RotateAroundAxis(forcenormal.Value, normal, vect.Item1);
                vect.Item2 = Graphics.MathMesh.RotateAroundAxis(forcenormal.Value, normal, vect.Item2);
            }


            if (findnormal)
            {
                // Two faces share the points, axes, holes and units. The first faces the normal
                // and passes true; the second faces the inverted normal and passes false.
                if (iscreateside)
                {
                    var normal2 = normal.Inverted();
                    // objectsize_Vector is cleared only on this two-face branch. The single-face
                    // branch leaves it unchanged.
                    objectsize_Vector = null;





                    var polygonText = new PolygonTexture(points, vect.Item1, vect.Item2, normal, texture, delikler, unitx, unity, true, out Vector2f[] sectionpointsOffsett);

                    var polygonText2 = new PolygonTexture(points, vect.Item1, vect.Item2, normal2, texture, delikler, unitx, unity, false, out Vector2f[] sectionpointsOffsett2);



                }
                else



                {

                    // Single face along the computed normal, with the same true flag as the front
                    // face of the two-face branch.
                    var polygonText = new PolygonTexture(points, vect.Item1, vect.Item2, normal, texture, delikler, unitx, unity, true, out Vector2f[] sectionpointsOffsett);

                }

            }
            else
            {
                // Thrown when GetNormal reports no normal; no PolygonTexture is built in that
                // case.
                throw new Exception("Normalbulunamadý");
            }

        }






    }


    
    public class TexturedPanel : TextureEntity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TexturedPanel(Vector3f p1, Vector3f p2, Vector3f p3, Vector3f p4, float t, EntitiyTexture2d texture)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(Vector3f ps1, Vector3f ps2, Vector3f ps3, Vector3f ps4, float t)
        {

        }

    }
    public class TexturedQuad : TextureEntity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TexturedQuad(Vector3f p1, Vector3f p2, Vector3f p3, Vector3f p4, System.Drawing.Color color, EntitiyTexture2d texture)
        {

        }




    }
    /// <summary>
    /// Triangle mesh entity with a texture and per-vertex colour, texture and normal buffers. Its
    /// pick tests run against VertexPositions and IndexTriangle through SurfTexturEntHelper.
    /// </summary>
    public class TextureEntity : Entity
    {

        internal System.Drawing.Color colorentity;
        public System.Drawing.Color ColorEntity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return default; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Vector3f[] GetNormalBufer()
        {
            return null;
        }





        public override EntityType EntitType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return default; } }


        public EntitiyTexture2d texture;
        /// <summary>
        /// Triples of indices into VertexPositions that picking walks three at a time. Its length
        /// must be a multiple of three, and every entry must index a valid vertex.
        /// </summary>
        public int[] IndexTriangle;
        public int[] IndexEdge;

        System.Drawing.Color automaticcoloredge;


        public System.Drawing.Color ColorEdge;

        // Members the constructors use that the first commit lacks.
        internal ZENTEZO.SolidL.Solid bulksolid;
        /// <summary>
        /// The Solid constructor fills this with three back-to-back copies of the solid's vertex
        /// positions, so its length is three times the vertex count.
        /// </summary>
        internal Vector3f[] TextureVertexs;
        /// <summary>
        /// Per-vertex colour with R, G, B and A each scaled into 0 to 1. The Solid constructor
        /// fills it to the same length as TextureVertexs.
        /// </summary>
        internal OpenTK.Vector4[] ColorVertexs;
        internal Vector3f[] NormalVertexs;
        internal int[] EdgeBuffer;
        internal int[] TriangleBuffer;
        /// <summary>
        /// Starts as true; the Solid constructor sets it to false.
        /// </summary>
        internal bool IsFlatedGeometry = true;
        internal object normalstype;
        /// <summary>
        /// Marks that normalstype has been assigned from a solid, so an assigned value can be told
        /// apart from the default.
        /// </summary>
        internal bool normalsTypeSet;
        internal Vector3f? objectsize_Vector;
        internal System.Drawing.Color knowncolor;

        /// <summary>
        /// The positions the entity is picked and drawn by.
        /// </summary>
        internal Vector3f[] VertexPositions => Vertexs;



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextureEntity()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TextureEntity CreateBrepSolidEntity(SolidBrep solid, EntitiyTexture2d texture, float texturescale, bool addtriedge = false)
        {
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextureEntity(SolidFaceBrep brepface, float texturescalex, float texturescaley, bool addtriedge = false)
        {
        }

        /// <summary>
        /// Keeps the solid, takes its contour and triangle index arrays, then builds colour,
        /// texture and normal buffers, each three times the solid's vertex count. With zero
        /// vertices, pointcount is 0, every fill loop fails its first test, and all three buffers
        /// come out empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextureEntity(ZENTEZO.SolidL.Solid solid, EntitiyTexture2d texture, float unitx, float unity)
        {

            bulksolid = solid;
            var pointcount = solid.Vertexs.Length;

            // Example: a solid with 8 vertices gives pointcount 24, which is three blocks of 8.
            pointcount *= 3;
            var alist = solid.Vertexs;


            this.texture = texture;

            TextureVertexs = new Vector3f[pointcount];
            ColorVertexs = new OpenTK.Vector4[pointcount];
            NormalVertexs = new Vector3f[pointcount];
            EdgeBuffer = solid.ContourIndex;
            TriangleBuffer = solid.Triangles;
            IsFlatedGeometry = false;
            var color = solid.Color;
            // Each channel is divided by 255 to map 0 to 255 onto 0 to 1. Whatever the local names
            // suggest, the vector gets R, G, B, A in that order. Example: R 255, G 128, B 0, A 255
            // becomes (1, about 0.502, 0, 1).
            var a = ((float)color.R) / 255;
            var r = ((float)color.G) / 255;
            var g = ((float)color.B) / 255;
            var b = ((float)color.A) / 255;

            var colorvec3 = new OpenTK.Vector4(a, r, g, b);


            {

                var coluntarray = new OpenTK.Vector4[pointcount];
                // The outer loop moves to the start of each block and the inner loop fills that
                // block with the one colour. With 4 vertices, the blocks start at 0, 4 and 8, and
                // all 12 entries receive colorvec3.
                for (int i = 0; i < pointcount; i += solid.Vertexs.Length)
                {
                    for (int j = i; j < i + solid.Vertexs.Length; j++) coluntarray[j] = colorvec3;
                }
                ColorVertexs = coluntarray;
            }
            var textureuntarray = new Vector3f[pointcount];
            // Each pass copies the solid's vertex positions into the next block, so the texture
            // buffer holds positions repeated three times. With 4 vertices, the copies start at 0,
            // 4 and 8.
            for (int i = 0; i < pointcount; i += solid.Vertexs.Length)
                Array.Copy(alist, 0, textureuntarray, i, solid.Vertexs.Length);
            TextureVertexs = textureuntarray;

            var normaluntarray = new Vector3f[pointcount];

            var arrayup = 0;

            var neralist = solid.VertexNormals;
            // The normals type comes from the solid, and the flag on the next line records that it
            // was set.
            normalstype = solid.NormalsType;
            normalsTypeSet = true;




            // Normals are copied from the solid's VertexNormals into each of the three copies, like
            // the texture buffer. VertexNormals needs at least as many entries as there are vertices.
            for (arrayup = 0; arrayup < pointcount; arrayup += solid.Vertexs.Length)
            for (int x = 0; x < solid.Vertexs.Length; x++)
            {

                // With 4 vertices, neralist[2] is written to positions 2, 6 and 10. A
                // VertexNormals array shorter than the vertex count throws here.
                normaluntarray[x + arrayup] = neralist[x];

            }

            NormalVertexs = normaluntarray;





        }


        /// <summary>
        /// Hands the positions, normals and texture positions to SetBufer before the index arrays
        /// go to SetIndex. It then sets knowncolor with the three-argument FromArgb, which gives a
        /// fully opaque colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextureEntity(Vector3f[] Vertexs, Vector3f[] VertexNormal, Vector2f[] VertexTexturePositions, int[] TrianGLeIndex, int[] EdgeIndex)
        {
            SetBufer(Vertexs, VertexNormal, VertexTexturePositions);
            SetIndex(TrianGLeIndex, EdgeIndex);

            knowncolor = System.Drawing.Color.FromArgb(150, 125, 154);
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int[] GetTriangleIndex()
        {
            return null;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override WW.Cad.Model.Entities.DxfEntity[] CreateDxfObjectInner(WW.Cad.Model.DxfModel model, double scale = 1)
        {
            return null;
        }
        /// <summary>
        /// Returns the CreateCopy result typed as the base Entity, so both copy entry points share
        /// one path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Entity CreateCopyEntity()
        {
            return CreateCopy();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextureEntity CreateCopy()
        {


            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsEdgeAllowed(int start, int end)
        {
            return true;
        }

        /// <summary>
        /// Returns VertexPositions, the same positions that picking tests against. Points below
        /// returns it as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Vector3f[] GetVertexBufer()
        {
            return VertexPositions;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int[] GetEdgeIndex()
        {

            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetColor()
        {
            return default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetEdgeColor()
        {
            return default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetColor(System.Drawing.Color renk)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetEdgeColor(System.Drawing.Color renk)
        {
        }

        public override Vector3f[] Points
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return VertexPositions; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextureEntity(Vector3f[] Vertexs, Vector2f[] textureposition, int[] TrianGLeIndex, int[] EdgeIndex)
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ApplyTransform(MatrixG TransformMatrix)
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextureEntity(Vector3f[] Vertexs, Vector2f[] textureposition, int[] TrianGLeIndex, Vector3f normal, int[] EdgeIndex)
        {
        }

        /// <summary>
        /// Forwards the ray, the offset and this entity's VertexPositions, IndexTriangle and
        /// pickmode field to the shared helper. triangledata comes back null unless a triangle is
        /// hit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override float? IsIntersecEntity(PickInfo info, out TriangleIntersectUvData triangledata, MatrixDG? ofset)
        {

            return SurfTexturEntHelper.IsIntersecEntity(info, ofset, VertexPositions, IndexTriangle, pickmode,out triangledata);
          
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override Gl4.VertexFloatBuffer GetAllVertexBuffer()
        {
            return null;
        }

        /// <summary>
        /// Read on every IsIntersecEntity call; only its SurfaceEntity flag changes the triangle
        /// test.
        /// </summary>
        PickMode pickmode;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void CreateList(EntityContainer container)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DrawWireframe(Gl4.Program Displaylist)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetBufer(Vector3f[] position, Vector3f[] normal, Vector2f[] VertexTexturePositions)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetEdgeBufer(int[] edgeindex)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetIndex(int[] TrianGLeIndex, int[] EdgeIndex)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AddEntities(Entity ent, bool copyprojectinfo)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddTextureEntity(params TextureEntity[] entitiy)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddTextureEntity(bool iscalculateboundingbox, params TextureEntity[] entitiy)
        {
        }
       

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ClearBufer()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void SetNormalAutomatic()
        {
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void InvertTriangleCircle()
        {
        }


    }
}
namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities
{
    public class BoltEntity : SurfaceEntity
    {
        int pultrianGLeindex;
        int puledgeindex;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BoltEntity(Vector3f startpoint, Vector3f v1, Vector3f v2, Vector3f v3, float r1, float r2, float r3
            , float t1, float t2, float l, float l2, System.Drawing.Color renk)
        {
    

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BoltEntity(Vector3f startpoint, Vector3f v1, Vector3f v2, Vector3f v3, float r1, float r2, float r3, float r4, float r5
           , float t1, float t2, float t4, float t5, float l, float l2, System.Drawing.Color renk)
        {
           
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(Vector3f startpoint, Vector3f v1
            , Vector3f v2, Vector3f v3, float r1, float r2, float r3
            , float t1, float t2, float l, float l2)
        {
          
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(Vector3f startpoint, Vector3f v1, Vector3f v2, Vector3f v3, float r1, float r2, float r3, float r4, float r5
           , float t1, float t2, float t4, float t5, float l, float l2)
        {
          
        }


    }



    public class Conic : SurfaceEntity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Conic(float r, float r2, float h, Vector3f origin, Vector3f normal, System.Drawing.Color color, int meshstep = 20)
        {

        }

       

        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(float r, float r2, float h, Vector3f origin, Vector3f normal, int meshstep)
        {
            
        }
    }

    public class Cube : SurfaceEntity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Cube(Vector3f origin, Vector3f axis1, Vector3f axis2, Vector3f axis3, System.Drawing.Color color, float xsize, float ysize, float zsize)
        {


        }

      

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(Vector3f origin, System.Drawing.Color color, Vector3f axis1, Vector3f axis2, Vector3f axis3, float xsize, float ysize, float zsize)
        {
            
        }

    }
    public class Cylinder : SurfaceEntity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Cylinder(float r, int step, Vector3f p1, Vector3f p2, Vector3f v1, Vector3f v2, Vector3f v3, bool createlengthedge, System.Drawing.Color renk, bool createendsection = true, bool sidenormalisayrı = false)
        {
           

        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(float r, int step, Vector3f p1, Vector3f p2, Vector3f v1, Vector3f v2, Vector3f v3, bool createlengthedge, bool createendsection, bool sidenormalayrı)
        {

           
        }
    }
    public class FrameEntity : SurfaceEntity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrameEntity(Vector3f point1, Vector3f point2, Vector2d[] sectionpoints,
            int[] yanedgeindex, Vector3f v1, Vector3f v2, Vector3f v3, System.Drawing.Color renk, PlaneD? plane1, PlaneD? plane2, Vector2d[][]? holepoints = null)
        {
           

        }
       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CreateSolid(Vector3f[] bulksecpoints, Vector3f[] bulkycszpoints, Plane planedistance)
        {
           

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(Vector3f point1, Vector3f point2, Vector2d[] sectionpoints,
            int[] yanedgeindex, Vector3f v1, Vector3f v2, Vector3f v3, PlaneD? plane1, PlaneD? plane2, Vector2d[][]? holepoints = null)
        {
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }
     

      

    }
    public class FrameEntityNotUnifrom : SurfaceEntity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrameEntityNotUnifrom(Vector3f point1, Vector3f point2, Vector2d[][] sectionpoints,
            int[] yanedgeindex, Vector3f v1, Vector3f v2, Vector3f v3, System.Drawing.Color renk, PlaneD? plane1, PlaneD? plane2, double[] distances, Vector2d[][][]? holepoints = null)
        {
           

        }
       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CreateSolid(Vector3f[] bulksecpoints, Vector3f[] bulkycszpoints, Plane planedistance)
        {
           

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(Vector3f point1, Vector3f point2, Vector2d[][] sectionpoints,
            int[] yanedgeindex, Vector3f v1, Vector3f v2, Vector3f v3, PlaneD? plane1, PlaneD? plane2, double[] distances, Vector2d[][][]? holepoints = null)
        {
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }



        

    }

    public class FrameEntity_CirclePipe : SurfaceEntity
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrameEntity_CirclePipe(float r, float t, int step, Vector3f p1, Vector3f p2, Vector3f v1, Vector3f v2, Vector3f v3, System.Drawing.Color renk)
        {
        }

     

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(float r, float t, int step, Vector3f p1, Vector3f p2, Vector3f v1, Vector3f v2, Vector3f v3)
        {
        }

    }

    public class FrameEntity_Cylinder : SurfaceEntity
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrameEntity_Cylinder(float r, int step, Vector3f p1, Vector3f p2, Vector3f v1, Vector3f v2, Vector3f v3, bool createlengthedge, System.Drawing.Color renk)
        {
        }

       

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(float r, int step, Vector3f p1, Vector3f p2, Vector3f v1, Vector3f v2, Vector3f v3, bool createlengthedge)
        {
        }
    }
    public class Levha : SurfaceEntity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Levha(float b, float h, float t, Vector3f v1, Vector3f v2, Vector3f position, System.Drawing.Color renk)
        {
        }

       
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(float b, float h, float t, Vector3f v1, Vector3f v2, Vector3f position)
        {
        }

    }
    public class Polygon : SurfaceEntity
    {
       
      

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Polygon(Vector2d[] points, Vector2d[][] holes, System.Drawing.Color renk, Vector3f origin, Vector3f v1, Vector3f v2)
        {           

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Polygon(TriangleResults trires, System.Drawing.Color renk, Vector3f origin, Vector3f v1, Vector3f v2)
        {
         
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(TriangleResults trires, System.Drawing.Color renk, Vector3f origin, Vector3f v1, Vector3f v2, bool update_index = true, bool upatenormal = true)
        {
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Polygon(Vector3f[] points, System.Drawing.Color renk, params Vector3f[][] delikler)
        {
          
         
        }

        

        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override WW.Cad.Model.Entities.DxfEntity[] CreateDxfObjectInner(WW.Cad.Model.DxfModel model, double scale = 1d)
        {
            return null;
        }
    }
    public class PolygonExturude : SurfaceEntity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PolygonExturude(Vector3f[] points, System.Drawing.Color renk, float t, params Vector3f[][] delikler)
        {
  

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PolygonExturude(Vector3f[] points, System.Drawing.Color renk, Vector3f dir, float t, params Vector3f[][] delikler)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PolygonExturude(Vector2d[] points, System.Drawing.Color renk, float t, Vector3f origin, Vector3f v1, Vector3f v2, params Vector2d[][] delikler)
        {


        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PolygonExturude(Vector2d[] points, System.Drawing.Color renk, float t, Vector3f origin, Vector3f v1, Vector3f v2, Vector3f normal, params Vector2d[][] delikler)
        {
           

        }

      

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CreatePolygonExtrude(Vector2d[] points, System.Drawing.Color renk, float t, Vector3f origin, Vector3f v1, Vector3f v2, Vector3f normal, params Vector2d[][] delikler)
        {
           



        }

    }
    public class PolygonExturudeCurve : SurfaceEntity
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PolygonExturudeCurve(Vector2d[] secpoints, System.Drawing.Color renk, Vector3f[] curvepoints, Vector3f v3, bool addalongedge,  double[] torsionangle, params Vector2d[][] delikler)
        {



        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SurfaceEntity CreateCurveExtrudeSurface(Vector2f[] secpoints, System.Drawing.Color renk, Vector3f[] curvepoints, Vector3f[] v1, Vector3f[] v2, Vector3f[] v3, bool addalongedge,  bool closededge)
        {
            
            return null;
        }

        
     

    }
    public class PolygonExturudeSegments : SurfaceEntity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PolygonExturudeSegments(Vector3f[][] points, System.Drawing.Color renk, bool addmiddlesegmentedge, bool addalongedge, params Vector2d[][] delikler)
        {
           

        }






    }


}
