using ZENTEZO.Graphics.Drawing.Entities;
using OpenTK;
using SharpGLTF.Schema2;
using SMath = System.Numerics;
using System.Drawing;
using System.Runtime.CompilerServices;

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
        public void Write(string filename, IDrawableObject[] objects) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(string filename, ZENTEZO.Graphics.Drawing.Entities.Entity[] objects)
        {
        }
        /// <summary>
        /// Turns a colour into a vector; this returns the default zero vector for every colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SMath.Vector4 Colortovector(Color renk)
        {
            return default;

        }
        /// <summary>
        /// rotatex is applied to every entity added to the scene.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createIdrawable(ZENTEZO.Graphics.Drawing.Entities.Entity[] ents, Scene scene, SMath.Matrix4x4 rotatex)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fill(ZENTEZO.Graphics.Drawing.Entities.Entity ent, MeshPrimitive builder)
        {
        }

    }

     
}
