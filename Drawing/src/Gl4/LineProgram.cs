/*
 * Shader program for lines, built from LightProgram's Line sources. UseLineprogram is what sets
 * the GL state here, because afteruse does nothing and plain Use changes no state.
 */
using STA.Geometry;
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace Drawing.Gl4
{
    public class LineProgram : Program
    {



        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.Line_vs;
            FragmentSource = global::Drawing.Gl4.LightProgram.Line_fs;
        }

        LineType LinType;

        public void UseLineprogram(LineType lintype)
        {
            base.Use();
            // The chosen type is kept in LinType, and the branch below picks the depth and blend
            // state from it.
            LinType = lintype;

            // SoftLine draws with no depth test and blends by source alpha; every other type is
            // depth-tested and opaque.
            if (LinType == LineType.SoftLine)
            {
                GL.Disable(EnableCap.DepthTest);
                GL.Enable(EnableCap.Blend);
                GL.BlendFunc(BlendingFactor.SrcAlpha, BlendingFactor.OneMinusSrcAlpha);
            }
            else
            {
                GL.Enable(EnableCap.DepthTest);
                GL.Disable(EnableCap.Blend);
            }


        }

        protected override void afteruse()
        {


        }




    }
}
