using ZENTEZO.Graphics.Drawing.Entities;
using OpenTK;
using SharpGLTF.Schema2;
using SMath = System.Numerics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Linq;

namespace ZENTEZO.Structures.Export.Gltf
{
    public class GLtfExporter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GLtfExporter()
        {
        }
        /// <summary>
        /// exportun ana fonksyonu
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(string filename, IDrawableObject[] objects)
        {
            foreach (var item in objects.Where(o => o.DrawingEntity == null || o.DrawingEntity.Entities.Length == 0))
                item.CreateEntity();
            Write(filename, objects.SelectMany(o => o.DrawingEntity?.Entities ?? new ZENTEZO.Graphics.Drawing.Entities.Entity[0]).ToArray());
        }
        /// <summary>
        /// Writes each entity's triangles as a mesh of one scene, as a binary .glb or a .gltf with
        /// its buffer beside it, by the file's extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(string filename, ZENTEZO.Graphics.Drawing.Entities.Entity[] objects)
        {
            var model = ModelRoot.CreateModel();
            // The model's z is up and glTF's y: a quarter turn about x.
            createIdrawable(objects, model.UseScene("Model"), SMath.Matrix4x4.CreateRotationX(-(float)System.Math.PI / 2));
            model.Save(filename);
        }
        /// <summary>
        /// A colour as its red, green, blue and alpha from 0 to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SMath.Vector4 Colortovector(Color renk)
        {
            return new SMath.Vector4(renk.R, renk.G, renk.B, renk.A) / 255f;
        }
        /// <summary>
        /// rotatex is applied to every entity added to the scene.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createIdrawable(ZENTEZO.Graphics.Drawing.Entities.Entity[] ents, Scene scene, SMath.Matrix4x4 rotatex)
        {
            var surfaces = new[] { EntityType.Surface, EntityType.SurfaceTexture, EntityType.SurfaceMultiColor, EntityType.SurfaceContourColor };
            // A face whose normals are not all of length 1 is not written: one of no area (its
            // normal not a number) or of a self-crossing outline (a corner no triangle takes, 0).
            foreach (var ent in ents.Where(e => surfaces.Contains(e.EntitType) && e.GetVertexBufer()?.Length > 0 && e.GetNormalBufer()?.All(n => System.Math.Abs(n.Length - 1) < 1e-3) != false))
            {
                var mesh = scene.LogicalParent.CreateMesh(null);
                fill(ent, mesh.CreatePrimitive());
                var node = scene.CreateNode(null);
                node.Mesh = mesh;
                node.LocalMatrix = rotatex;
            }
        }
        /// <summary>
        /// The surface entity's vertices, normals (where there is one for each vertex), triangles
        /// and colour into the primitive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fill(ZENTEZO.Graphics.Drawing.Entities.Entity ent, MeshPrimitive builder)
        {
            var model = builder.LogicalParent.LogicalParent;
            Accessor vectors(ZENTEZO.Graphics.Vector3f[] values)
            {
                var bytes = new byte[values.Length * 12];
                System.Buffer.BlockCopy(values.SelectMany(v => new[] { v.X, v.Y, v.Z }).ToArray(), 0, bytes, 0, bytes.Length);
                var accessor = model.CreateAccessor();
                accessor.SetVertexData(model.UseBufferView(bytes, 0, null, 0, BufferMode.ARRAY_BUFFER), 0, values.Length, DimensionType.VEC3, EncodingType.FLOAT, false);
                return accessor;
            }
            // Indexed triangles index the entity's points; plain ones are its vertex buffer three by three.
            var triangles = ent.GetTriangleIndex();
            var vertices = triangles != null ? ent.Points : ent.GetVertexBufer();
            triangles ??= Enumerable.Range(0, vertices.Length).ToArray();
            builder.SetVertexAccessor("POSITION", vectors(vertices));
            var normals = ent.GetNormalBufer();
            if (normals?.Length == vertices.Length)
                builder.SetVertexAccessor("NORMAL", vectors(normals));
            var indices = new byte[triangles.Length * 4];
            System.Buffer.BlockCopy(triangles, 0, indices, 0, indices.Length);
            var index = model.CreateAccessor();
            index.SetIndexData(model.UseBufferView(indices, 0, null, 0, BufferMode.ELEMENT_ARRAY_BUFFER), 0, triangles.Length, IndexEncodingType.UNSIGNED_INT);
            builder.SetIndexAccessor(index);
            builder.DrawPrimitiveType = PrimitiveType.TRIANGLES;
            var material = model.CreateMaterial(null);
            material.InitializePBRMetallicRoughness();
            var basecolor = material.FindChannel("BaseColor").Value;
            basecolor.Color = Colortovector(ent.GetColor());
            material.DoubleSided = true;
            builder.Material = material;
        }

    }

     
}
