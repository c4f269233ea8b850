/*
 * Plain surface program built from LightProgram's Surface sources; it adds no uniforms and sets no
 * state on Use.
 */
using STA.Geometry;
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace Drawing.Gl4
{
    public class SurfaceProgram : Program
    {
        

        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.Surface_vs;
            FragmentSource = global::Drawing.Gl4.LightProgram.Surface_fs;
        }

        protected override void afteruse()
        {

        }

        
    }

   

}
