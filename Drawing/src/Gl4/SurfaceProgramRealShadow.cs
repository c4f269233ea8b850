/*
 * Shadow variant of the plain surface program: the SurfaceNewShadow vertex shader is paired with
 * the shared Surface fragment shader, and nothing is set on Use.
 */
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    public class SurfaceProgramRealShadow : ShadowProgramBase
    {
        

        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.SurfaceNewShadow_vs;
            FragmentSource = global::Drawing.Gl4.LightProgram.Surface_fs;
        }

        protected override void afteruse()
        {

        }

      

    }

   

}
