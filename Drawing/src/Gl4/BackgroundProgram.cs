/*
 * Shader program for the background. It loads the Background sources from LightProgram and looks
 * up its uniforms after linking. On every Use it turns depth testing off and alpha blending on, so
 * the background is drawn regardless of depth and mixed by its alpha.
 */
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    public class BackgroundProgram : Program
    {
        int colorposition;

        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.Background_vs;
            FragmentSource = global::Drawing.Gl4.LightProgram.Background_fs;
        }

        protected override void afterbuild()
        {

            colorposition = GL.GetUniformLocation(openglproramid, "colorposition");

            // Filling the inherited ColorUniformLocation lets the base SetColor calls write to
            // vertColor.
            ColorUniformLocation = GL.GetUniformLocation(openglproramid, "vertColor");
        }

        protected override void afteruse()
        {
            GL.Disable(EnableCap.DepthTest);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
        }
    }
}
