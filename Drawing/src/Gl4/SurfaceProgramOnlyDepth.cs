/*
 * Depth-only surface program: the SurfaceOnlyDepth vertex shader is paired with the fragment
 * source LightProgram.empty, and nothing is set on Use.
 */
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    public class SurfaceProgramOnlyDepth : Program
    {
        

        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.SurfaceOnlyDepth_vs;
            FragmentSource = global::Drawing.Gl4.LightProgram.empty;
        }

        protected override void afteruse()
        {

        }

        
    }

}
