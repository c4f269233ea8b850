/*
 * Surface program from the SurfaceSililuet sources. UseForSurface binds it with depth testing off
 * and alpha blending on, while plain Use sets no state.
 */
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    public class SurfaceProgramSililuet : Program
    {
       

        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.SurfaceSililuet_vs;
            FragmentSource = global::Drawing.Gl4.LightProgram.SurfaceSililuet_fs;
        }

        public void UseForSurface()
        {
            // The state changes come after base.Use, so they are applied only once the program has
            // been activated.
            base.Use();

            GL.Disable(EnableCap.DepthTest);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

        }

        protected override void afteruse()
        {

        }

       


    }

}
