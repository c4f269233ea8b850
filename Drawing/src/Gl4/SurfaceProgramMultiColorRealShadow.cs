/*
 * Shadow variant of the multi-colour surface program. It uses the SurfaceMultiColorNewShadow
 * vertex shader with the shared Surface fragment shader, stores the colorposition location after
 * linking and sets no state on Use.
 */
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    public class SurfaceProgramMultiColorRealShadow : ShadowProgramBase
    {
        int colorposition;

        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.SurfaceMultiColorNewShadow_vs;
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
