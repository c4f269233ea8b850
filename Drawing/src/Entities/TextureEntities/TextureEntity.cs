/*
 * Defines a triangle-indexed, textured entity type that reports
 * EntityType.textureSurfacenormalEntity. It has constructors from a brep face, a solid, or raw
 * vertex, normal, texture-coordinate and index arrays. Only the public fields IndexTriangle,
 * IndexEdge, ColorEdge and texture, and the internal colorentity, keep what is assigned to them.
 * Every constructor, setter method and mutator has an empty body. The buffer, index, colour, copy
 * and pick members return null or default. Points is the one member that reads inherited state.
 * The subclasses in this namespace call the parameterless constructor implicitly, so they start
 * with the same empty state.
 */
using System.Drawing;
using System.Linq;
using Drawing.Gl4;
using STA.Geometries;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;


namespace Drawing.Entities.TextureEntities
{
    public class TextureEntity : Entity
    {
        /// <summary>
        /// Internal, so other code in this assembly can set it directly; ColorEntity only reads it.
        /// </summary>
        internal Color colorentity;
        private Color automaticcoloredge;
        public Color ColorEdge;
        public EntitiyTexture2d texture;

        /// <summary>
        /// Null until assigned directly; neither SetIndex nor GetTriangleIndex touches this field
        /// or IndexEdge.
        /// </summary>
        public int[] IndexTriangle;

        public int[] IndexEdge;

        /// <summary>
        /// The setter discards its value, so a colour reaches colorentity only through the field
        /// itself.
        /// </summary>
        public Color ColorEntity { get => colorentity; set { } }

        public override Vector3f[] GetNormalBufer()
        {
            return null;
        }

        public override EntityType EntitType => EntityType.textureSurfacenormalEntity;


        public TextureEntity()
        {
        }


        /// <summary>
        /// Returns null for any solid; addtriedge defaults to false.
        /// </summary>
        public static TextureEntity CreateBrepSolidEntity(SolidBrep solid, EntitiyTexture2d texture, float texturescale, bool addtriedge = false)
        {
            return null;
        }

        public TextureEntity(SolidFaceBrep brepface, float texturescalex, float texturescaley, bool addtriedge = false)
        {

        }

   
        public TextureEntity(Solid solid, EntitiyTexture2d texture, float unitx, float unity)
        {
        }

        public TextureEntity(Vector3f[] Vertexs, Vector3f[] VertexNormal, Vector2f[] VertexTexturePositions, int[] TrianGLeIndex, int[] EdgeIndex)
        {

        }

        /// <summary>
        /// Returns null, not IndexTriangle.
        /// </summary>
        public override int[] GetTriangleIndex()
        {
            return null;
        }

        protected override WW.Cad.Model.Entities.DxfEntity[] CreateDxfObjectInner(WW.Cad.Model.DxfModel model, double scale = 1)
        {
            return null;
        }

        public override Entity CreateCopyEntity()
        {
            return null;
        }

        public TextureEntity CreateCopy()
        {
            return null;
        }

        /// <summary>
        /// Reports every start and end pair as valid.
        /// </summary>
        private bool IsValidEdge(int start, int end)
        {
            return true;
        }

        public override Vector3f[] GetVertexBufer()
        {
            return null;
        }

        public override int[] GetEdgeIndex()
        {
            return null;
        }

        /// <summary>
        /// Returns default(Color), not colorentity; GetEdgeColor likewise ignores ColorEdge.
        /// </summary>
        public override Color GetColor()
        {
            return default;
        }

        public override Color GetEdgeColor()
        {
            return default;
        }

        public override void SetColor(Color renk)
        {

        }


        public override void SetEdgeColor(Color renk)
        {

        }

        /// <summary>
        /// Converts the inherited Vertex with ToArray on each read.
        /// </summary>
        public override Vector3f[] Points => Vertex.ToArray();

        public TextureEntity(Vector3f[] Vertexs, Vector2f[] textureposition, int[] TrianGLeIndex, int[] EdgeIndex) : base()
        {

        }


        public override void ApplyTransform(MatrixG TransformMatrix)
        {
        }

        public TextureEntity(Vector3f[] Vertexs, Vector2f[] textureposition, int[] TrianGLeIndex, Vector3f normal, int[] EdgeIndex) : base()
        {

        }

        /// <summary>
        /// Reports no hit for any pick info and offset: null distance and null triangledata.
        /// </summary>
        public override float? IsIntersecEntity(PickInfo info, out TriangleIntersectUvData triangledata, MatrixDG? ofset)
        {
            triangledata = null;
            return null;
        }

        internal override VertexFloatBuffer GetAllVertexBuffer()
        {
            return null;
        }

        protected internal override void CreateList(EntityContainer container)
        {
        }

        public override void DrawWireframe(Program Displaylist)
        {

        }

        public void SetBufer(Vector3f[] position, Vector3f[] normal, Vector2f[] VertexTexturePositions)
        {

        }

        public override void SetEdgeBufer(int[] edgeindex)
        {
        }

        /// <summary>
        /// Leaves IndexTriangle and IndexEdge unchanged, so set those fields directly instead.
        /// </summary>
        public void SetIndex(int[] TrianGLeIndex, int[] EdgeIndex)
        {
        }

        public override void AddEntities(Entity ent, bool copyprojectinfo)
        {
        }

        public void AddTextureEntity(params TextureEntity[] entitiy)
        {
        }

        /// <summary>
        /// The overload without iscalculateboundingbox has its own empty body and does not forward
        /// here.
        /// </summary>
        public void AddTextureEntity(bool iscalculateboundingbox, params TextureEntity[] entitiy)
        {
        }

        public override void ClearBufer()
        {
        }

        protected void SetNormalAutomatic()
        {
        }


        public override void InvertTriangleCircle()
        {
        }
    }
}
