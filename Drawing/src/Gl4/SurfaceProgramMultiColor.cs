/*
 * Surface program that pairs the SurfaceMultiColor vertex shader with the shared Surface fragment
 * shader. It stores the colorposition uniform location privately after linking and sets no state
 * on Use.
 */
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    public class SurfaceProgramMultiColor : Program
    {
        int colorposition;

        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.SurfaceMultiColor_vs;

            FragmentSource = global::Drawing.Gl4.LightProgram.Surface_fs;
        }

        protected override void afterbuild()
        {
            colorposition = GL.GetUniformLocation(openglproramid, "colorposition");

        }

        protected override void afteruse()
        {

        }

    }

}
